/*
 * Holds a tile state's colour, scaling the server's 0–255 channels to Unity's 0–1 range, so 255
 * becomes 1 and 128 about 0.502. GetColour reads the colour from GameDefinitions.
 */
using Lorsalio.Server;
using UnityEngine;
using Color = UnityEngine.Color;

namespace MileRa
{
    public class TileStateDefinition
    {
        public Color color;

        public TileStateDefinition(Lorsalio.Server.TileStates tileState)
        {
            color = new Color(tileState.rgb.r / 255f, tileState.rgb.g / 255f, tileState.rgb.b / 255f);
        }

        public static Color GetColour(TileStates tileState)
        {
            TileStateDefinition def = GameDefinitions.TileStates[tileState];
            return def.color;
        }
    }
}
