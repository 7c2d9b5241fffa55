/*
 * Maps a skill colour state to a Unity colour built from the server's RGB values.
 */
using UnityEngine;

namespace MileRa
{
    public class ColourTypeDefinition
    {
        public SkillColourStates state;
        public Color color;
        
        public ColourTypeDefinition(Lorsalio.Server.ColourMap colourType)
        {
            state = (SkillColourStates)colourType.skillState;
            // The server channels are 0–255 and are divided by 255f: 255 gives 1.0 and 128 about
            // 0.502. Alpha stays 1 with this three-argument Color constructor.
            color = new Color(colourType.rgb.r / 255f, colourType.rgb.g / 255f, colourType.rgb.b / 255f);
        }
    }
}
