/*
 * Places one ownership-map chunk on the overview. The chunk's centre tile is converted to square
 * UV coordinates within the current region and then to a local position inside the container. Its
 * four corner tiles are converted the same way, relative to that centre, and passed to the vertex
 * deformer so the chunk texture stretches to cover its area.
 */
using UnityEngine;
using UnityEngine.UI;
using Grid = Lorsalio.Grid;
using Region = Lorsalio.Grid.Region;

public class MapOverviewOverlayChunk : MonoBehaviour {
	/// <summary>
	/// Every map location is shifted by half a tile in both axes before it is converted to UV.
	/// </summary>
	private static readonly Vector2 pixelTileOffset = new Vector2(-0.5f, -0.5f);

    [SerializeField]
    private RawImage image;
	[SerializeField]
	private VertexDeform deformation;

	public void Hide() {
        gameObject.SetActive(false);
    }
    /// <summary>
    /// The chunk is positioned before its texture is assigned. If container is null, the chunk is
    /// neither moved nor activated, so a chunk hidden by Hide stays hidden.
    /// </summary>
    public void Show(MapOverviewCache.OwnershipChunk chunkData, Region currentRegion, RectTransform container) {
        //Position
        UpdatePositionOnMap(chunkData, currentRegion, container);

        //Texture
        image.texture = chunkData.GetTexture();
    }
    private void UpdatePositionOnMap(MapOverviewCache.OwnershipChunk chunkData, Region currentRegion, RectTransform container) {
        var chunkRegion = chunkData.GetRegion();

        // Use the centre of the chunk.
        Vector2 chunkLocation = new Vector2(chunkRegion.xMin + chunkRegion.Width() / 2, chunkRegion.yMin + chunkRegion.Height() / 2);
        if (container != null) {
            var squareUV = Grid.MapLocationToSquareUV(chunkLocation + pixelTileOffset, currentRegion, true);
            // A UV of 0.5 maps to the container's centre. For example, UV (0.75, 0.25) in a 400 by
            // 200 rect gives the local position (100, -50).
            Vector3 position = new Vector3((squareUV.x - 0.5f)*container.rect.width, (squareUV.y - 0.5f) * container.rect.height, 0);
            transform.localPosition = position;
            gameObject.SetActive(true);

			// The corners go in the order (xMin,yMin), (xMin,yMax), (xMax,yMax), (xMax,yMin), and
			// SetVertices receives them in that order.
			Vector2[] outermostPixelTiles = new Vector2[4];
			outermostPixelTiles[0] = new Vector2(chunkRegion.xMin, chunkRegion.yMin);
			outermostPixelTiles[1] = new Vector2(chunkRegion.xMin, chunkRegion.yMax);
			outermostPixelTiles[2] = new Vector2(chunkRegion.xMax, chunkRegion.yMax);
			outermostPixelTiles[3] = new Vector2(chunkRegion.xMax, chunkRegion.yMin);
			for (int i = 0; i < outermostPixelTiles.Length; i++) {
				var outerUV = Grid.MapLocationToSquareUV(outermostPixelTiles[i] + pixelTileOffset, currentRegion, true);
				// The chunk's own position is subtracted so that each corner is relative to this
				// object's localPosition. Storing the result in a Vector2 array drops the z
				// component.
				outermostPixelTiles[i] = new Vector3((outerUV.x - 0.5f) * container.rect.width - position.x, (outerUV.y - 0.5f) * container.rect.height - position.y, 0);
			}
			deformation.SetVertices(outermostPixelTiles);
		}
	}
}
