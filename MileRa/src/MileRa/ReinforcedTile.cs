/*
 * Tile overlay marker that only sets its type to ReinforcedTile on Awake.
 */
using UnityEngine; 
using Lorsalio.UI.Binding;
namespace MileRa 
{ 
    public class ReinforcedTile : TileOverlay 
    {          
        private void Awake() 
		{ 
			type = TileOverlayType.ReinforcedTile; 
		} 
    }
}
