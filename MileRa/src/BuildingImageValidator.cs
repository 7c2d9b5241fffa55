/*
 * Derives the CRC and the expected asset name, "<type>Icon-0", of an entity type's icon.
 */
using Lorsalio.Utils;
using MileRa;

public class BuildingImageValidator
{
    public static int CalculateCRC(Entities type)
    {
        return CRCUtils.GenerateInt("Icon-0", (int)type);
    }

    public static string GetCorrectName(Entities type)
    {
        return string.Format("{0}Icon-0", type);
    }
}
