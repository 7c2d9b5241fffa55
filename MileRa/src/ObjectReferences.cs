using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Scene-wide lookup of GameObjects by name, searched across every enabled ObjectReferences in the
/// order they were enabled.
/// </summary>
public class ObjectReferences : MonoBehaviour
{
    private static List<ObjectReferences> s_objectReferences = new List<ObjectReferences>();	// All the object references in the scene, in execution order.

    [Serializable]
    private class Reference
    {
        public GameObject referencedObject;
        public string name = string.Empty;
    }

    [SerializeField]
    private Reference[] m_references;	// The list of reference objects

    // Find a reference by name.
    public static GameObject FindReference(string name)
    {
        // Loop through all our object references
        for (int i = 0; i < s_objectReferences.Count; ++i)
        {
            GameObject referencedObject = s_objectReferences[i].FindReferenceInternal(name);

            // If it was found, return that.
            if (referencedObject != null)
            {
                // The first match wins. A name listed on several components resolves to the
                // earliest enabled one, and within one component to its first entry.
                return referencedObject;
            }
        }

        // Not found.
        return null;
    }

    // Find a reference by name.
    public static T FindReference<T>(string name) where T : Component
    {
        GameObject go = FindReference(name);
        // Null both when the name is unknown and when the object lacks a T component.
        return go != null ? go.GetComponent<T>() : null;
    }

    // Registers any reference collections in order.
    private void OnEnable()
    {
        // Disabling and re-enabling moves this to the end of the list, which lowers its priority
        // for duplicate names.
        s_objectReferences.Add(this);
    }

    // Removes this from the reference collection list.
    private void OnDisable()
    {
        // Disabled components are not searched.
        s_objectReferences.Remove(this);
    }

    // Internal function for finding a reference.
    private GameObject FindReferenceInternal(string name)
    {
        for (int i = 0; i < m_references.Length; ++i)
        {
            if (m_references[i].name == name)
            {
                return m_references[i].referencedObject;
            }
        }

        // Couldnt find it
        return null;
    }
}
