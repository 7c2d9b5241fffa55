using UnityEngine;

/// <summary>
/// The calls below only reference these types and members so that AOT compilation keeps them.
/// </summary>
public class DoNotStrip : MonoBehaviour {
  /// <summary>
  /// This function will never be called. This
  /// function is here only so the generic types
  /// will get compiled into the AOT'd dll.
  /// </summary>
  void ForceCodeInclusion()
  {
    // these don't seem to be included in the 5.0 dlls
    gameObject.GetComponent<Light>();
    gameObject.GetComponent<LightProbes>();
    gameObject.GetComponent<ParticleSystem>();
    gameObject.GetComponent<ParticleSystemRenderer>();
    gameObject.GetComponent<FlareLayer>();
    gameObject.GetComponent<BuildingTileValidator>();
    gameObject.GetComponent<BuildingValidator>();
    gameObject.GetComponent<MileRa.TerrainValidator>();
    gameObject.GetComponent<MeshCollider>();
    gameObject.GetComponent<MileRa.TileView>();
    gameObject.GetComponent<Animator>().Play("animation");
    gameObject.GetComponent<Avatar>();
    gameObject.GetComponent<SkinnedMeshRenderer>();
    gameObject.GetComponent<AnimatorOverrideController>();
  }
}
