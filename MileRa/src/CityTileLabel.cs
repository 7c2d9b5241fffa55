/*
 * A CityTile label type that adds nothing to EditorTextLabel.
 */
using UnityEngine;

public class CityTileLabel : EditorTextLabel
{
}
