/*
 * Builds the asset name and CRC for a resource type, both from the same "resource_" plus enum name
 * string, so the two stay consistent.
 */
using Lorsalio;
using MileRa;
using Lorsalio.Utils;

public class ResourceValidator : BundleContentValidator {
    public Resources resourceType;

    public static int CalculateCRC(Resources resourceType) {
	return CRCUtils.GenerateInt(string.Format("resource_{0}", resourceType.ToString()));
    }

    public override string GetCorrectName() {
	return string.Format("resource_{0}", resourceType);
    }
}
