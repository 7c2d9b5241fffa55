/*
 * Presents one battle report as bindable values for the UI and offers the actions behind the
 * report's buttons. Refresh copies the current BattleLogReport into the bindables, resolving hero
 * avatars, the map tile and the location level from game definitions. While the view is enabled it
 * listens for battle logs from BattleLogState. ShowRollout reads a cached log or requests one, and
 * the reply comes back through OnBattleLog. SetBattleRequest must run before RequestViewDetails so
 * the details dialog gets the paging callbacks and log count. RequestGotoCoords jumps either to
 * map coordinates or to a city tile found by GetDependentCityTiles.
 */
namespace MileRa {
	using System;
	using System.Collections.Generic;
	using Sprite = UnityEngine.Sprite;
	using UnityEngine;
	using Vector2 = UnityEngine.Vector2;
	using Lorsalio.UI.Binding;
	using Lorsalio.UI;
	using Lorsalio;
	using HLPlugin;
	using Lorsalio.Localisation;

	public class BattleLogReportView : ReportView {
		/// <summary>
		/// Optional; SetLayoutSize does nothing when it is not assigned.
		/// </summary>
		[SerializeField]
		private UnityEngine.UI.LayoutElement layout;

		public readonly Bindable<bool> IsFromMap = new Bindable<bool>();
		public readonly Bindable<bool> IsFromCity = new Bindable<bool>();
		public readonly Bindable<bool> IsFromArena = new Bindable<bool>();
		public readonly Bindable<bool> IsDialog = new Bindable<bool>();
		public readonly Bindable<bool> IsDefenderEntrenched = new Bindable<bool>();
		public readonly Bindable<bool> IsDefenderSubjugated = new Bindable<bool>();
		public readonly Bindable<bool> IsDefenderProtected = new Bindable<bool>();
		public readonly Bindable<bool> IsDefenderAllied = new Bindable<bool>();
		public readonly Bindable<bool> IsDefenderConqueror = new Bindable<bool>();
		public readonly Bindable<bool> IsDefenderMonstersDefeated = new Bindable<bool>();
		public readonly Bindable<bool> IsAttackerReignInsufficient = new Bindable<bool>();
		public readonly Bindable<bool> IsAttackerExceedingCost = new Bindable<bool>();

		public readonly Bindable<bool> IsLinkedLand = new Bindable<bool>();
		public readonly Bindable<bool> IsNonTraversableLand = new Bindable<bool>();

		public readonly Bindable<string> MapLocation = new Bindable<string>();
		public readonly Bindable<string> MapStartLocation = new Bindable<string>();
		public readonly Bindable<string> AttackerName = new Bindable<string>();
		public readonly Bindable<string> DefenderName = new Bindable<string>();
		public readonly Bindable<string> AttackerAllianceName = new Bindable<string>();
		public readonly Bindable<string> DefenderAllianceName = new Bindable<string>();

		public readonly Bindable<string> Title = new Bindable<string>();
		public readonly Bindable<string> SubTitle = new Bindable<string>();
		public readonly Bindable<Base> MapLocationBase = new Bindable<Base>();
		public readonly Bindable<Tile> MapLocationTile = new Bindable<Tile>();
		public readonly Bindable<int> MapLocationTileLevel = new Bindable<int>();
		public readonly Bindable<string> AttackerPlayerId = new Bindable<string>();
		public readonly Bindable<string> VictorId = new Bindable<string>();
		public readonly Bindable<string> DefenderPlayerId = new Bindable<string>();

		public readonly Bindable<UnityEngine.Sprite> AttackerCommander = new Bindable<Sprite>();
		public readonly Bindable<UnityEngine.Sprite> DefenderCommander = new Bindable<Sprite>();

		public readonly Bindable<bool> IsAttacker = new Bindable<bool>();
		public readonly Bindable<bool> IsDefender = new Bindable<bool>();
		public readonly Bindable<bool> IsVictorious = new Bindable<bool>();
		public readonly Bindable<bool> IsGuardianAbsent = new Bindable<bool>();
		public readonly Bindable<bool> ErrorOccurred = new Bindable<bool>();

