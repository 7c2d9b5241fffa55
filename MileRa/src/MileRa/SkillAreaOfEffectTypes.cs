namespace MileRa
{
    /// <summary>
    /// All here equals the All in SkillAllegianceTypes, so checks on the raw int match either enum.
    /// </summary>
    public enum SkillAreaOfEffectTypes 
    {
        Anchor = 1750477060, // Anchor
        Surrounding = -2063429616, // Surrounding
        Cross = 1605904758, // Cross
        All = 1379978408, // All
        Row = -311931986, // Row
        Column = 1918156551, // Column
        Above = -54367075, // Above
        Below = 1279936765, // Below
        InFront = 1239362668, // InFront
        Behind = -1575091299, // Behind
        Slash = 258308798, // Slash
        Piercing = 1938166698, // Piercing
        PreviousTargets = 1065778786, // PreviousTargets
    }
}
