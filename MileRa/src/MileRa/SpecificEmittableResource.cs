/*
 * Emits a fixed resource type. Each enable gives it a zero amount of the configured type, which is
 * enough for the manager to find an attractor by type.
 */
using Lorsalio.Utils;
using UnityEngine;

namespace MileRa
{
    public class SpecificEmittableResource : EmittableResource
    {
        [SerializeField]
        [HashEnum(typeof(Resources))]
        private Resources ResourceType = Resources.Wood;

        protected override void OnEnable()
        {
            base.OnEnable();

            EmitterResourceAmount = new ResourceAmount(ResourceType, 0, 0);
        }
    }
}
