/*
 * Component carrying two per-object map-sprite flags, with no logic of its own.
 */
using UnityEngine;

namespace MileRa
{
	public class AdditionalMapSpriteData : MonoBehaviour
	{
        public bool IgnoreCapturableMaterial;
        public bool DisableMaterialOffsetting;
	}
}
