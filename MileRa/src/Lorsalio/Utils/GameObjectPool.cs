using UnityEngine;

namespace Lorsalio.Utils
{
    /// <summary>
    /// Reuses copies of a template object: a ComponentPool of its transform that hands out the
    /// object.
    /// </summary>
    public class GameObjectPool
    {
        readonly ComponentPool<Transform> pool;

        public GameObjectPool(Transform parent, GameObject template, int prewarm)
        {
            TemplateName = template.name;
            pool = new ComponentPool<Transform>(parent, template.transform, prewarm);
        }

        public string TemplateName { get; }

        public int CountCreated => pool.CountCreated;

        public int CountInUse => pool.CountInUse;

        public GameObject TakeFromPool()
        {
            return pool.TakeFromPool().gameObject;
        }

        public void ReturnToPool(GameObject item)
        {
            pool.ReturnToPool(item.transform);
        }
    }
}
