/*
 * Identifies a building model asset by type, base level, sub-type and an alternate-version flag.
 * The CRC and the expected name are both built from the same extension string, so the instance and
 * static CalculateCRC give equal results for equal fields.
 */
using Lorsalio.Utils;
using MileRa;
using UnityEngine;

public class BuildingValidator : BundleContentValidator
{
    [SerializeField]
    private int baseLevel;

    [SerializeField]
    private int subType;

    [SerializeField]
    private bool alternateVersion;

    [HashEnum(typeof(Entities))]
    [SerializeField]
    private Entities type = Entities.None;

    public Entities Type
    {
        get { return type; }
    }

    public int CalculateCRC()
    {
        return CRCUtils.GenerateInt(GetExtensionString(type, baseLevel, subType, alternateVersion), (int)type);
    }

    /// <summary>
    /// alternateVersion defaults to false, so callers that leave it out get the non-alternate
    /// asset.
    /// </summary>
    public static int CalculateCRC(Entities type, int baseLevel, int subType, bool alternateVersion = false)
    {
        return CRCUtils.GenerateInt(GetExtensionString(type, baseLevel, subType, alternateVersion), (int)type);
    }

    public override string GetCorrectName()
    {
        return string.Format("{0}{1}", type, GetExtensionString(type, baseLevel, subType, alternateVersion));
    }

    private static string GetExtensionString(Entities type, int baseLevel, int subType, bool alternateVersion)
    {
        // For example, base level 2, sub-type 1 and the alternate flag set give "-2-1_alt", and
        // the expected name becomes "<type>-2-1_alt".
        return string.Format("-{0}-{1}{2}", baseLevel, subType, Suffix(alternateVersion));
    }

    private static string Suffix(bool alternateVersion)
    {
        return alternateVersion? "_alt" : string.Empty;
    }
}
