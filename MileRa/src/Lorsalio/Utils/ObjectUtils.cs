using System.Collections.Generic;
using System.Text;
using UnityEngine;

namespace Lorsalio.Utils
{
    /// <summary>
    /// GameObject helpers. The component lookups walk the hierarchy themselves, so inactive
    /// objects are searched too.
    /// </summary>
    public static class ObjectUtils
    {
        /// <summary>
        /// A copy of the prefab under parent (null for the scene root), keeping the prefab's local
        /// position, rotation and scale.
        /// </summary>
        public static T SpawnPrefab<T>(this T prefab, Transform parent) where T : Object
        {
            return Object.Instantiate(prefab, parent);
        }

        public static T SpawnPrefab<T>(T prefab, Vector3 position, Quaternion rotation, Transform parent) where T : Object
        {
            return Object.Instantiate(prefab, position, rotation, parent);
        }

        public static void DestroyChildren(this GameObject gameObject)
        {
            Transform transform = gameObject.transform;
            for (int i = transform.childCount - 1; i >= 0; i--)
            {
                Object.Destroy(transform.GetChild(i).gameObject);
            }
        }

        public static void SetChildrenActive(this GameObject gameObject, bool active)
        {
            Transform transform = gameObject.transform;
            for (int i = 0; i < transform.childCount; i++)
            {
                transform.GetChild(i).gameObject.SetActive(active);
            }
        }

        public static T GetComponentInSelfOrChildren<T>(this GameObject gameObject) where T : Component
        {
            T component = gameObject.GetComponent<T>();
            return component != null ? component : GetComponentInChildren<T>(gameObject);
        }

        /// <summary>
        /// Searches the children depth first, inactive ones included; the object itself is not
        /// searched.
        /// </summary>
        public static T GetComponentInChildren<T>(GameObject gameObject) where T : Component
        {
            Transform transform = gameObject.transform;
            for (int i = 0; i < transform.childCount; i++)
            {
                GameObject child = transform.GetChild(i).gameObject;
                T component = GetComponentInSelfOrChildren<T>(child);
                if (component != null) return component;
            }
            return null;
        }

        /// <summary>
        /// The nearest component on an ancestor; the object itself is not searched.
        /// </summary>
        public static T GetComponentInParent<T>(GameObject gameObject) where T : Component
        {
            Transform parent = gameObject.transform.parent;
            return parent != null ? GetComponentInSelfOrParent<T>(parent.gameObject) : null;
        }

        public static T GetComponentInSelfOrParent<T>(GameObject gameObject) where T : Component
        {
            for (Transform transform = gameObject.transform; transform != null; transform = transform.parent)
            {
                T component = transform.GetComponent<T>();
                if (component != null) return component;
            }
            return null;
        }

        public static void AddMeshFilterAndRenderer(this GameObject gameObject, Mesh mesh, Material material, int sortOrder)
        {
            gameObject.AddComponent<MeshFilter>().mesh = mesh;
            MeshRenderer meshRenderer = gameObject.AddComponent<MeshRenderer>();
            meshRenderer.sharedMaterial = material;
            meshRenderer.sortingOrder = sortOrder;
        }

        /// <summary>
        /// The names from the root down to the object, joined by '/'.
        /// </summary>
        public static string GetGameObjectPath(GameObject gameObject)
        {
            StringBuilder path = new StringBuilder(gameObject.name);
            for (Transform parent = gameObject.transform.parent; parent != null; parent = parent.parent)
            {
                path.Insert(0, parent.name + "/");
            }
            return path.ToString();
        }

        /// <summary>
        /// Reorders the children by name, in ordinal order.
        /// </summary>
        public static void SortChildrenByName(Transform parent)
        {
            List<Transform> children = new List<Transform>(parent.childCount);
            for (int i = 0; i < parent.childCount; i++)
            {
                children.Add(parent.GetChild(i));
            }
            children.Sort((a, b) => string.CompareOrdinal(a.name, b.name));
            for (int i = 0; i < children.Count; i++)
            {
                children[i].SetSiblingIndex(i);
            }
        }

        public static void SetLayerRecursively(this GameObject gameObject, int layer)
        {
            gameObject.layer = layer;
            Transform transform = gameObject.transform;
            for (int i = 0; i < transform.childCount; i++)
            {
                SetLayerRecursively(transform.GetChild(i).gameObject, layer);
            }
        }
    }
}
