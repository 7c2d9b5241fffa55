/*
 * Presents one hero's status as bindable values for the UI and sends capture, sacrifice, release
 * and resurrection requests for it. Refresh copies the item and the local player's own hero info
 * into the bindables, deriving state, permissions and timers. While that data is missing, Refresh
 * clears the player id bindables and polls until the data arrives. While enabled, the view re-runs
 * Refresh every half second and whenever the dialog system closes, and shows its overlay page at
 * the end of the enabling frame. It respawns the avatar model only when the avatar id differs from
 * selectedId.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Lorsalio.UI;
using Lorsalio.Utils;
using UnityEngine;
using CoroutineUtils = Lorsalio.Utils.CoroutineUtils;
using Strings = Lorsalio.Localisation.CachedStrings;
using Lorsalio.Localisation;
using Lorsalio.UI.Binding;

namespace MileRa
{
    public class HeroView : ItemView<HeroInfo>
    {
        /// <summary>
        /// Selectable avatar definitions in ascending SortOrder, built once in Awake and searched
        /// by RefreshAvatar.
        /// </summary>
        private List<HeroAvatarDefinition> AvatarDefs;

        /// <summary>
        /// Overlay page shown while the view is enabled; a value of None turns every overlay show
        /// and hide call into a no-op.
        /// </summary>
        [HashEnum(typeof(GuiPageIdentifier))] [SerializeField] private GuiPageIdentifier overlayId;

        // The enum for the selected avatar
        private HeroAvatars selectedId = HeroAvatars.Default;
        /// <summary>
        /// Non-null only while WaitForValidData is running, so Refresh starts at most one polling
        /// loop at a time.
        /// </summary>
        private Coroutine waitForValidDataCoroutine;
        /// <summary>
        /// Handle to the half-second refresh loop started in OnEnable, kept so OnDisable can stop
        /// it.
        /// </summary>
        private Coroutine refreshCoroutine;

        public readonly Bindable<int> HeroLevel = new Bindable<int>();
        public readonly Bindable<int> NextHeroLevel = new Bindable<int>();
        public readonly Bindable<bool> IsMaxHeroLevel = new Bindable<bool>();
        public readonly Bindable<float> ProgressToNextHeroLevel = new Bindable<float>();
        public readonly Bindable<int> XPToNextHeroLevel = new Bindable<int>();

        public readonly Bindable<HeroAvatarDefinition> HeroAvatar = new Bindable<HeroAvatarDefinition>();

        public readonly Bindable<HeroStates> HeroState = new Bindable<HeroStates>();

        public readonly Bindable<bool> IsMyConqueror = new Bindable<bool>();
        public readonly Bindable<bool> IsMySubject = new Bindable<bool>();

        // PlayerIds
        public readonly Bindable<string> ConquerorId = new Bindable<string>();
        public readonly Bindable<string> SacrificerId = new Bindable<string>();
        public readonly Bindable<List<string>> SubjectIds = new Bindable<List<string>>();
        public readonly Bindable<List<string>> CaptiveIds = new Bindable<List<string>>();
        public readonly Bindable<int> CaptiveCount = new Bindable<int>();

        public readonly Bindable<DateTime> LastStateChange = new Bindable<DateTime>();
        public readonly Bindable<DateTime> SacrificeTime = new Bindable<DateTime>();
        public readonly Bindable<DateTime> ResurrectionTime = new Bindable<DateTime>();

        public readonly Bindable<bool> CanCaptureHero = new Bindable<bool>();
        public readonly Bindable<bool> CanSacrificeHero = new Bindable<bool>();
        public readonly Bindable<bool> CanShameHero = new Bindable<bool>();
        public readonly Bindable<bool> CanReleaseHero = new Bindable<bool>();

        public readonly Bindable<int> CastleLevel = new Bindable<int>();
        public readonly Bindable<int> CapturableCastleLevel = new Bindable<int>();
        public readonly Bindable<bool> HaveSufficientPrisonCapacityToCapture = new Bindable<bool>();
        public readonly Bindable<bool> CastleIsAtCapturableLevel = new Bindable<bool>();

        public readonly Bindable<StoreItems> ResurrectionItem = new Bindable<StoreItems>();
        public readonly Bindable<ResourceAmount> ResurrectionCost = new Bindable<ResourceAmount>();

        public readonly BindableAsset<Sprite> AvatarThumb = new BindableAsset<Sprite>();

        /// <summary>
        /// True once the overlay page has been shown for this enable; OnDisable only hides it in
        /// that case, and OnEnable resets it.
        /// </summary>
        private bool isInitialised;

        protected override void Awake()
        {
            base.Awake();

            // Get a sorted list of all definitions
            AvatarDefs = new List<HeroAvatarDefinition>(GameDefinitions.HeroAvatars.Values);
            // Sorting before filtering keeps the remaining selectable definitions in SortOrder.
            AvatarDefs.Sort((a, b) => a.SortOrder.CompareTo(b.SortOrder));
            AvatarDefs.RemoveAll(a => !a.CanSelect);
        }

        public override void Refresh()
        {
            base.Refresh();
            // Every read below goes through PlayerState.me.HeroInfo, so the whole block waits on
            // ValidToRefreshData. HeroState is set to InPrison when the local player's captives
            // hold this hero's player id, whatever state the item reports.
            if (ValidToRefreshData())
            {
                HeroLevel.Value = Item.HeroLevel;
                NextHeroLevel.Value = Item.NextHeroLevel;
                IsMaxHeroLevel.Value = Item.IsMaxHeroLevel;
                ProgressToNextHeroLevel.Value = Item.ProgressToNextHeroLevel();
                XPToNextHeroLevel.Value = Item.XPToNextHeroLevel();

                // State
                HeroState.Value =
                    (Item.HeroPlayer != null && PlayerState.me.HeroInfo.Captives.Contains(Item.HeroPlayer.PlayerId)) ? HeroStates.InPrison : Item.HeroState;

                //Avatar
                HeroAvatar.Value = GameDefinitions.HeroAvatars[Item.HeroAvatar];

                //IDs
                ConquerorId.Value = Item.Conqueror;
                SacrificerId.Value = Item.Sacrificer;
                SubjectIds.Value = Item.Subjects;
                CaptiveIds.Value = Item.Captives;
                // Reads Captives.Count directly, so the item's Captives list must be non-null
                // here.
                CaptiveCount.Value = Item.Captives.Count;

                //Bools of our states
                IsMyConqueror.Value = (Item.HeroPlayer != null) ? PlayerState.me.HeroInfo.Conqueror == Item.HeroPlayer.PlayerId : false;
                // Both flags stay false when the item has no HeroPlayer, since there is no id to
                // match against the local player's conqueror or subjects.
                IsMySubject.Value = (Item.HeroPlayer != null) ? PlayerState.me.HeroInfo.Subjects.Contains(Item.HeroPlayer.PlayerId) : false;

                // LastStateChange anchors both timers below; SacrificeTime adds the global
                // sacrifice duration in seconds, so 3600 after 12:00 gives 13:00.
                LastStateChange.Value = Item.LastStateChange;

                CastleLevel.Value = Item.CastleLevel;
                CapturableCastleLevel.Value = GameDefinitions.GlobalSettingAsInt(GlobalSettings.MinimumCastleCaptureLevel);
                // Example: castle level 5 against a minimum of 5 gives true; level 4 gives false.
                CastleIsAtCapturableLevel.Value = CastleLevel >= CapturableCastleLevel;

                // Strictly less than: with a capacity of 3, holding 2 captives allows one more
                // capture and holding 3 blocks it.
                HaveSufficientPrisonCapacityToCapture.Value =
                    PlayerState.me.HeroInfo.Captives.Count < GameDefinitions.GlobalSettingAsInt(GlobalSettings.PrisonCapacity);

                // Uses the item's raw HeroState, not the InPrison value shown above, together with
                // the three flags just computed.
                CanCaptureHero.Value = (Item.HeroState == HeroStates.Free && 
                    IsMySubject && CastleIsAtCapturableLevel && HaveSufficientPrisonCapacityToCapture);

                //Time and state régime
                SacrificeTime.Value = LastStateChange.Value + new TimeSpan(0, 0,
                    GameDefinitions.GlobalSettingAsInt(GlobalSettings.SacrificeCaptureDurationSeconds));

                // TimeSpan takes hours, minutes, seconds, so the level's ResurrectionTimeMinutes
                // fills the minutes slot; 30 minutes after a change at 10:00 gives 10:30. The
                // level table is indexed by the hero level stored above.
                ResurrectionTime.Value = LastStateChange.Value + new TimeSpan(0, 
                   GameDefinitions.HeroLevels[HeroLevel].ResurrectionTimeMinutes, 0);

                // Needs the hero captured, the hero among the local player's subjects, and server
                // time at or past SacrificeTime; before that moment the flag stays false even if
                // the other two hold.
                CanSacrificeHero.Value = Item.HeroState == HeroStates.Captured && 
                    IsMySubject && (ServerTime.CurrentTime >= SacrificeTime.Value);

                //If we can sacrifice, we can shame
                CanShameHero.Value = CanSacrificeHero;

                // Release depends only on subject membership, not on the hero's state.
                CanReleaseHero.Value = IsMySubject;

                //Resurrection 
                ResurrectionItem.Value = StoreItems.ResurrectHero;
                // Cost is looked up from the store definition for ResurrectHero on every refresh.
                ResurrectionCost.Value = GameDefinitions.StoreItems[ResurrectionItem.Value].Cost;

                //If we have an avatar, render it
                if (this.HeroAvatar.Value != null)
                {
                    // RefreshAvatar skips the spawn when the id matches selectedId, so the
                    // periodic refreshes do not respawn the model.
                    RefreshAvatar(HeroAvatar.Value.AvatarId, HeroState.Value);

                    // The thumbnail is chosen by the displayed state, including the InPrison
                    // value.
                    AvatarThumb.SetCRC(HeroAvatar.Value.AvatarThumbs[HeroState.Value]);
                }
            }
            else if (waitForValidDataCoroutine == null)
            {
                // Clears the player id bindables so bound UI shows no ids while the data is
                // missing.
                ConquerorId.Value = null;
                SubjectIds.Value = null;
                CaptiveIds.Value = null;
                SacrificerId.Value = null;
                // The null check on the handle stops the half-second refresh loop from stacking
                // extra polling coroutines.
                waitForValidDataCoroutine = StartCoroutine(WaitForValidData());
            }
        }

        /// <summary>
        /// Return true if we can render the data - we have to wait until we have all PlayerStates, and then a refresh
        /// This will wait for us to get all players from the server, otherwise the server view will
        /// just nullref chase for too long and break when we have an empty configuration
        /// </summary>
        private bool ValidToRefreshData()
        {
            // ValidItemSet comes from the base view; the other two checks guard every
            // PlayerState.me.HeroInfo read in Refresh.
            return (ValidItemSet && PlayerState.me != null && PlayerState.me.HeroInfo != null);
        }

        private IEnumerator WaitForValidData()
        {
            // One WaitForSeconds instance is reused for every 0.1 second poll.
            var wait = new WaitForSeconds(.1f);
            while (!ValidToRefreshData())
            {
                yield return wait;
            }
            this.Refresh();
            // Cleared after the final Refresh so a later loss of data can start a new wait.
            waitForValidDataCoroutine = null;
        }

        private void RefreshAvatar(HeroAvatars id, HeroStates state)
        {
            // Spawn the avatar at the center of the defintion
            if (AvatarDefs != null && HeroAvatarRender.Instance != null && 
                selectedId != id)
            {
                // Linear scan over the selectable definitions, with i caching the count; an id
                // with no selectable definition spawns nothing.
                for (int i = AvatarDefs.Count, j = 0; j < i; j++)
                {
                    var def = AvatarDefs[j];
                    if (def.AvatarId == id)
                    {
                        HeroAvatarRender.Instance.SpawnAvatar(def, state);
                        break;
                    }
                }
                // Recorded even when no definition matched, so the same id is not searched again
                // until selectedId is reset.
                selectedId = id;
            }
        }

        /// <summary>
        /// Sends at once with no confirmation, gated by the CanCaptureHero value from the last
        /// Refresh.
        /// </summary>
        public void CaptureHero()
        {
            //Check we can capture
            if (ValidItemSet && CanCaptureHero)
            {
                GameServer4X.Send(new Lorsalio.Server.RequestCaptureHero
                {
                    playerId = Item.HeroPlayer.PlayerId
                });
            }
        }

        /// <summary>
        /// The server request is sent only from the confirmation dialog's callback, using the
        /// item's player id at the moment of confirming.
        /// </summary>
        public void SacrificeHero()
        {
            //Check only if we can sacrifice
            if (ValidItemSet && CanSacrificeHero.Value)
            {
                //Prompt the player they are definetly sure
                var title = new OptionallyLocalisedString(Strings.HERO_CAPTIVE_SACRIFICE_PROMPT_TITLE);
                var body = new OptionallyLocalisedString(Strings.HERO_CAPTIVE_SACRIFICE_PROMPT_BODY);

                ConfirmationDialogParameters parameters = new ConfirmationDialogParameters(body, title, () =>
                {
                    GameServer4X.Send(new Lorsalio.Server.RequestSacrificeHero
                    {
                        playerId = Item.HeroPlayer.PlayerId
                    });
                });
                DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_confirmation, parameters));
            }
        }

        /// <summary>
        /// Opens the shame dialog for the hero's player; only ValidItemSet is checked here.
        /// </summary>
        public void OpenShameDialog()
        {
            if (ValidItemSet)
            {
                DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_shame_hero,
                    new ShameHeroDialogParameters(Item.HeroPlayer)));
            }
        }

        /// <summary>
        /// Same confirm-then-send pattern as SacrificeHero, gated by CanReleaseHero.
        /// </summary>
        public void ReleaseHero()
        {
            //Check only if we can release
            if (ValidItemSet && CanReleaseHero.Value)
            {
                //Prompt the player they are definetly sure
                var title = new OptionallyLocalisedString(Strings.HERO_CAPTIVE_RELEASE_PROMPT_TITLE);
                var body = new OptionallyLocalisedString(Strings.HERO_CAPTIVE_RELEASE_PROMPT_BODY);

                ConfirmationDialogParameters parameters = new ConfirmationDialogParameters(body, title, () =>
                {
                    GameServer4X.Send(new Lorsalio.Server.RequestReleaseHero
                    {
                        playerId = Item.HeroPlayer.PlayerId
                    });
                });
                DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_confirmation, parameters));
            }
        }

        /// <summary>
        /// Delegates the request to PlayerState; ResurrectionCost is not consulted here.
        /// </summary>
        public void ResurrectHero()
        {
            if (ValidItemSet)
            {
                PlayerState.Instance.RequestResurrectHero();
            }
        }

        #region Unity

        protected override void OnEnable()
        {
            base.OnEnable();
            // Reset so the end-of-frame InitialiseOverlay call shows the overlay again for this
            // enable.
            isInitialised = false;

            // Showing the overlay is deferred until the end of the current frame.
            CoroutineUtils.OnFrameEnd(() => InitialiseOverlay());

            // Refresh every half second 
            refreshCoroutine = StartCoroutine(RefreshInSeconds(.5f));

            // Reset avatar id
            selectedId = HeroAvatars.Default;

            //Listen for dialog events on which refresh here incase we should be updated with changes
            DialogSystem.Instance.OnSystemClosed += RefreshHero;
        }

        /// <summary>
        /// Undoes OnEnable: hides the overlay only if it was shown, stops the refresh loop and
        /// removes the dialog handler so re-enabling does not register it twice.
        /// </summary>
        protected override void OnDisable()
        {
            base.OnDisable();

            if (isInitialised)
            {
                // Hide screen, and the overlay is no longer initialised
                if (overlayId != GuiPageIdentifier.None)
                {
                    OverlaySystem.Instance.HidePage(overlayId);
                }
                isInitialised = false;
            }

            // Stop refresh times
            if (refreshCoroutine != null)
            {
                StopCoroutine(refreshCoroutine);
            }

            //Stop listening for dialog events
            DialogSystem.Instance.OnSystemClosed -= RefreshHero;
        }

        /// <summary>
        /// Shows the overlay at most once per enable, guarded by isInitialised.
        /// </summary>
        private void InitialiseOverlay()
        {
            if (!isInitialised)
            {
                // Show screen
                if (overlayId != GuiPageIdentifier.None)
                {
                    OverlaySystem.Instance.ShowPage(overlayId);
                }
                isInitialised = true;
            }
        }

        /// <summary>
        /// Runs each time the dialog system closes; resetting selectedId makes RefreshAvatar spawn
        /// the avatar again on the following Refresh.
        /// </summary>
        private void RefreshHero()
        {
            // Show screen
            if (overlayId != GuiPageIdentifier.None)
            {
                OverlaySystem.Instance.ShowPage(overlayId);
            }

            // Reset avatar id
            selectedId = HeroAvatars.Default;

            //Refresh data
            this.Refresh();
        }

        /// <summary>
        /// Loops until OnDisable stops it; the first Refresh happens after one interval, not
        /// immediately.
        /// </summary>
        private IEnumerator RefreshInSeconds(float seconds)
        {
            var interval = new WaitForSeconds(seconds);
            while (true)
            {
                yield return interval;
                Refresh();
            }
        }

        #endregion
    }
}
