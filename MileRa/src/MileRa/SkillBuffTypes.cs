/*
 * None is nonzero, so default(SkillBuffTypes) is not None.
 */
namespace MileRa
{
    public enum SkillBuffTypes 
    {
        None = -1225125244, // None
        Multiplicative = -1277414529, // Multiplicative
        Additive = -537419590, // Additive
    }
}
