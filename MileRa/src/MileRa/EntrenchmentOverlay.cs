/*
 * Polls a player's state every RefreshRate seconds and pushes entrenched status, shield status and
 * a shield icon into bindables for UI binding. SetUp stores the player id and building type.
 * OnEnable and OnDisable start and stop the polling coroutine, and the updateState check prevents
 * a second copy.
 */
using System.Collections;
using Lorsalio.Server;
using Lorsalio.UI.Binding;
using UnityEngine;
using UnityEngine.UI;
using Lorsalio;
using MileRa;

namespace MileRa
{
    public class EntrenchmentOverlay : TileOverlay
    {
        private string playerId;
	public readonly Bindable<bool> IsEntrenched = new Bindable<bool>();
	public readonly Bindable<bool> IsShielded = new Bindable<bool>();
	public readonly BindableAsset<Sprite> ShieldIcon = new BindableAsset<Sprite>();

	private Entities buildingType = Entities.None;
	
	private void Awake()
	{
	    type = TileOverlayType.Entrenchment;

	    updateRate = new WaitForSeconds(RefreshRate);
	}

	public void SetUp(MileRa.Player playerData, Tile tileData = null)
	{
	    if (playerData != null)
	    {
		playerId = playerData.PlayerId;
	    }
	    if(tileData != null) {
		buildingType = tileData.BuildingType;
	    }
	}	
	
	public void OnEnable()
	{
	    if (updateState == null)
	    {
		updateState = this.StartCoroutine(UpdateRoutine());
	    }
	}

	public void OnDisable()
	{
	    if (updateState != null)
	    {
		StopCoroutine(updateState);
		updateState = null;
	    }
	}

	protected override IEnumerator UpdateRoutine()
	{
	    while (true)
	    {
		// If the player isn't found, the bindables keep their previous values.
		Player cachedPlayer = PlayerState.GetPlayer(playerId);
		
		if (cachedPlayer != null)
		{
		    IsEntrenched.Value = cachedPlayer.IsEntrenched();
		    // The shield is only shown when the tile's building is a City, so SetUp without tile
		    // data leaves it off.
		    IsShielded.Value = cachedPlayer.IsShielded() && buildingType == Entities.City;
		    ShieldIcon.SetCRC(cachedPlayer.GetEntrenchmentResourceSpriteCRC(Player.EntrenchmentDisplayTypes.Shield), 0);
		}

		yield return updateRate;
	    }
	}
    }
}
