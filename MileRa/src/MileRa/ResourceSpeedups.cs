namespace MileRa
{
    /// <summary>
    /// Every value here matches the member of the same name in Resources.
    /// </summary>
    public enum ResourceSpeedups 
    {
        SpeedUp1 = 943919037, // SpeedUp1
        SpeedUp2 = -1588961785, // SpeedUp2
        SpeedUp3 = -699568495, // SpeedUp3
        SpeedUp4 = 1210710834, // SpeedUp4
        SpeedUp5 = 1060031396, // SpeedUp5
        SpeedUp6 = -1507354082, // SpeedUp6
        SpeedUp7 = -786388344, // SpeedUp7
        SpeedUp8 = 1100986137, // SpeedUp8
        SpeedUp10 = -1825457006, // SpeedUp10
        SpeedUp11 = -466187260, // SpeedUp11
        InstantComplete = -859342089, // InstantComplete
        AllianceHelp = -226289923, // AllianceHelp
    }
}
