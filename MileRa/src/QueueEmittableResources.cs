/*
 * Queues an emission for each EmittableResource under this object, inactive ones included, and
 * skips any without a resource amount.
 */
using MileRa;
using UnityEngine;

public class QueueEmittableResources : MonoBehaviour
{
    public void Queue()
    {
        EmittableResource[] emitters = GetComponentsInChildren<EmittableResource>(true);
        for (int i = 0; i < emitters.Length; ++i)
        {
            if (emitters[i].EmitterResourceAmount != null)
            {
                emitters[i].QueueEmissionWithAttractionManager();
            }
        }
    }
}
