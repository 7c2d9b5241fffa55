/*
 * Identifies a building tile bundle asset by entity type and upgrade level, and derives its CRC
 * and expected name "<type>Tile-<level>" from those two fields. GetDefault loads the tile
 * registered under type None and level 0, then retargets its type. At runtime the validator can
 * hold the Building it stands for, switch its child buttons on or off, and pass selection to the
 * CityTile above it.
 */
using Lorsalio;
using Lorsalio.Utils;
using MileRa;
using UnityEngine;
using UnityEngine.UI;

public class BuildingTileValidator : BundleContentValidator
{
    [SerializeField]
    private int upgradeLevel;

    ///<summary>
    /// The building which this validator contraints
    /// Optional parameter, only set if it's known by the assigner
    ///</summary>
    private Entity building;

    [SerializeField, HashEnum(typeof(Entities))]
    private Entities type = Entities.None;

    public Entities Type
    {
        get { return type; }
    }

    public int UpgradeLevel
    {
        get { return upgradeLevel; }
    }

    public Entity Building
    {
        get { return building; }
        set
        {
            building = value;
            // The check runs after the field is stored. It needs the same type and a level at or
            // above upgradeLevel, so a level-3 building passes a level-2 validator.
            HLAssert.True(building.Type == type && building.Level >= upgradeLevel, "Building being set doesn't match its validator.");
        }
    }

    public static int CalculateCRC(Entities type, int level)
    {
        // The level goes into the seed text and the type is the second argument; for example,
        // level 2 hashes "Tile-2" with the type's integer value.
        return CRCUtils.GenerateInt(string.Format("Tile-{0}", level), (int)type);
    }

    public override string GetCorrectName()
    {
        return string.Format("{0}Tile-{1}", type, upgradeLevel);
    }

    public static BuildingTileValidator GetDefault(Entities type)
    {
        // The fallback is whichever asset is registered for Entities.None at level 0.
        var defaultCRC = CalculateCRC(Entities.None, 0);
        var defaultTile = BundleRegistry.LoadComponent<BuildingTileValidator>(defaultCRC);
        // Only the type is overwritten; upgradeLevel keeps the value stored in the default asset.
        defaultTile.type = type;
        return defaultTile;
    }

    public void EnableButtons(bool enable)
    {
        var buttons = GetComponentsInChildren<Button>(gameObject);

        if (buttons != null)
        {
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i].enabled = enable;
            }
        }
    }

    public void OnSelected(bool selected)
    {
        // Propagate selection to our tile, used for additional selection effects
        var tile = Tile;

        if (tile != null)
        {
            tile.OnSelected(selected);
        }
    }

    public CityTile Tile
    {
        // Looked up on each access rather than cached, so it follows re-parenting.
        get { return ObjectUtils.GetComponentInParent<CityTile>(gameObject); }
    }
}
