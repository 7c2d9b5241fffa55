namespace MileRa
{
    /// <summary>
    /// The Pos members name board slots; the values are hashes, so no slot order follows from them.
    /// </summary>
    public enum SkillAnchorTypes 
    {
        Self = -1306449112, // Self
        BasicTarget = 1688142059, // BasicTarget
        RandomLegal = -1379615947, // RandomLegal
        RandomIllegal = -379961023, // RandomIllegal
        HighestStat = -1140545216, // HighestStat
        LowestStat = -1595358549, // LowestStat
        PosTopBack = 343629947, // PosTopBack
        PosTopFront = 1753486761, // PosTopFront
        PosMiddleBack = -858106072, // PosMiddleBack
        PosMiddleFront = -1707166512, // PosMiddleFront
        PosBottomBack = -481631835, // PosBottomBack
        PosBottomFront = 152624123, // PosBottomFront
        PosCommander = 1339728133, // PosCommander
        AsTrigger = -1275845111, // AsTrigger
        Attacker = -1476851149, // Attacker
    }
}
