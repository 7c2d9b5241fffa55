using UnityEngine;

namespace Lorsalio
{
    public class CityDelayedPopulator : MonoBehaviour
    {
        public GameObject ObjectToPopulate;
        public bool HighPriority = false;

        /// <summary>
        /// Queues rather than instantiates during Awake, leaving the timing to the manager.
        /// </summary>
        protected void Awake()
        {
            // The instantiated object will be parented under this GameObject
            // We need to keep efficiency in mind and perform the Instantiate when at a safe point when it won't cause visible frame spikes
            CityDelayedPopulationManager.Instance.AddObjectToQueue(this.transform, ObjectToPopulate, null, null, HighPriority);
        }
    }
}
