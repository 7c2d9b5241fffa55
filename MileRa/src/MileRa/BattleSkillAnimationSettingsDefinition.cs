/*
 * Describes how a battle skill animates: which effect triggers it, the animation, movement and
 * orientation behaviour, the image values for icon, caster and receiver effects, and the impact
 * delay. The server-record constructor reads the three image values from the record's image list
 * and then chains to the constructor that takes all fields. The copy constructors also chain into
 * it, and one of them lets the caller replace the effect type.
 */
namespace MileRa
{
    public class BattleSkillAnimationSettingsDefinition
    {
        // What effect starts this skill animation?
        public int SkillAnimEffectType;

        // What animation should this perform?
        public SkillAnimationTypes Animation;

        // Does this skill animation move to the target?
        public bool MoveToTarget;

        // Does this skill animations lock the orientation to the target position?
        public bool IsOrientationLocked;

        public int Icon;

        public int CasterParticleEffectCrc;
        public int ReceiverParticleEffectCrc;

        public float ImpactDelay;

        /// <summary>
        /// The server's skill field becomes SkillAnimEffectType. The Main, Attack and Defence
        /// images feed Icon, CasterParticleEffectCrc and ReceiverParticleEffectCrc respectively.
        /// </summary>
        public BattleSkillAnimationSettingsDefinition(Lorsalio.Server.BattleSkillAnimationSettings battleSkillAnimationSettings) : this(battleSkillAnimationSettings.skill, (SkillAnimationTypes)battleSkillAnimationSettings.animation, battleSkillAnimationSettings.moveToTarget, battleSkillAnimationSettings.orientationLocked, GetImageCrc(battleSkillAnimationSettings, ImageTypes.Main), GetImageCrc(battleSkillAnimationSettings, ImageTypes.Attack), GetImageCrc(battleSkillAnimationSettings, ImageTypes.Defence), battleSkillAnimationSettings.impactDelay)
        {
        }

        /// <summary>
        /// A field-for-field copy that passes the source's own effect type through the overriding
        /// constructor below.
        /// </summary>
        public BattleSkillAnimationSettingsDefinition(BattleSkillAnimationSettingsDefinition battleSkillAnimationSettingsDefinition) : this(battleSkillAnimationSettingsDefinition, battleSkillAnimationSettingsDefinition.SkillAnimEffectType)
        {
        }

        /// <summary>
        /// Copies every setting except the effect type, which comes from skillAnimEffectType, so
        /// one animation setup can be reused for another effect.
        /// </summary>
        public BattleSkillAnimationSettingsDefinition(BattleSkillAnimationSettingsDefinition battleSkillAnimationSettingsDefinition, int skillAnimEffectType) : this(skillAnimEffectType, battleSkillAnimationSettingsDefinition.Animation, battleSkillAnimationSettingsDefinition.MoveToTarget, battleSkillAnimationSettingsDefinition.IsOrientationLocked, battleSkillAnimationSettingsDefinition.Icon, battleSkillAnimationSettingsDefinition.CasterParticleEffectCrc, battleSkillAnimationSettingsDefinition.ReceiverParticleEffectCrc, battleSkillAnimationSettingsDefinition.ImpactDelay)
        {
        }

        public BattleSkillAnimationSettingsDefinition(int skillAnimEffectType, SkillAnimationTypes animation, bool moveToTarget, bool isOrientationLocked, int icon, int casterParticleEffectCrc, int receiverParticleEffectCrc, float impactDelay)
        {
            SkillAnimEffectType = skillAnimEffectType;
            Animation = animation;
            MoveToTarget = moveToTarget;
            IsOrientationLocked = isOrientationLocked;
            Icon = icon;
            CasterParticleEffectCrc = casterParticleEffectCrc;
            ReceiverParticleEffectCrc = receiverParticleEffectCrc;
            ImpactDelay = impactDelay;
        }

        /// <summary>
        /// Builds a fresh dictionary from the image list on each call, so the server constructor
        /// converts the list three times.
        /// </summary>
        private static int GetImageCrc(Lorsalio.Server.BattleSkillAnimationSettings battleSkillAnimationSettings, ImageTypes imageType)
        {
            int result = 0;

            var settingsDict = battleSkillAnimationSettings.image.ToDictionary();

            // TryGetValue sets the out value to 0 when the image type is absent, so a missing
            // image yields 0 rather than an exception.
            settingsDict.TryGetValue(imageType, out result);

            return result;
        }
    }
}
