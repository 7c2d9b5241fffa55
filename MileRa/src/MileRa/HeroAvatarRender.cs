#if HL4X
using MileRa;
using Spine.Unity;
using UnityEngine;
using Lorsalio;
using Lorsalio.Utils;
using Lorsalio.UI;
#endif



namespace MileRa
{
    public class HeroAvatarRender : MonoSingleton<HeroAvatarRender>
    {
        [SerializeField]
        GameObject backgroundRoot;
        [SerializeField]
        GameObject characterRoot;

        HeroAvatars avatarId = HeroAvatars.Default;
        HeroStates avatarState;


        SkeletonAnimation avatarAnim;

        public void SpawnAvatar(HeroAvatarDefinition avatarDef, HeroStates state)
        {
            bool captured = (state == HeroStates.Captured);
            bool deadState = (state == HeroStates.Resurrecting || state == HeroStates.Sacrificed);

            if (backgroundRoot != null)
            {
                if (avatarDef.AvatarId != avatarId || state != avatarState)
                {
                    ObjectUtils.DestroyChildren(backgroundRoot);

                    if (!deadState)
                    {
                        var baseAvatar = BundleRegistry.LoadAsset<GameObject>(avatarDef.AvatarBackgrounds[captured ? HeroStates.Captured : HeroStates.Active], false);

                        if (baseAvatar != null)
                        {
                            baseAvatar.SpawnPrefab(backgroundRoot.transform);
                        }
                    }

                }
            }

            if (characterRoot != null)
            {
                if (avatarDef.AvatarId != avatarId || avatarState != state)
                {
                    var avatarPrefab = BundleRegistry.LoadAsset<GameObject>(avatarDef.Avatars[deadState ? HeroStates.Dead : HeroStates.Active], false);

                    if (avatarPrefab != null)
                    {
                        ObjectUtils.DestroyChildren(characterRoot);
                        var charGO = avatarPrefab.SpawnPrefab(characterRoot.transform);
                        avatarAnim = charGO.GetComponentInChildren<SkeletonAnimation>();
                    }
                }

                if (avatarAnim != null && !deadState)
                {
                    string animName = captured ? "Captured" : "Idle";
                    if (animName != avatarAnim.AnimationName)
                    {
                        avatarAnim.AnimationName = animName;
                        avatarAnim.Reset();
                    }
                }
            }
            avatarId = avatarDef.AvatarId;
            avatarState = state;
        }
    }
}
