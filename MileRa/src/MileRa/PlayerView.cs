/*
 * Mirrors one Player into bindable fields that UI elements bind to. Refresh copies identity,
 * alliance, VIP, crafting, bio, stats, resources, entrenchment and shield state, partly from the
 * player and partly from global state (PlayerState, BaseState, GameDefinitions); with no player it
 * resets only a subset of fields. When resourceRefreshDelay is positive, Start also refreshes
 * resources on a repeating timer. While enabled, the view refreshes on stats updates for its own
 * player and, if opted in, on VIP or crafting updates, and it follows language changes. The public
 * action methods open profiles, the donate dialog or the power breakdown, or move the map to the
 * player's city.
 */
using Lorsalio.Localisation;
using System;
using System.Collections;
using System.Collections.Generic;
using Lorsalio;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using Lorsalio.Utils;
using MileRa;
using UnityEngine;

namespace MileRa {
	public class PlayerView : NetworkItemView<Player> {
		/// <summary>
		/// Seconds between timed resource refreshes in Start; zero or less means Start makes no
		/// timed refreshes.
		/// </summary>
		[SerializeField] private float resourceRefreshDelay;
    
		/// <summary>
		/// Passed to Item.GetStatList on every Refresh that has a player.
		/// </summary>
		[SerializeField] private bool requestStats;
		/// <summary>
		/// When set, every Refresh that has a player calls RequestBio, whether or not the bio is
		/// already loaded.
		/// </summary>
		[SerializeField] private bool shouldRequestBio;
		[SerializeField] private bool refreshOnVipStateChange;
		[SerializeField] private bool refreshOnCraftingStateChange;

		// Player state
		public readonly Bindable<string> PlayerId = new Bindable<string>();
		public readonly Bindable<string> PlayerName = new Bindable<string>();
		public readonly Bindable<string> OriginalPlayerName = new Bindable<string>();
		public readonly Bindable<bool> HasChosenName = new Bindable<bool>();
		public readonly Bindable<bool> IsShamed = new Bindable<bool>();
		public readonly Bindable<DateTime> ShameEndTime = new Bindable<DateTime>();
		public readonly Bindable<Subjugator> Subjugator = new Bindable<Subjugator>();
		public readonly Bindable<AllianceData> Alliance = new Bindable<AllianceData>();
		public readonly Bindable<List<ResourceInventoryInfo>> Resources = new Bindable<List<ResourceInventoryInfo>>();
		public readonly DictionaryWithNew<Resources, Bindable<ResourceInventoryInfo>> ResourceDictionary = new DictionaryWithNew<Resources, Bindable<ResourceInventoryInfo>>();
		public readonly Bindable<AllianceMemberLevels> AllianceMemberLevel = new Bindable<AllianceMemberLevels>();
		public readonly Bindable<bool> IsLocalPlayer = new Bindable<bool>();
		public readonly Bindable<HeroInfo> HeroInfo = new Bindable<HeroInfo>();
		public readonly Bindable<VipState> VipState = new Bindable<VipState>();
		public readonly Bindable<CraftingState> CraftingState = new Bindable<CraftingState>();
		public readonly Bindable<bool> IsVip = new Bindable<bool>();
		public readonly Bindable<int> VipLevel = new Bindable<int>();
		public readonly Bindable<float> ManaConversionRate = new Bindable<float>();
		public readonly Bindable<int> Power = new Bindable<int>();
		public readonly Bindable<Vector2> CityLocation = new Bindable<Vector2>();
		public readonly Bindable<bool> IsSubjugated = new Bindable<bool>();
		public readonly Bindable<bool> CanInviteToMyAlliance = new Bindable<bool>();
		public readonly Bindable<bool> CanDonateTo = new Bindable<bool>();
		public readonly Bindable<int> HordeLevelCompleted = new Bindable<int>();
		public readonly Bindable<bool> IsUnderNewPlayerProtection = new Bindable<bool>();
		public readonly Bindable<bool> HasPassedAdvancedPlayerThreshold = new Bindable<bool>();
		public readonly Bindable<string> Bio = new Bindable<string>();
		public readonly Bindable<bool> HasBio = new Bindable<bool>();
		public readonly Bindable<bool> BioLoaded = new Bindable<bool>();
		public readonly Bindable<bool> IsInLocalPlayerAlliance = new Bindable<bool>();
		public readonly Bindable<bool> IsAllianceLord = new Bindable<bool>();


