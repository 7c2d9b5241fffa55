/*
 * Validates and starts a teleport to a chosen map tile. On enable it reads the tile from the page
 * parameters, subscribes to validation responses and sends a validation request; the response
 * fills the reasons list and the valid flag. Confirming, either directly or after the rune bundle
 * purchase ends, sends the teleport to the server, closes all pages and leaves teleport mode.
 * OnDisable undoes the subscriptions.
 */
using Lorsalio.Server;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using MileRa;
using UnityEngine;
using UnityEngine.UI;
using StoreBundleDefinition = MileRa.StoreBundleDefinition;
using ResourceInventoryInfo = MileRa.ResourceInventoryInfo;

[System.Serializable]
public class TeleportDialogParameters : GuiPageParameters
{
	public Tile tileData;

	public TeleportDialogParameters(Tile teleportDestination)
	{
		tileData = teleportDestination;
	}
}

public class TeleportDialog : MonoBehaviour
{
	[SerializeField]
	StoreBundleView runeBundleView = null;

	[SerializeField]
	Toggle toggleButton = null;

	[SerializeField]
	Flip arrowFlipper = null;

	TeleportDialogParameters pageParameters = null;

	Tile tileData = null;

	int advancedPlayerThreshold = 0;
	
	StoreBundleDefinition runeStoreBundle;

	public Bindable<System.Collections.Generic.List<ValidationReason>> ValidationList = new Bindable<System.Collections.Generic.List<ValidationReason>>();

	public Bindable<bool> Loading = new Bindable<bool>(true);

	public Bindable<bool> IsMonumentTeleport = new Bindable<bool>(false);

	public Bindable<bool> AllValid = new Bindable<bool>(false);

	public Bindable<bool> IsAdvancedTeleport = new Bindable<bool>();

	public Bindable<Vector2> TileLocation = new Bindable<Vector2>();

	bool reasonsVisible = true;

	void OnEnable()
	{
		pageParameters = (TeleportDialogParameters)GetComponentInParent<GuiPage>().PageParameters;
		TeleportState._onValidateTeleportResponseReceived += OnValidateResponse;
		if (pageParameters != null)
		{
			tileData = pageParameters.tileData;
			TileLocation.Value = tileData.Location;
			IsAdvancedTeleport.Value = MonoSingleton<BaseState>.Instance.City.UpgradeLevel >= GameDefinitions.GlobalSettingAsInt(GlobalSettings.CastleLevelForAdvanceThreshold);
			if (runeBundleView != null)
			{
				// A finished rune purchase calls ConfirmTeleport with its success flag; this is
				// removed again in OnDisable.
				runeBundleView.OnEndTransactionCallback += ConfirmTeleport;
			}

			RequestValidate();
		}
	}

	void OnDisable()
	{
		tileData = null;
		ClearValidation();
		IsMonumentTeleport.Value = false;
		if (runeBundleView != null)
		{
			runeBundleView.OnEndTransactionCallback -= ConfirmTeleport;
		}
		TeleportState._onValidateTeleportResponseReceived -= OnValidateResponse;
		// Clears the map selection only if the map is still in teleport mode, which
		// ConfirmTeleport cancels.
		if (MonoSingleton<MapView>.Instance.InTeleportMode)
		{
			MonoSingleton<MapView>.Instance.RemoveSelection(false);
		}
	}

	public void ToggleReasons(bool value)
	{
		// The arrow is flipped while the reasons are hidden.
		arrowFlipper.SetVerticalFlip(!value);
	}

	public void ConfirmTeleportAfterRunePurchase()
	{
		if (runeBundleView != null)
		{
			// The teleport itself follows through the transaction callback registered in OnEnable.
			runeBundleView.Purchase(null);
		}
	}

