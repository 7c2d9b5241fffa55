/*
 * Singleton map from element names to GameObjects, filled by UIElementIdentifier components and
 * read by tutorial steps.
 */
using UnityEngine;
using System.Collections.Generic;

namespace MileRa
{
    public class UIElementRepository : MonoSingleton<UIElementRepository>
    {
        private Dictionary<string, GameObject> namedElements = new Dictionary<string, GameObject>();

        public void AddElement(string name, GameObject instance)
        {
            // A name already present is overwritten by the newer instance, so the object
            // registered last under a name wins.
            if (namedElements.ContainsKey(name))
            {
                if (namedElements[name] != null && namedElements[name] == instance)
                {
                    return;
                }

                namedElements[name] = instance;
                return;
            }

            namedElements.Add(name, instance);
        }

        public GameObject GetNamedElement(string name)
        {
            // Unknown names return null; a stored object that Unity has since destroyed also
            // compares equal to null.
            if (namedElements.ContainsKey(name) == false)
            {
                return null;
            }

            return namedElements[name];
        }

        public void RemoveElement(string name)
        {
            namedElements.Remove(name);
        }
    }
}