		public readonly Bindable<int> BattleNumber = new Bindable<int>();
		public readonly Bindable<int> NumBattlesThatHappened = new Bindable<int>();

		public readonly Bindable<bool> BattleObjectiveDamaged = new Bindable<bool>();
		public readonly Bindable<int> BattleObjectiveDamageReceived = new Bindable<int>();
		public readonly Bindable<int> BattleObjectiveTotalHP = new Bindable<int>();
		public readonly Bindable<int> BattleObjectiveRemainingHP = new Bindable<int>();

		public readonly Bindable<Sprite> LocationIcon = new Bindable<Sprite>();

		public readonly Bindable<BattleLogColourTypes> TitleColour = new Bindable<BattleLogColourTypes>();
		public readonly Bindable<BattleLogColourTypes> SubTitleColour = new Bindable<BattleLogColourTypes>();

		public readonly BindableAsset<Sprite> AttackerHeroAvatar = new BindableAsset<Sprite>();
		public readonly BindableAsset<Sprite> AttackerHeroAvatarThumb = new BindableAsset<Sprite>();
		public readonly BindableAsset<Sprite> DefenderHeroAvatar = new BindableAsset<Sprite>();
		public readonly BindableAsset<Sprite> DefenderHeroAvatarThumb = new BindableAsset<Sprite>();

		/// <summary>
		/// Paging state filled by SetBattleRequest and passed to the details dialog; until that
		/// call the count and index are 0 and the callbacks null.
		/// </summary>
		private BattleLogReportView.BattleLogData battleLogData = new BattleLogData();

		/// <summary>
		/// Holds the full log once one matching the current report's id arrives or is found in the
		/// cache; cleared on disable.
		/// </summary>
		public readonly Bindable<BattleLog> BattleLog = new Bindable<BattleLog>();


		protected override void OnEnable() {
			base.OnEnable();
			// Subscribed only while enabled, so logs delivered while the view is hidden are not
			// seen here; ShowRollout checks the cache again.
			BattleLogState._onUpdateBattleLogState += OnBattleLog;
		}

		protected override void OnDisable() {
			base.OnDisable();
			BattleLogState._onUpdateBattleLogState -= OnBattleLog;
			// Clearing the item lets the next delivered log supply the report once the view is
			// enabled again, as OnBattleLog adopts a report only when Item is null.
			Item = null;
            BattleLog.Value = null;
		}

		private void OnBattleLog(BattleLog log) {
			// With no report yet, the first arriving log supplies it; otherwise the current item
			// is kept. The log itself is stored only when its id equals the report's battleLogId,
			// so logs for other reports are ignored.
			Item = Item == null ? log.Report : Item;
			if (Item != null && log.Id == (Item as BattleLogReport).battleLogId) {
				BattleLog.Value = log;
			}
		}

		private class BattleLogData {
			public int battleLogCount;
			public int logBaseIndex;
			public Action<BattleLogDisplayDialogData> getBattleLogIds;
			public Action previousPage;
			public Action nextPage;
		}

		/// <summary>
		/// Only stores the values; they are used when RequestViewDetails opens the details dialog.
		/// </summary>
		public void SetBattleRequest(
				int battleLogCount,
				Action<BattleLogDisplayDialogData> getBattleLogIds,
				Action previousPage,
				Action nextPage,
				int logBaseIndex) {
			this.battleLogData.battleLogCount = battleLogCount;
			this.battleLogData.getBattleLogIds = getBattleLogIds;
			this.battleLogData.previousPage = previousPage;
			this.battleLogData.nextPage = nextPage;
			this.battleLogData.logBaseIndex = logBaseIndex;
		}

