/*
 * Lists three allegiance values; All equals SkillAreaOfEffectTypes.All numerically.
 */
namespace MileRa
{
    public enum SkillAllegianceTypes 
    {
        Friendly = 990018740, // Friendly
        Enemy = -214669338, // Enemy
        All = 1379978408, // All
    }
}
