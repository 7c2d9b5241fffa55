/*
 * Holds bindable flags and references describing one map tile, recomputed from a Tile passed to
 * RefreshTileView. Refresh stores a new Tile built from the argument in the TileView and derives
 * player, base, alliance and ownership values; SetUpDetailedBinders then classifies the tile and
 * derives siege and attack flags. ShowLandPage feeds the attack check and the more-info dialog,
 * and the two RefreshTileView overloads differ in whether Attackable sees the new or the previous
 * ShowLandPage. OnDisable clears the view's item.
 */
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using UnityEngine;

namespace MileRa
{
	public class LightweightTileInfo : MonoBehaviour
	{
		#region Inspector Fields
		/// <summary>
		/// Holds the tile under display; every derived value below reads tileView.Item, so Refresh
		/// must run before the SetUp methods.
		/// </summary>
		[SerializeField] protected TileView tileView;
		[SerializeField] protected bool refreshTileOnEnable = false;
		#endregion

		#region Public Fields and Properties
		public readonly Bindable<Player> Player = new Bindable<Player>();
		public readonly Bindable<Base> Base = new Bindable<Base>();
		public readonly Bindable<MonsterTypes> RaceRestriction = new Bindable<MonsterTypes>();
		public readonly Bindable<TileInfoType> CurrentTileInfoType = new Bindable<TileInfoType>();
		public readonly Bindable<bool> ShowLandPage = new Bindable<bool>();
		public readonly Bindable<bool> OwnCity = new Bindable<bool>();
		public readonly Bindable<bool> OwnCitySubbed = new Bindable<bool>();
		public readonly Bindable<bool> AlliedMonument = new Bindable<bool>();
		public readonly Bindable<bool> CorrectHordeLevelAchieved = new Bindable<bool>();
		public readonly Bindable<bool> Siegeable = new Bindable<bool>();
		public readonly Bindable<bool> Attackable = new Bindable<bool>();
		public readonly Bindable<bool> Reinforcable = new Bindable<bool>();
		public readonly Bindable<bool> Traversable = new Bindable<bool>();
		public readonly Bindable<bool> LocalHeldDarkShrine = new Bindable<bool>();

		/// <summary>
		/// Whether or not the building is owned by us or our allies
		/// </summary>
		public readonly Bindable<bool> Allied = new Bindable<bool>();

		/// <summary>
		/// Static state checker to bypass al null reference caused by data change before
		/// component initialisation.
		/// </summary>
		public bool SetAllied
		{
			// Write-only route to Allied; each Refresh call overwrites it.
			set
			{
				Allied.Value = value;
			}
		}

		#endregion

		#region MonoBehaviour/Unity Lifecycle
		/// <summary>
		/// Clear the currently held tile (useful for improving speed if the page is re-enabled again)
		/// </summary>
		private void OnDisable()
		{
			tileView.Item = null;
		}
		#endregion

		#region Public Functions
		/// <summary>
		/// ShowLandPage is set before SetUpDetailedBinders, so Attackable reads the given
		/// selection.
		/// </summary>
		public virtual void RefreshTileView(Tile tile, bool landSelected)
		{
			//Tile Data
			Refresh(tile);
			ShowLandPage.Value = landSelected;
			SetUpDetailedBinders();
			ShowLandPage.MarkChanged();
		}

		public virtual void RefreshTileView(Tile tile)
		{
			//Tile Data
			Refresh(tile);
			SetUpDetailedBinders();
			// Uses the classification SetUpDetailedBinders just made: a Tower maps to Objective
			// and a Ruin to VirtualObjective, both giving false, while a City or plain land gives
			// true.
			ShowLandPage.Value = CurrentTileInfoType.Value != TileInfoType.VirtualObjective && CurrentTileInfoType.Value != TileInfoType.Objective;
			ShowLandPage.MarkChanged();
		}

