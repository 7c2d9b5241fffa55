using UnityEngine;

namespace MileRa
{
    /// <summary>
    /// Views the holds (tile) ownership of the shrine.
    /// </summary>
    public class DarkShrineHoldView : MonoBehaviour
    {
        /// <summary>
        /// A SpriteRenderer.
        /// </summary>
        [SerializeField]
        private SpriteRenderer colouredHoldRenderer;

        /// <summary>
        /// The relationship to the current local player.
        /// </summary>
        private TileStates relationship;

        /// <summary>
        /// The colour for the current relationship.
        /// </summary>
        private Color relationshipColour;
        
        /// <summary>
        /// Set the holder type depending on relationship to this client, hostile/own/insurgent.
        /// </summary>
        public void SetHolder(string id)
        {
            // Recomputed on every call, so the colour follows the current owner of the tile.
            relationship = Tile.CalculateTileRelationshipToLocal(id);
            relationshipColour = GameDefinitions.TileStates[relationship].color;
            if (colouredHoldRenderer != null)
            {
                colouredHoldRenderer.color = relationshipColour;
            }
        }
    }
}
