/*
 * Lets the player fuse a crafting material several times locally, then sends one server request
 * covering every fusion. Each DoFusion waits fuseDelaySeconds, subtracts the fusion cost from a
 * local owned count and increments numberOfFusions; the server is not contacted until
 * SendRequestAndCloseDialog. That method sends the batch and subscribes to the fusion response
 * event, then closes the page when the response arrives. A failed acknowledgement only clears
 * FusingMaterials and unsubscribes, leaving the dialog open.
 */
using System.Collections;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using Lorsalio;
using Lorsalio.Server;
using Lorsalio.Utils;
using Lorsalio.Websocket;

using UnityEngine;

using System;

namespace MileRa
{
public class CraftingMaterialInfoDialogParameters : GuiPageParameters
{
    public ResourceAmount Material;
}

/// <summary>
/// Shows information about a crafting material and lets it be fused to the next level
/// </summary>
public class CraftingMaterialInfoDialog : GuiPageContent
{	
	public readonly Bindable<ResourceAmount>                           Material          = new Bindable<ResourceAmount>();
	public readonly Bindable<string>                                   MaterialName      = new Bindable<string>();
	public readonly Bindable<int>                                      MaterialLevel     = new Bindable<int>();
	public readonly Bindable<int>                                      NextMaterialLevel = new Bindable<int>();
	public readonly Bindable<int>                                      MaxMaterialLevel  = new Bindable<int>();
	public readonly Bindable<bool>                                     FusingMaterials   = new Bindable<bool>();
	public readonly Bindable<bool>                                     InFuseDelay       = new Bindable<bool>();
	public readonly Bindable<int>                                      NumberRequiredToFuse      = new Bindable<int>();
	public readonly Bindable<int>                                      NumberOwned       = new Bindable<int>();

	/// <summary>
	/// One flag per slot value: the slot whose integer value is k is true when the local owned
	/// count is greater than k. Example: 3 owned sets slots 0, 1 and 2.
	/// </summary>
	public DictionaryWithNew<CraftingPage.CraftingMaterialSlot, Bindable<bool>> HasMaterial = new DictionaryWithNew<CraftingPage.CraftingMaterialSlot, Bindable<bool>>();
	
	[SerializeField]
	private int fuseDelaySeconds = 1;

	/// <summary>
	/// A local count that fusions reduce before any server reply; RefreshNumberOwned mirrors it
	/// into NumberOwned and HasMaterial.
	/// </summary>
	int fakeNumberOwned;
	int numberOfFusions;
	bool waitingToClose = false;
	
	public override void OnShow( GuiPageParameters parameters )
	{
		base.OnShow( parameters );
		
		var dlgParameters = parameters as CraftingMaterialInfoDialogParameters;
		if (dlgParameters != null) {
			Material.Value    = dlgParameters.Material;
			MaterialLevel.Value = dlgParameters.Material.Level;
			MaxMaterialLevel.Value = GameDefinitions.GlobalSettingAsInt( GlobalSettings.CraftingMaterialMaxLevel );
			// The next level is clamped to the configured maximum.
			NextMaterialLevel.Value = Mathf.Min( MaxMaterialLevel.Value, MaterialLevel.Value + 1 );

			waitingToClose = false;
			numberOfFusions = 0;
			RefreshNumberOwned( PlayerState.me.GetResourceCurrentAmount(dlgParameters.Material.Type, dlgParameters.Material.Level) );
            NumberRequiredToFuse.Value = GameDefinitions.GlobalSettingAsInt( GlobalSettings.CraftingMaterialFusionNumberRequired );
		    FusingMaterials.Value = false;
		    InFuseDelay.Value = false;
		}
	}

	void RefreshNumberOwned( int numberOwned ) {
		fakeNumberOwned = numberOwned;
		NumberOwned.Value = fakeNumberOwned;

		foreach (CraftingPage.CraftingMaterialSlot slot in Enum.GetValues( typeof( CraftingPage.CraftingMaterialSlot ) ) ) {
			HasMaterial[ slot ].Value = fakeNumberOwned > (int) slot;
		}
	}

	public override void OnHide( GuiPageParameters parameters )
	{
		base.OnHide( parameters );
		// Unsubscribes only while a request is still pending, since the response and failure paths
		// already unsubscribe.
		if ( FusingMaterials.Value ) {
		    FusingMaterials.Value = false;
		    GameServer4X._onMaterialsFused -= OnFusionResponse;
		}
	}

	public void DoFusion() {
		// Each call starts a separate coroutine, so rapid calls run their delays in parallel.
		StartCoroutine( WaitForFuseDelay() );
	}
		
	public void SendFuseRequest() {
        CraftingFuseMaterialsRequest request = new CraftingFuseMaterialsRequest();
        request.amount = numberOfFusions;
        request.type = (int) Material.Value.Type;
        // A single request asks for numberOfFusions fusions, and the level sent is the target
        // level, one above the current one.
        request.level = Material.Value.Level + 1;

        FusingMaterials.Value = true;
        // Subscribes before sending so a response cannot arrive unhandled.
        GameServer4X._onMaterialsFused += OnFusionResponse;

        GameServer4X.Send( request, (int messageId, int status) => {
            if (status != Ack.STATUS_SUCCESS) {
                FusingMaterials.Value = false;
                GameServer4X._onMaterialsFused -= OnFusionResponse;
            }
        }, true );
    }

    public void OnFusionResponse( CraftingFuseMaterialsResponse response ) {
        FusingMaterials.Value = false;
        GameServer4X._onMaterialsFused -= OnFusionResponse;
        // The response closes the page only when the request came from SendRequestAndCloseDialog.
        if ( waitingToClose ) {
        	CloseDialog();
        }
    }

	private IEnumerator WaitForFuseDelay() {
        InFuseDelay.Value = true;
        yield return new WaitForSeconds( fuseDelaySeconds );
        RefreshNumberOwned( fakeNumberOwned - NumberRequiredToFuse.Value );
        numberOfFusions++;
        InFuseDelay.Value = false;
	}

	void CloseDialog()
    {
    	DialogSystem.Instance.CloseCurrentPage(GuiPageIdentifier.s_dialog_crafting_material_info);
    }

    public void SendRequestAndCloseDialog() 
    {
    	// With no fusions, the page closes at once. Otherwise waitingToClose ensures repeated
    	// presses send only one request.
    	if ( numberOfFusions > 0 ) {
    		if ( !waitingToClose ) {
    			waitingToClose = true;
    			SendFuseRequest();
    		}
    	} else {
    		CloseDialog();
    	}
    }
}
}
