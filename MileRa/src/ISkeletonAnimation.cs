using Spine.Unity;
using UnityEngine;
using Spine;

/// <summary>
/// Exposes a Spine skeleton and three bone-update events whose handlers each receive a
/// SkeletonRenderer.
/// </summary>
public interface ISkeletonAnimation
{
    event UpdateBonesDelegate UpdateLocal;

    //
    // Summary:
    //     The UpdateWorld event is raised after the Skeleton is posed and before it is rendered.
    //     You can also attach IPoseSkeleton components to manipulate the Skeleton.
    event UpdateBonesDelegate UpdateWorld;

    //
    // Summary:
    //     The UpdateComplete event is raised at the end of the UpdateMode pipeline.
    event UpdateBonesDelegate UpdateComplete;

    void LateUpdate();
    Skeleton Skeleton { get; }
}

public delegate void UpdateBonesDelegate(SkeletonRenderer skeletonRenderer);
