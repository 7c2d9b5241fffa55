/*
 * Holds one sound-effect kind; default(SfxTypes) is zero, which is not TileSelected.
 */
namespace MileRa
{
    public enum SfxTypes 
    {
        TileSelected = 1030300236, // TileSelected
    }
}