		public readonly Bindable<bool> IsShielded = new Bindable<bool>();
		public readonly Bindable<bool> IsShieldScheduled = new Bindable<bool>();
		public readonly Bindable<DateTime> ShieldScheduledDate = new Bindable<DateTime>();
		public readonly Bindable<DateTime> ShieldPhaseEndTime = new Bindable<DateTime>();
		public readonly Bindable<EntrenchmentPhaseTypes> ShieldPhaseType = new Bindable<EntrenchmentPhaseTypes>();
		public readonly Bindable<TimeSpan> ShieldResourceDuration = new Bindable<TimeSpan>();
		public readonly BindableAsset<Sprite> ShieldIcon = new BindableAsset<Sprite>();

		public readonly Bindable<bool> IsEntrenched = new Bindable<bool>();
		public readonly Bindable<bool> IsEntrenchmentScheduled = new Bindable<bool>();
		public readonly Bindable<bool> IsEntrenchmentScheduledToday = new Bindable<bool>();
		public readonly Bindable<DateTime> EntrenchmentScheduledDate = new Bindable<DateTime>();
		public readonly Bindable<TimeSpan> EntrenchmentScheduledTime = new Bindable<TimeSpan>();
		public readonly Bindable<DateTime> EntrenchmentPhaseEndTime = new Bindable<DateTime>();
		public readonly Bindable<EntrenchmentPhaseTypes> EntrenchmentPhaseType = new Bindable<EntrenchmentPhaseTypes>();
		public readonly Bindable<Languages> LanguageSetting = new Bindable<Languages>();

		/// <summary>
		/// The loop re-reads the delay on each pass, so setting it to zero at runtime stops the
		/// loop after the current wait. Timed passes update the ResourceDictionary entries, but
		/// they refill the Resources list only when it is empty.
		/// </summary>
		private IEnumerator Start() {
			while (resourceRefreshDelay > 0f) {
				yield return new WaitForSeconds(resourceRefreshDelay);
				RefreshResources(timedRefresh: true);
			}
		}

