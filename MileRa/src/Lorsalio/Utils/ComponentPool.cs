using System.Collections.Generic;
using UnityEngine;

namespace Lorsalio.Utils
{
    /// <summary>
    /// Reuses copies of a template component's object, handing out the component. Copies wait under
    /// the pool's parent, are named like the template, and are made anew when none is waiting.
    /// </summary>
    public class ComponentPool<T> where T : Component
    {
        readonly Transform parent;
        readonly T template;
        readonly Stack<T> available = new Stack<T>();

        public ComponentPool(Transform parent, T template, int prewarm)
        {
            this.parent = parent;
            this.template = template;
            for (int i = 0; i < prewarm; i++)
            {
                available.Push(Create());
            }
        }

        public int CountCreated { get; private set; }

        public int CountInUse { get; private set; }

        public T TakeFromPool()
        {
            T item = available.Count > 0 ? available.Pop() : Create();
            CountInUse++;
            return item;
        }

        public void ReturnToPool(T item)
        {
            item.transform.SetParent(parent, false);
            available.Push(item);
            CountInUse--;
        }

        T Create()
        {
            T item = Object.Instantiate(template, parent);
            item.name = template.name;
            CountCreated++;
            return item;
        }
    }
}