		public override void Refresh() {
			base.Refresh();
			var report = Item as BattleLogReport;
			if (report != null) {
				IsAttacker.Value = report.IsAttackersPerspective;
				IsDefender.Value = !report.IsAttackersPerspective;

				// Victory is judged from the viewer's side: from the attacker's perspective
				// VictorId is compared with the attacker id, otherwise with the defender id.
				IsVictorious.Value = report.IsAttackersPerspective ?
					report.VictorId == report.AttackerPlayerId :
					report.VictorId == report.DefenderPlayerId;

				Labels.PopulateStrings<LabelTypes>(report.Labels);
				PopulateImages(report.Images);

				IsFromMap.Value = report.IsFromMap;
				IsFromCity.Value = report.IsFromCity;
				IsFromArena.Value = report.IsFromArena;

				IsDialog.Value = report.IsDialog;

				IsDefenderEntrenched.Value = report.IsDefenderEntrenched;
				IsDefenderSubjugated.Value = report.IsDefenderSubjugated;
				IsDefenderProtected.Value = report.IsDefenderProtected;
				IsDefenderAllied.Value = report.IsDefenderAllied;
				IsDefenderConqueror.Value = report.IsDefenderConqueror;
				IsDefenderMonstersDefeated.Value = report.IsDefenderMonstersDefeated;
				IsAttackerReignInsufficient.Value = report.IsAttackerReignInsufficient;
				IsAttackerExceedingCost.Value = report.IsAttackerExceedingCost;

				IsNonTraversableLand.Value = report.IsNonTraversableLand;
				IsLinkedLand.Value = report.IsLinkedLand;

				IsGuardianAbsent.Value = report.IsGuardianAbsent;

				// Expected and unexpected errors set the same flag.
				ErrorOccurred.Value = report.UnexpectedErrorOccurred || report.ExpectedErrorOccurred;

				BattleObjectiveTotalHP.Value = report.BattleObjectiveTotalHP;
				BattleObjectiveRemainingHP.Value = report.BattleObjectiveRemainingHP;
				BattleObjectiveDamaged.Value = report.BattleObjectiveDamaged;
				BattleObjectiveDamageReceived.Value = report.BattleObjectiveDamageReceived;

				{
					// Avatar definitions are indexed by avatar type and the image within them by
					// hero state type. Each lookup starts crc at 0, so a state with no entry
					// passes 0 to SetCRC.
					var avatarDefinition = GameDefinitions.HeroAvatars[report.AttackerHeroAvatarType];
					int crc = 0;
					avatarDefinition.Avatars.TryGetValue(report.AttackerHeroStateType, out crc);
					AttackerHeroAvatar.SetCRC(crc);
					crc = 0;
					avatarDefinition.AvatarThumbs.TryGetValue(report.AttackerHeroStateType, out crc);
					AttackerHeroAvatarThumb.SetCRC(crc);
				}

				{
					// Same lookups as above for the defender's hero.
					var avatarDefinition = GameDefinitions.HeroAvatars[report.DefenderHeroAvatarType];
					int crc = 0;
					avatarDefinition.Avatars.TryGetValue(report.DefenderHeroStateType, out crc);
					DefenderHeroAvatar.SetCRC(crc);
					crc = 0;
					avatarDefinition.AvatarThumbs.TryGetValue(report.DefenderHeroStateType, out crc);
					DefenderHeroAvatarThumb.SetCRC(crc);
				}

				if (IsFromMap.Value) {
					// N0 rounds to whole numbers with group separators; for example, x 12.4 and y
					// 305.6 give "12,306" under a culture that separates with commas.
					MapLocation.Value = string.Format("{0:N0},{1:N0}", report.MapLocation.x, report.MapLocation.y);
					MapStartLocation.Value = string.Format("{0:N0},{1:N0}", report.MapStartLocation.x, report.MapStartLocation.y);

					// The tile is built only when a TilePool exists; otherwise MapLocationTile
					// keeps its previous value.
					if (MonoSingleton<TilePool>.Instance != null) {
						var tile = new Tile( (int)report.MapLocation.x, (int)report.MapLocation.y, MapData.MainTileContainer);
						tile.Terrain = report.MapLocationTerrain;
						tile.BuildingType = report.MapLocationEntity;
                        // Raid bosses get building subtype 1; every other building gets 0.
                        if (tile.BuildingType == Entities.RaidBoss) {
                            tile.BuildingSubType = 1;
                        } else {
                            tile.BuildingSubType = 0;
                        }
						tile.BuildingLevel = report.MapLocationEntityLevel;
						MapLocationTile.Value = tile;
					}
					// With no entity at the location no Base is built, so the binding becomes
					// null.
					MapLocationBase.Value = report.MapLocationEntity != Entities.None ? new Base(GameDefinitions.Entities[report.MapLocationEntity]) : null;
				} else if (IsFromCity.Value) {
					// City reports overwrite the report's labels with the city entity's labels,
					// and that entity's Name becomes the location text.
					Labels.PopulateStrings<LabelTypes>(GameDefinitions.Entities[report.CityEntity].Labels);
					MapLocation.Value = Labels[LabelTypes.Name].Value;
				}

				AttackerPlayerId.Value = report.AttackerPlayerId;
				DefenderPlayerId.Value = report.DefenderPlayerId;
				VictorId.Value = report.VictorId;

				BattleNumber.Value = report.BattleNumber;
				NumBattlesThatHappened.Value = report.NumBattlesThatHappened;

				var sprite = BundleRegistry.LoadAsset<Sprite>(report.AttackerCommanderImage, true);
				AttackerCommander.Value = sprite;

				sprite = BundleRegistry.LoadAsset<Sprite>(report.DefenderCommanderImage, true);

				DefenderCommander.Value = sprite;

				AttackerName.Value = report.AttackerName;
				DefenderName.Value = report.DefenderName;
				AttackerAllianceName.Value = report.AttackerAllianceName;
				DefenderAllianceName.Value = report.DefenderAllianceName;
				Title.Value = report.Title;
				SubTitle.Value = report.SubTitle;
				TitleColour.Value = report.TitleColour;
				SubTitleColour.Value = report.SubTitleColour;

				// The icon is computed for every report, map or not, from the location's entity,
				// level and terrain.
				LocationIcon.Value = Tile.GetSimpleTileIcon(report.MapLocationEntity, report.MapLocationEntityLevel, report.MapLocationTerrain, 1);

				var terrainDefinition = GameDefinitions.Terrains[report.MapLocationTerrain];
				// A terrain with no definition counts as land level 0.
				int landLevel = terrainDefinition != null ? terrainDefinition.landLevel : 0;

				// An entity level above 0 wins; otherwise the terrain's land level is used, so
				// entity level 0 on land level 3 gives 3.
				MapLocationTileLevel.Value = report.MapLocationEntityLevel > 0 ? report.MapLocationEntityLevel : landLevel;
			}
		}


