/*
 * Lets a child object select its enclosing CityTile through OnSelected(true).
 */
using UnityEngine;

public class CityTileActions : MonoBehaviour
{
    public void SelectTile()
    {
        var tile = gameObject.GetComponentInParent<CityTile>();
        if (tile)
        {
            tile.OnSelected(true);
        }
    }
}
