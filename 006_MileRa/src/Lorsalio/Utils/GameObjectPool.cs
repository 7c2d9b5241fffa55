using System.Collections.Generic;
using UnityEngine;

namespace Lorsalio.Utils
{
    /// <summary>
    /// Reuses copies of a template object. Copies wait under the pool's parent, are named like the
    /// template, and are made anew when none is waiting.
    /// </summary>
    public class GameObjectPool
    {
        readonly Transform parent;
        readonly GameObject template;
        readonly Stack<GameObject> available = new Stack<GameObject>();

        public GameObjectPool(Transform parent, GameObject template, int prewarm)
        {
            this.parent = parent;
            this.template = template;
            for (int i = 0; i < prewarm; i++)
            {
                available.Push(Create());
            }
        }

        public string TemplateName => template.name;

        public int CountCreated { get; private set; }

        public int CountInUse { get; private set; }

        public GameObject TakeFromPool()
        {
            GameObject item = available.Count > 0 ? available.Pop() : Create();
            CountInUse++;
            return item;
        }

        public void ReturnToPool(GameObject item)
        {
            item.transform.SetParent(parent, false);
            available.Push(item);
            CountInUse--;
        }

        GameObject Create()
        {
            GameObject item = Object.Instantiate(template, parent);
            item.name = template.name;
            CountCreated++;
            return item;
        }
    }
}