		public override void Refresh() {
			base.Refresh();

			Player player = Item;
			// Uses == against PlayerState.me, so an unset player is never treated as the local
			// player.
			IsLocalPlayer.Value = player != null && player == PlayerState.me;
			LanguageSetting.Value = Language.GetLanguage();

			// With no player, only the fields below are reset, and the rest keep the values from
			// the last player. IsLocalPlayer and LanguageSetting were already set above.
			if (player == null) {
				Alliance.Value = null;
				Subjugator.Value = null;
				IsSubjugated.Value = false;
				PlayerId.Value = null;
				PlayerName.Value = null;
				OriginalPlayerName.Value = null;
				IsEntrenched.Value = false;
				IsShielded.Value = false;
				HeroInfo.Value = null;
				CanInviteToMyAlliance.Value = false;
				CanDonateTo.Value = false;
				IsUnderNewPlayerProtection.Value = false;
				IsInLocalPlayerAlliance.Value = false;
				HasPassedAdvancedPlayerThreshold.Value = false;
				Bio.Value = string.Empty;
				return;
			}

			PlayerId.Value = player.PlayerId;
			PlayerName.Value = player.Name;
			OriginalPlayerName.Value = player.OriginalName;
			HasChosenName.Value = player.HasChosenName;
			// True only when the player has chosen a name and the current name differs from the
			// original. For example, chosen name true with name "A" and original "B" gives true,
			// and a name equal to the original gives false.
			IsShamed.Value = HasChosenName.Value && PlayerName.Value != OriginalPlayerName.Value;
			// Computed even when the player is not shamed. With a global duration of 3600 seconds,
			// the end time is LastShameTime plus one hour.
			ShameEndTime.Value = player.LastShameTime + TimeSpan.FromSeconds(GameDefinitions.GlobalSettingAsInt(GlobalSettings.ShameDurationSeconds));
			Subjugator.Value = player.Subjugator;
			IsSubjugated.Value = Subjugator.Value != null;
			VipState.Value = player.VipState;
			CraftingState.Value = player.CraftingState;
			IsVip.Value = player.IsVip;
			VipLevel.Value = player.VipLevel;
			HeroInfo.Value = player.HeroInfo;
			Power.Value = player.Power;
			CityLocation.Value = player.CityLocation;
			CanDonateTo.Value = PlayerState.Instance.CanDonateTo(player.PlayerId);
			HordeLevelCompleted.Value = player.HordeLevelCompleted;
			IsUnderNewPlayerProtection.Value = player.IsUnderNewPlayerProtection;
			// Compares the local BaseState city level with the global threshold, not anything from
			// the shown player, so the value is the same for every player shown.
			HasPassedAdvancedPlayerThreshold.Value = BaseState.Instance.City.UpgradeLevel >= GameDefinitions.GlobalSettingAsInt(GlobalSettings.CastleLevelForAdvanceThreshold);
			HasBio.Value = player.HasBio;
			BioLoaded.Value = player.BioLoaded;
			// Picks from three cases: has bio and loaded gives the player's text; has bio but not
			// loaded gives an empty string until it arrives; no bio gives a localized prompt, one
			// string for the local player and another for anyone else.
			Bio.Value = HasBio && BioLoaded ? player.Bio : HasBio ? string.Empty : StringTable.GetString(IsLocalPlayer ? Strings.playerbio_add : Strings.playerbio_nebio);
			if (shouldRequestBio) {
				player.RequestBio();
			}
			Alliance.Value = player.Alliance;
			IsAllianceLord.Value = player.IsAllianceLord();
			// The local player always counts as being in their own alliance. Anyone else must have
			// a non-empty alliance id equal to the local player's, so two players with no alliance
			// id do not match.
			IsInLocalPlayerAlliance.Value = IsLocalPlayer || (!string.IsNullOrEmpty(player.AllianceId) && player.AllianceId == PlayerState.me.AllianceId);
			AllianceMemberLevel.Value = AllianceData.GetAllianceMemberLevel(player.Alliance, player.PlayerId);
			CanInviteToMyAlliance.Value = AllianceState.Instance.CanInvitePlayerToAlliance(player, PlayerState.me);

			// A non-timed refresh, so the Resources list is cleared, rebuilt and marked changed.
			RefreshResources();
			
			// Level is written before the stat list, so if GetStatList also returns a Level entry,
			// that entry's value is the one left.
			Stats[MileRa.Stats.Level].Value = player.HeroInfo.HeroLevel;
			foreach (var playerStat in Item.GetStatList(requestStats)) {
				Stats[playerStat.StatType].Value = playerStat.Value;
			}

			// A global rate from ResourceDefinition, the same for every player.
			ManaConversionRate.Value = ResourceDefinition.ManaConversionRate;

			EntrenchmentScheduledDate.Value = player.GetEntrenchmentScheduledLocalTime(Player.EntrenchmentDisplayTypes.Entrenchment);
			// Keeps only the hour and minute of the scheduled local time. For example, 14:37:52
			// becomes 14:37:00.
			EntrenchmentScheduledTime.Value = new TimeSpan(EntrenchmentScheduledDate.Value.Hour, EntrenchmentScheduledDate.Value.Minute, 0);
			
			IsEntrenched.Value = player.IsEntrenched();
			IsEntrenchmentScheduled.Value = player.IsEntrenchmentScheduled(Player.EntrenchmentDisplayTypes.Entrenchment);
			// Compares only the DayOfYear of the scheduled local date and of the current server
			// time.
			IsEntrenchmentScheduledToday.Value = EntrenchmentScheduledDate.Value.DayOfYear == ServerTime.CurrentTime.DayOfYear;
			EntrenchmentPhaseType.Value = player.GetCurrentEntrenchmentPhaseType(Player.EntrenchmentDisplayTypes.Entrenchment);
			EntrenchmentPhaseEndTime.Value = player.GetCurrentEntrenchmentPhaseEndTime(Player.EntrenchmentDisplayTypes.Entrenchment);

			// The shield fields use the same Player entrenchment methods as above, with the Shield
			// display type in place of Entrenchment.
			IsShielded.Value = player.IsShielded();
			IsShieldScheduled.Value = player.IsEntrenchmentScheduled(Player.EntrenchmentDisplayTypes.Shield);
			ShieldPhaseType.Value = player.GetCurrentEntrenchmentPhaseType(Player.EntrenchmentDisplayTypes.Shield);
			ShieldResourceDuration.Value = player.GetEntrenchmentResourceDuration(Player.EntrenchmentDisplayTypes.Shield);
			ShieldScheduledDate.Value = player.GetEntrenchmentScheduledLocalTime(Player.EntrenchmentDisplayTypes.Shield);
			ShieldPhaseEndTime.Value = player.GetCurrentEntrenchmentPhaseEndTime(Player.EntrenchmentDisplayTypes.Shield);
			ShieldIcon.SetCRC(player.GetEntrenchmentResourceSpriteCRC(Player.EntrenchmentDisplayTypes.Shield));
		}

