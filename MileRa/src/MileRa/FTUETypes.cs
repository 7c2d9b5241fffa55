/*
 * Names FTUE kinds; CreatePlayer, Test and Test2 reuse the values of same-named members in other
 * enums.
 */
namespace MileRa
{
    public enum FTUETypes
    {
        CreatePlayer = 1275287671,
        Intro = 313456751,
        OnRails = 1427921910,
        HolidayShield = 1688403113,
        Test = 286616647,
        Test2 = 545165535,
    }
}