		#region battle log request
		/// <summary>
		/// Opens the cached log's HTML in a web view; when the log is not cached yet, nothing
		/// happens.
		/// </summary>
		public void RequestViewLog() {
			var id = (Item as BattleLogReport).battleLogId;
			BattleLog log = (BattleLog)MonoSingleton<BattleLogState>.Instance.BattleLogs[id];
			if (log != null) {
				HLPlugin.WebView.OpenWebViewWithHTML(log.HTML, log.HTMLHost, "darkempire://exit");
			}
		}

		/// <summary>
		/// Shows the cached log at once. On a miss it asks BattleLogState for the log, and the
		/// reply reaches BattleLog through OnBattleLog while the view is enabled.
		/// </summary>
		public void ShowRollout() {
			var id = (Item as BattleLogReport).battleLogId;
			this.BattleLog.Value = (BattleLog)MonoSingleton<BattleLogState>.Instance.BattleLogs[id];
			if (this.BattleLog.Value == null) {
				MonoSingleton<BattleLogState>.Instance.RequestBattleLog(id);
			}
		}

		public void SetLayoutSize(float height) {
			if (layout != null) {
				layout.preferredHeight = height;
			}
		}

		#endregion

		#region refresh button options

		/// <summary>
		/// Moves to the s_menu_battle_anamatic page with this report's log id.
		/// </summary>
		public void RequestViewAnimation() {
			var id = (Item as BattleLogReport).battleLogId;
			MenuSystem.Instance.MoveToPage(
				new GuiPageData(
					GuiPageIdentifier.s_menu_battle_anamatic,
					new BattleLogDisplayDialogParameters(id, true)
				), false, null, false);
		}

