/*
 * Tile overlay marker that only sets its type to Protection on Awake.
 */
using UnityEngine;

namespace MileRa
{
    public class ProtectionIcon : TileOverlay
    {
        private void Awake()
        {
            type = TileOverlayType.Protection;
        }
    }
}