	public void ConfirmTeleport(bool success)
	{
		// Requires both that the latest validation passed and that the purchase, if any,
		// succeeded.
		if (AllValid.Value && success)
		{
			InitiateTeleport init = new InitiateTeleport();
			init.teleportType = (int)GetTeleportType();
			init.toLocation = new Coord();
			init.toLocation.x = tileData.X;
			init.toLocation.y = tileData.Y;
			GameServer4X.Send(init, null, true);

			DialogSystem.Instance.CloseAllPages(false);

			MonoSingleton<MapView>.Instance.CancelTeleportMode();
		}
	}

	public void ToggleMonument(bool on)
	{
		if (IsMonumentTeleport.Value != on)
		{
			IsMonumentTeleport.Value = on;
			// Changing the monument choice changes the teleport type, so the old result is dropped
			// before validating again.
			ClearValidation();
			RequestValidate();
		}
	}

	/// <summary>
	/// Monument wins when chosen; otherwise the hero's castle level picks the type. For example,
	/// with a threshold of 10, a level of 10 gives AdvancedTeleport and a level of 9 gives
	/// AllianceTeleport.
	/// </summary>
	public Teleports GetTeleportType()
	{
		if (IsMonumentTeleport.Value)
		{
			return Teleports.MonumentTeleport;
		}

		int advancedThreshold = GameDefinitions.GlobalSettingAsInt(GlobalSettings.CastleLevelForAdvanceThreshold);
		int castleLevel = PlayerState.me.HeroInfo.CastleLevel;
		if (castleLevel >= advancedThreshold)
		{
			return Teleports.AdvancedTeleport;
		}

		return Teleports.AllianceTeleport;
	}

	public void UpdateStoreBundle(ResourceInventoryInfo runeInventoryInfo)
	{
		
		// Rune types other than the three listed leave the previously chosen bundle in place.
		switch (runeInventoryInfo.Type)
		{
			case MileRa.Resources.AllianceTeleportRune:
				runeStoreBundle = MonoSingleton<StoreBundleState>.Instance.StoreBundles[StoreBundles.AllianceTeleportRunePack];
				break;
			case MileRa.Resources.AdvancedTeleportRune:
				runeStoreBundle = MonoSingleton<StoreBundleState>.Instance.StoreBundles[StoreBundles.AdvancedTeleportRunePack];
				break;
			case MileRa.Resources.MonumentTeleportRune:
				runeStoreBundle = MonoSingleton<StoreBundleState>.Instance.StoreBundles[StoreBundles.MonumentTeleportRunePack];
				break;
		}

		if (runeBundleView != null)
		{
			runeBundleView.Item = runeStoreBundle;
			runeBundleView.Refresh();
		}
		
	}

	void RequestValidate()
	{
		ValidateTeleportRequest request = new ValidateTeleportRequest();
		request.teleportType = (int)GetTeleportType();
		request.toLocation = new Coord();
		request.toLocation.x = tileData.X;
		request.toLocation.y = tileData.Y;
		// The result comes back through OnValidateResponse; until then Loading stays true.
		Loading.Value = true;
		GameServer4X.Send(request, null, true);
	}

	void OnValidateResponse(ValidateTeleportResponse response)
	{
		// Responses for another tile, or responses arriving after OnDisable cleared tileData, are
		// ignored.
		if (tileData != null && response.toLocation.x == tileData.X && response.toLocation.y == tileData.Y)
		{
			AllValid.Value = response.isValid;
			ValidationList.Value = new System.Collections.Generic.List<ValidationReason>(response.validationList);
			Loading.Value = false;
			//show reasons when teleport is invalid, and hide when it is valid
			reasonsVisible = !response.isValid;
			// The toggle is written only when it differs from the wanted state.
			if(toggleButton != null && toggleButton.isOn != reasonsVisible)
			{
				toggleButton.isOn = reasonsVisible;
			}
		}
	}

	void ClearValidation()
	{
		// Resets to invalid and loading, so ConfirmTeleport does nothing until a new response
		// arrives.
		AllValid.Value = false;
		ValidationList.Value = new System.Collections.Generic.List<ValidationReason>();
		Loading.Value = true;
	}
}