		public void RequestViewDetails() {
			var id = (Item as BattleLogReport).battleLogId;
			// Collects the report views under the same parent to find this log's position;
			// GetComponentsInChildren searches the whole subtree, skipping inactive objects by
			// default.
			var diplomacyResultList = new List<BattleLogReportView>(
					this.transform.parent.GetComponentsInChildren<BattleLogReportView>()
				);
			// Stays -1 when no view in that list holds a report with this log id.
			var currentIndex = -1;
			for (int i = 0; i < diplomacyResultList.Count; i++) {
				var report = diplomacyResultList[i].Item as BattleLogReport;
				if (report != null && id == report.battleLogId) {
					currentIndex = i;
					break;
				}
			}
			// The dialog gets this position together with the paging data stored by
			// SetBattleRequest.
			var parameters = new BattleLogDisplayDialogParameters(id, false);
			parameters.SetMultipleLogs(
					currentIndex,
					this.battleLogData.battleLogCount,
					this.battleLogData.getBattleLogIds,
					this.battleLogData.previousPage,
					this.battleLogData.nextPage
				);
			DialogSystem.Instance.ShowPage(
				new GuiPageData(GuiPageIdentifier.s_dialog_battle_report, parameters));
		}

		public void RequestGotoCoords() {
			var report = (Item as BattleLogReport);

			if (report != null) {
				// Map reports move the map view to the battle coordinates; city reports open the
				// city map on a matching tile.
				if (IsFromMap.Value) {
					Vector2 location = report.MapLocation;
					MapView.ViewCoordinates(location, true, true, false);
				} else if (IsFromCity.Value) {
					var entity = report.CityEntity;
					List<CityTile> instances = GetDependentCityTiles(entity);
					if (instances.Count > 0) {
						// The city page opens first, then the context menu for the first matching
						// tile is shown and that tile is marked selected.
						MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_city_map), false, null, true);

						var parameters = new CityBuildingInfoDialogParameters();
						parameters.m_tile = instances[0];
						OverlaySystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_overlay_city_context_menu, parameters));
						parameters.m_tile.OnSelected(true);
					} else {
						// When no tile matches, an error is logged and no page changes.
						HLOutput.LogError(string.Format("Unable to find tile for entity {0}, or any dependency of it.", report.CityEntity.ToString()));
					}
				}
			}
		}

		/// <summary>
		/// Returns the city tiles holding the entity. For a monster nest with none, it walks a
		/// chain: the second location in the entity's pre-existing entry names a next tile, and the
		/// pre-existing entry whose first location is that tile supplies the next entity to look
		/// up. When no entry starts there, the tile itself is added, which ends the loop; if the
		/// tile cannot be found, the empty list is returned.
		/// </summary>
		private List<CityTile> GetDependentCityTiles(Entities entity) {
			var instances = MonoSingleton<CityMapView>.Instance.GetInstances(entity);

			// Monster camps are a special case where we use the pre-existing list
			if (GameDefinitions.Entities[entity].IsMonsterNest) {
				// Repeats only while nothing has been found and the current entity's pre-existing
				// entry lists more than one location.
				while (instances.Count == 0 && GameDefinitions.EntityPreExisting[entity].Location.Count > 1) {
					CityTiles nextTile = GameDefinitions.EntityPreExisting[entity].Location[1];
					var nextPreEx = GameDefinitions.EntityPreExisting.FindValue(
						(def) => { return def.Location[0] == nextTile; });
					if (nextPreEx != null) {
						entity = nextPreEx.Type;
						instances = MonoSingleton<CityMapView>.Instance.GetInstances(entity);
					} else {
						var cityTile = MonoSingleton<CityMapView>.Instance.FindTile(nextTile);
						if (cityTile != null) {
							instances.Add(cityTile);
						} else {
							break;
						}
					}
				}
			}
			return instances;
		}
		#endregion
	}
}
