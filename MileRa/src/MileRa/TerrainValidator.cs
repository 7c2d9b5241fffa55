/*
 * Builds the expected asset name and CRC for a terrain variant from its type, subtype, degradation
 * level and matching edges. Both come from one shared extension string.
 */
using Lorsalio;
using Lorsalio.Utils;

namespace MileRa
{
public class TerrainValidator : BundleContentValidator {
    public Terrains terrainType;
    public int subType;
    public int degradationLevel;
    public MapData.Edges matchingEdges;

    public static int CalculateCRC(Terrains terrainType, int subType, int degradationLevel, MapData.Edges matchingEdges) {
	// The CRC uses the extension string plus the terrain's integer value, not the full name from
	// GetCorrectName.
	return CRCUtils.GenerateInt(GetExtensionString(terrainType, subType, degradationLevel, matchingEdges), (int)terrainType);
    }

    public override string GetCorrectName() {
	return string.Format("{0}{1}", terrainType, GetExtensionString(terrainType, subType, degradationLevel, matchingEdges));
    }

    /// <summary>
    /// Traversable terrain gives "-sub-deg", plus "-edges" when edges isn't None. Other terrain
    /// drops the degradation level. For example, traversable subtype 2, degradation 1, edges 5
    /// gives "-2-1-5".
    /// </summary>
    private static string GetExtensionString(Terrains terrainType, int subType, int degradationLevel, MapData.Edges matchingEdges) {
	bool isTraversable = true;
	if(GameDefinitions.Terrains != null && GameDefinitions.Terrains.ContainsKey(terrainType)) {
	    isTraversable = GameDefinitions.Terrains[terrainType].traversable;
	} else {
	    // If definitions are missing or lack this type, the four listed terrains count as
	    // non-traversable and all others as traversable.
	    isTraversable = terrainType == Terrains.Water || terrainType == Terrains.Lava || terrainType == Terrains.DebrisLava ||
		terrainType == Terrains.DebrisWater ? false : true;
	}

	if(isTraversable) {
	    return matchingEdges == MapData.Edges.None ?
	    string.Format("-{0}-{1}", subType, degradationLevel) :
	    string.Format("-{0}-{1}-{2}", subType, degradationLevel, matchingEdges == MapData.Edges.None ? string.Empty : ((int) matchingEdges).ToString());
	} else {
	    return matchingEdges == MapData.Edges.None ?
	    string.Format("-{0}", subType) :
	    string.Format("-{0}-{1}", subType, matchingEdges == MapData.Edges.None ? string.Empty : ((int) matchingEdges).ToString());
	}
    }
}
}
