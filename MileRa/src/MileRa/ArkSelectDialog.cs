/*
 * Lets the player choose one of their arks to deploy onto a target map tile. OnShow stores the
 * tile and subscribes to target tile changes, base-state updates and map tile changes, which all
 * lead to Refresh. Refresh reloads the arks sorted by creation date and decides whether the tile
 * is a valid destination. OnHide removes these subscriptions. Each ark row has an
 * ArkSelectDialogContext that finds the dialog, binds to its target tile and forwards its deploy
 * button to DeployArk. DeployArk sends the request with the tile's rounded coordinates and closes
 * the dialog.
 */
using Lorsalio.Server;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using System;
using System.Collections.Generic;

namespace MileRa {

	[Serializable]
	public class ArkSelectDialogParameters : GuiPageParameters 
	{
		public Tile tileData;
		
		public ArkSelectDialogParameters(Tile tileData) 
		{
			this.tileData = tileData;
		}
	}

	public class ArkSelectDialog : GuiPageContent 
	{
		/// <summary>
		/// Base type value checked in base-state updates; only an update that contains a base of
		/// this type triggers Refresh.
		/// </summary>
		private const int CityBaseTypeId = 409298644;

		public readonly Bindable<List<Base>> Arks = new Bindable<List<Base>>(new List<Base>());
		public readonly Bindable<Tile> TargetTile = new Bindable<Tile>();
		public readonly Bindable<bool> ValidTarget = new Bindable<bool>();
        
		public override void OnShow(GuiPageParameters parameters) 
		{
			var arkSelectParams = parameters as ArkSelectDialogParameters;
			if (arkSelectParams == null) 
			{
				HLOutput.LogError("Tried to open ark selection dialog without passing a valid target tile", "LogError");
				// Returns before any subscription is made.
				return;
			}

			TargetTile.Value = arkSelectParams.tileData;
			// A tile replaced by MapTilesChanged fires this listener, which recomputes the ark
			// list and ValidTarget.
			TargetTile.AddListener(Refresh);

			GameServer4X._onUpdateBaseStates += BaseStateUpdated;
			MapData.onTilesChanged += MapTilesChanged;

            Refresh();
		}
		
		public override void OnHide(GuiPageParameters parameters) 
		{
			TargetTile.RemoveListener(Refresh);
			Arks.Value = null;

			GameServer4X._onUpdateBaseStates -= BaseStateUpdated;
			MapData.onTilesChanged -= MapTilesChanged;
		}

		public void Refresh() 
		{
			var arks = BaseState.Instance.GetBases(b=> b.IsArk);
			arks.Sort((x, y) => BaseState.CreationDateSort(x, y));
            Arks.Value = arks;

			Entities locationBuildingType = TargetTile.Value.BuildingType;
            // The target is valid only when the local player owns the tile and its building type
            // is accepted as an ark destination.
            ValidTarget.Value = TargetTile.Value.PlayerId == PlayerState.me.PlayerId && Base.IsValidArkDestination(locationBuildingType);
        }

		public void DeployArk(Base ark) 
		{
			if (ark == null)
            {
				return;
            }
			// With an invalid target, nothing is sent and the dialog stays open.
			if (ValidTarget.Value) 
			{
				var arkGuid = ark.ServerId;
				var tile = TargetTile.Value;
				// Tile coordinates are rounded to the nearest whole number; for example, 12.6
				// becomes 13.
				var location = new Coord() 
				{
					x = UnityEngine.Mathf.RoundToInt(tile.X),
					y = UnityEngine.Mathf.RoundToInt(tile.Y),
				};

				GameServer4X.Send(new Lorsalio.Server.RequestDeployArk() 
				{
					arkId = arkGuid,
                    location = location,
				});
				DialogSystem.Instance.CloseCurrentPage();
			}
        }

		private void BaseStateUpdated(Lorsalio.Server.UpdateBaseStates update) 
		{
			if (update.bases.Exists(b => b.baseType == CityBaseTypeId)) 
			{
				Refresh();
			}
		}

		private void MapTilesChanged(MapData tileData, Lorsalio.Grid.Region region) 
		{
			Tile tile = TargetTile.Value;
			// The tile is re-read only when the changed region contains it, and the new value
			// triggers Refresh through the listener.
			if (tile != null && region.Contains(tile.X, tile.Y)) 
                TargetTile.Value = MapData.MainTileContainer.GetTile(tile.X, tile.Y);
		}
	}
	
	/// <summary>
	/// Components that get added to arks inside the list in the ark choice menu.
	/// </summary>
	[UnityEngine.RequireComponent(typeof(ArkView))]
	public class ArkSelectDialogContext : UnityEngine.MonoBehaviour 
	{
		/// <summary>
		/// Found lazily from the parents and then cached.
		/// </summary>
		private ArkSelectDialog parentDialog;
		public ArkSelectDialog ParentDialog 
		{
			get 
			{
				if (parentDialog == null) 
				{
					parentDialog = GetComponentInParent<ArkSelectDialog>();
				}
				return parentDialog;
			}
		}

		private ArkView view;
		public ArkView View 
		{
			get 
			{
				if (view == null) 
				{
					view = GetComponent<ArkView>();
				}
				return view;
			}
		}

		public readonly Bindable<Tile> TargetTile = new Bindable<Tile>();
        public readonly Bindable<bool> TargetIsOwnCity = new Bindable<bool>();

        public void DeployArk() 
		{
			if (ParentDialog != null) 
			{
				ParentDialog.DeployArk(View.Item);
			}
		}

		protected virtual void OnEnable() 
		{
			StartCoroutine(DoOnEnable());
		}
		
		protected virtual void OnDisable() 
		{
			// The binding is dropped while disabled and made again by the next OnEnable.
			TargetTile.Unbind();
		}

		/// <summary>
		/// Yields one frame at a time until the parent dialog can be found, and only then binds to
		/// its tile.
		/// </summary>
		private System.Collections.IEnumerator DoOnEnable() 
		{
			while (ParentDialog == null)
				yield return null;

			TargetTile.BindTo(ParentDialog.TargetTile);
            // True when the bound target tile is at the location of the player's city.
            TargetIsOwnCity.Value = BaseState.Instance.City.Location.Equals(TargetTile.Value.Location);
        }
	}
}
