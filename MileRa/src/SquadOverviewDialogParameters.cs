/*
 * Identifies the squad to show. Passing a squad object marks it as the local player's squad;
 * passing only an ID marks it as another player's squad and leaves squad null.
 */
using Lorsalio.UI;

[System.Serializable]
public class SquadOverviewDialogParameters : GuiPageParameters
{
	public MileRa.Squad squad;
	public string squadId;
	public bool isLocalPlayerSquad;

	public SquadOverviewDialogParameters(MileRa.Squad squad)
	{
		this.squad = squad;
		this.isLocalPlayerSquad = true;
		this.squadId = squad.SquadId;
	}
	public SquadOverviewDialogParameters(string squadId)
	{
		this.squadId = squadId;
		this.isLocalPlayerSquad = false;
	}
}
