namespace MileRa
{
    /// <summary>
    /// Values for Duration and the four resources match the same names in Resources, so a cast
    /// between the enums keeps the meaning.
    /// </summary>
    public enum ResourceEffects 
    {
        Duration = -1080827021, // Duration
        /// <summary>
        /// The only zero value here, and so the value a default-initialised ResourceEffects field
        /// takes.
        /// </summary>
        ResourceEffects = 0, // ResourceEffects
        Wood = -168359098, // Wood
        Stone = 294336613, // Stone
        Iron = -1323633961, // Iron
        Mana = -1447275399, // Mana
    }
}