		protected virtual void Refresh(Tile tile)
		{
			tileView.Item = new Tile(tile);

			// A tile with no PlayerId has no player; otherwise the player comes from the
			// PlayerState.Players table by that id.
			if (!string.IsNullOrEmpty(tileView.Item.PlayerId))
			{
				Player.Value = PlayerState.Players[tileView.Item.PlayerId];
			}
			else
			{
				Player.Value = null;
			}

			if (tileView.Item.TileBase != null && !string.IsNullOrEmpty(tileView.Item.TileBase.baseId))
			{
				Base baseFromLookup;
				// Look to the BaseState first to see if there's more exact data on the baserino
				baseFromLookup = MonoSingleton<BaseState>.Instance.GetBase(tileView.Item.TileBase.baseId);
				// If it's null base state doesn't care about this, we should default
				Base.Value = baseFromLookup != null ? baseFromLookup : new Base(tileView.Item.TileBase, tileView.Location.Value);
				// RaceRestriction follows whichever base was chosen; with no base id it falls back
				// to MonsterTypes.None.
				RaceRestriction.Value = Base.Value.RaceRestriction;
			}
			else
			{
				Base.Value = null;
				RaceRestriction.Value = MonsterTypes.None;
			}

			Entities building = tileView.Item.BuildingType;
			bool ours = tileView.Item.PlayerId == PlayerState.me.PlayerId;
			// True for our own tiles or tiles owned by a member of our alliance; AlliedMonument
			// and Reinforcable below build on it.
			Allied.Value = ours || AllianceData.IsAllianceMember(PlayerState.me.AllianceId, tileView.Item.PlayerId);
			Traversable.Value = GameDefinitions.Terrains[tileView.Item.Terrain].traversable;
			// True for any building but a Horde; for a Horde it needs HordeLevelCompleted of at
			// least UpgradeLevel - 1, so with UpgradeLevel 3 a completed level of 2 passes and 1
			// fails. The Horde case reads Base.Value, so it requires a base to have been set
			// above.
			CorrectHordeLevelAchieved.Value = !(building == Entities.Horde)
				|| building == Entities.Horde && !(PlayerState.me.HordeLevelCompleted < Base.Value.UpgradeLevel - 1);
			OwnCity.Value = ours && tileView.Item.BuildingType == Entities.City;
			// An own city counts as subbed whenever the local player has a Subjugator.
			OwnCitySubbed.Value = OwnCity.Value && (PlayerState.me.Subjugator != null);
			AlliedMonument.Value = Allied.Value && building == Entities.Monument;
			LocalHeldDarkShrine.Value = Base.Value != null ?
				 building == Entities.DarkShrine && Base.Value.PlayerId == PlayerState.me.PlayerId : false;
			// An invalid tile is never reinforcable; a valid one is when allied or occupied by
			// MyVassal.
			Reinforcable.Value = tileView.Item.Valid ? Allied.Value || tileView.Item.OccupiedBy == TileStates.MyVassal : false;
		}

		/// <summary>
		/// Order matters: Attackable depends on ShowLandPage, which RefreshTileView(Tile, bool)
		/// sets before this and RefreshTileView(Tile) sets afterwards.
		/// </summary>
		protected virtual void SetUpDetailedBinders()
		{
			SetUpTileInfoType();
			SetUpSiegability();
			SetUpAttackbility();
		}

		/// <summary>
		/// Maps the building type to a TileInfoType; any type not listed counts as Land.
		/// </summary>
		protected void SetUpTileInfoType()
		{
			switch (tileView.Item.BuildingType)
			{
				case Entities.DefenceBase:
				case Entities.Catapult:
				case Entities.ResourceBase:
				case Entities.FrontierBase:
				case Entities.Scaffold:
				case Entities.City:
					CurrentTileInfoType.Value = TileInfoType.Building;
					break;
				case Entities.Tower:
				case Entities.DebrisTower:
				case Entities.Monument:
					CurrentTileInfoType.Value = TileInfoType.Objective;
					break;
				case Entities.Ruin:
				case Entities.Horde:
				case Entities.DarkShrine:
				case Entities.RaidBoss:
					CurrentTileInfoType.Value = TileInfoType.VirtualObjective;
					break;
				case Entities.Ark:
					CurrentTileInfoType.Value = TileInfoType.Ark;
					break;
				default:
					CurrentTileInfoType.Value = TileInfoType.Land;
					break;
			}
		}

		protected void SetUpSiegability()
		{
			// Siegeable when the tile is our subbed city and protected, or occupied by Enemy or
			// Empty, but never for a monument.
			bool subbedAndEmpty = OwnCitySubbed.Value && tileView.Item.IsProtected;
			bool englishAndEnemy = tileView.Item.OccupiedBy == TileStates.Enemy || tileView.Item.OccupiedBy == TileStates.Empty;
			bool notMonument = tileView.Item.BuildingType != Entities.Monument;
			Siegeable.Value = (subbedAndEmpty || englishAndEnemy) && notMonument;
		}

		protected void SetUpAttackbility()
		{
			// Reads ShowLandPage as it stands at call time, and is false while the local player is
			// entrenched.
			Attackable.Value = tileView.Item.IsAttackable(ShowLandPage.Value) && !PlayerState.me.IsEntrenched();
		}

		public void ShowMoreInfo()
		{
			// The dialog gets the stored tile and the current ShowLandPage value.
			MapTileMoreInfoDialogParameters moreInfoParams =
				new MapTileMoreInfoDialogParameters(tileView.Item, ShowLandPage.Value);

			DialogSystem.Instance.ShowPage(
				new GuiPageData(GuiPageIdentifier.s_dialog_tile_more_info, moreInfoParams),
				null, null);
		}
		#endregion
	}
}
