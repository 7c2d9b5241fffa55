/*
 * Lists four base-value sources; none is zero, so the default names no member.
 */
namespace MileRa
{
    public enum SkillBaseValueTypes 
    {
        FixedValue = -707214724, // FixedValue
        FromDamage = 1457946415, // FromDamage
        DamageMultFixed = -343242302, // DamageMultFixed
        DamageAddFixed = 690404512, // DamageAddFixed
    }
}