		/// <summary>
		/// ResourceDictionary is updated on every call. For the Resources list, a normal call
		/// clears it, refills it in enumerator order and signals a change, while a timed call keeps
		/// the existing entries.
		/// </summary>
		private void RefreshResources(bool timedRefresh = false) {
			if (Item == null) {
				return;
			}

			var resourceEnumerator = Item.GetResourcesEnumerator();
			while (resourceEnumerator.MoveNext()) {
				var resourceKeyValuePair = resourceEnumerator.Current;
				ResourceDictionary[resourceKeyValuePair.Key].Value = resourceKeyValuePair.Value;
			}

			if (Resources.Value == null) {
				Resources.Value = new List<ResourceInventoryInfo>();
			}

			if (!timedRefresh) {
				Resources.Value.Clear();
			}

			// On a timed call this branch runs only when the list is empty, for example right
			// after it was first created above.
			if (Resources.Value.Count == 0) {
				var listEnumerator = Item.GetResourcesEnumerator();
				while (listEnumerator.MoveNext()) {
					var resourceKeyValuePair = listEnumerator.Current;
					Resources.Value.Add(resourceKeyValuePair.Value);
				}
			}

			if (!timedRefresh) {
				// The list is changed in place, so its reference stays the same and MarkChanged is
				// what tells bound views the contents changed. Timed calls skip this signal.
				Resources.MarkChanged();
			}
		}

		/// <summary>
		/// Looks up and refreshes only when there is no current player or the id differs, so
		/// repeating the same id does nothing.
		/// </summary>
		public void SetPlayer(string playerId) {
			if (Item == null || Item.PlayerId != playerId) {
				Item = PlayerState.GetPlayer(playerId);
				Refresh();
			}
		}

		public void ViewPlayerProfile() {
			if (Item == null || string.IsNullOrEmpty(Item.PlayerId)) {
				return;
			}

			PlayerState.Instance.ShowPlayerProfile(Item.PlayerId);
		}

		public void ViewSubjugatorProfile() {
			if (Item == null || Item.Subjugator == null) {
				return;
			}

			PlayerState.Instance.ShowPlayerProfile(Item.Subjugator.Id);
		}

		public void MoveToCity() {
			if (Item == null) {
				return;
			}

			// Closes every open page before moving the map, so the city is not left hidden behind
			// dialogs.
			DialogSystem.Instance.CloseAllPages();
			MapView.ViewCoordinates(Item.CityLocation);
		}

		/// <summary>
		/// Reads the bound PlayerId, which Refresh sets to null when there is no player.
		/// </summary>
		public void ShowPowerBreakdown() {
			PlayerState.Instance.ShowPowerBreakdown(PlayerId.Value);
		}
		
		public void DonateResources() {
			// CanDonateTo is false whenever the last Refresh had no player, so passing this check
			// implies a player was set at that Refresh.
			if (!CanDonateTo.Value) {
				return;
			}
			
			PlayerDonateDialogParameters donateParams = new PlayerDonateDialogParameters(Item.PlayerId);
			DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_player_donate, donateParams));
		}

		public void OnLanguageChanged(Languages language) {
			LanguageSetting.Value = language;
		}

		/// <summary>
		/// These are static events, so each handler added here is removed in OnDisable to stop
		/// disabled views from receiving updates.
		/// </summary>
		protected override void OnEnable() {
			PlayerState._onUpdateStats += HandleStatsUpdate;
			PlayerState._onVipStateUpdated += HandleVipStateUpdate;
			PlayerState._onCraftingStateUpdated += HandleCraftingStateUpdate;
			Lorsalio.Localisation.Language.OnLanguageChanged += OnLanguageChanged;
			base.OnEnable();
		}
		
		protected override void OnDisable() {
			PlayerState._onUpdateStats -= HandleStatsUpdate;
			PlayerState._onVipStateUpdated -= HandleVipStateUpdate;
			PlayerState._onCraftingStateUpdated -= HandleCraftingStateUpdate;
			Lorsalio.Localisation.Language.OnLanguageChanged -= OnLanguageChanged;
			base.OnDisable();
		}

		/// <summary>
		/// Refreshes only for stats updates about this view's own player.
		/// </summary>
		private void HandleStatsUpdate(string playerId) {
			if (Item != null && Item.PlayerId == playerId) {
				Refresh();
			}
		}
		
		/// <summary>
		/// Runs for any VIP update when opted in, whichever player is shown, and then publishes the
		/// vipState passed with the event.
		/// </summary>
		private void HandleVipStateUpdate(VipState vipState, bool isNewLevel) {
			if (Item != null && refreshOnVipStateChange) {
				Refresh();
				// This explicit set is necessary, because the refresh will set VipState.Value to be the same thing.
				VipState.Value = null;
				VipState.Value = vipState;
			}
		}
		
		private void HandleCraftingStateUpdate(CraftingState craftingState) {
			if (Item != null && refreshOnCraftingStateChange) {
				Refresh();
				// This explicit set is necessary, because the refresh will set CraftingState.Value to be the same thing.
				CraftingState.Value = null;
				CraftingState.Value = craftingState;
			}
		}
	}
}
