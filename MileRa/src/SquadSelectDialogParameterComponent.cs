using Lorsalio.UI;

public class SquadSelectDialogParameterComponent : GuiPageParameterComponent
{
	public SquadSelectDialogParameters squadSeletDialogParameters;

	/// <summary>
	/// Update the page parameters to new state for combat and open squad dialog.
	/// </summary>
	/// <param name="tileData">targetted tile.</param>
	public void UpdateTileData(MileRa.Tile tileData)
	{
		squadSeletDialogParameters.TileData = tileData;
		// Parameters are reassigned so the page opened next receives the updated tile.
		m_pageParameters = squadSeletDialogParameters;
	}

	private void Awake()
	{
		m_pageParameters = squadSeletDialogParameters;
	}
}
