/*
 * Keeps exactly the requested number of view components under this object. It reuses existing
 * views, destroys extras from the end, instantiates missing ones from the prefab into Container,
 * then publishes the resulting count.
 */
using System.Collections.Generic;
using Lorsalio.UI.Binding;
using UnityEngine;

namespace MileRa
{
    public abstract class ListView<T> : ListBehaviour where T : Component
    {
        [SerializeField]
        private T ViewPrefab = default;
        [SerializeField]
        private Transform Container = default;

        public readonly Bindable<int> ListSize = new Bindable<int>();

        public List<T> Populate(int numViews)
        {
            // Inactive children count as well, so hidden views are reused instead of duplicated.
            List<T> views = new List<T>(GetComponentsInChildren<T>(true));

            // Remove the views that are no longer needed.
            for (int index = views.Count - 1; index >= numViews; index--)
            {
                Destroy(views[index].gameObject);
                // Destroy takes effect later, but the view leaves the list at once, so the
                // returned list holds only live views.
                views.RemoveAt(index);
            }

            // Create the views that are still missing.
            int missingViews = numViews - views.Count;
            for (int count = 0; count < missingViews; count++)
            {
                GameObject viewObject = Instantiate(ViewPrefab.gameObject);
                // Passing false keeps the prefab's local layout instead of its world position.
                viewObject.transform.SetParent(Container, false);
                views.Add(viewObject.GetComponent<T>());
            }

            ListSize.Value = views.Count;
            return views;
        }
    }
}
