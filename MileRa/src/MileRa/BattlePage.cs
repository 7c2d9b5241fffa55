/*
 * Plays back one or more battle logs as an animated scene with a scrubbable timeline. OnShow
 * collects the log ids and requests any log not yet cached. Once every id has a log,
 * OnBattleLogReceived puts them in id order and starts InitialiseTerrain, which loads the terrain
 * scene. PostTerrainInitialisation then builds grid slots per wave and turns each log entry into
 * BattleSteps on one root BattleAnimationStateMachine. After the machine's predicted duration is
 * known, queued callbacks place timeline bookmarks, which are then merged. Update advances or
 * seeks the machine each frame at timeScale (0 paused, 1 playing) times the selected speed scale,
 * and the public Bindables feed the UI.
 */
using UnityEngine;
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using Spine.Unity;
using UnityEngine.UI;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using Lorsalio.Utils;
using Lorsalio.Server;
using Lorsalio;
using Lorsalio.Localisation;
using Color = UnityEngine.Color;
using StringTable = Lorsalio.Localisation.StringTable;
using OptionallyLocalisedString = Lorsalio.Localisation.OptionallyLocalisedString;

#pragma warning disable 0649, 0414   // Ignored unassigned fields, unused fields

namespace MileRa
{
    /// <summary>
    /// Page content driven by Unity's OnEnable, Update, OnDisable and OnDestroy, plus OnShow from
    /// the page system. OnEnable must run before OnShow, because it creates the collections that
    /// OnShow and OnBattleLogReceived fill. The animation steps are all built once, before playback
    /// starts. During that build, some fields (waveIndex, CastingTeam.Value,
    /// hasTransitionedToSiege, hasAddedSiegeMarker) are read and changed by the builders, so the
    /// order in which the builders run matters.
    /// </summary>
    public class BattlePage : GuiPageContent
    {
        /// <summary>
        /// Sentinel meaning "no pending scrub". Update compares against it and resets to it after
        /// seeking. A real scrub value is multiplied by playbackDuration, so it acts as a fraction
        /// of the whole playback.
        /// </summary>
        private const float invalidTimelineInputValue = -1;
        /// <summary>
        /// AddSkillParticleSteps treats a caster or receiver effect CRC equal to this value as "no
        /// particle effect" and adds no steps.
        /// </summary>
        private const int invalidCrc = 0;
        /// <summary>
        /// Applied as a rotation about the local Y axis. It turns attacker particle roots and
        /// orientation-locked effects to face the opposite way.
        /// </summary>
        private const float particleFacingRotationDegreesX = 180f;

        [HeaderAttribute("Scene links")]
        [SerializeField]
        private GameObject animationSceneRoot = null;
        [SerializeField]
        private GameObject skillAnimationRoot = null;
        [SerializeField]
        private GameObject timelineRoot = null;
        [SerializeField]
        private GameObject playButtonsRoot = null;
        [SerializeField]
        private GameObject pauseButtonRoot = null;
        [SerializeField]
        private Camera animationCamera;
        [SerializeField]
        private GameObject roundAnimation = null;
        /// <summary>
        /// OnEnable records this animator's current state hash and stops it. InitialiseTerrain
        /// re-enables it and plays that same state once the terrain is ready.
        /// </summary>
        [SerializeField]
        private Animator transitionAnimator = null;

        [Header("Prefabs")]
        [SerializeField]
        private GameObject spineAnchorPrefab = null;
        [SerializeField]
        private GameObject statChangePrefab = null;
        [SerializeField]
        private GameObject deathParticles = null; 
        /// <summary>
        /// This and the three following icon prefabs are spawned under timelineRoot by the lambdas
        /// in timelineBookmarkGenerators, one per TimelineBookmark value.
        /// </summary>
        [SerializeField]
        private TimelineBookmarkIcon roundMarker = null;
        [SerializeField]
        private TimelineBookmarkIcon siegeMarker = null;
        [SerializeField]
        private TimelineBookmarkIcon attackerMonsterDeathBookmark = null;
        [SerializeField]
        private TimelineBookmarkIcon defenderMonsterDeathBookmark = null;
        /// <summary>
        /// Written by CreateBannerStep and the startup steps just before roundAnimation plays a
        /// banner animation, so the banner shows the text set for that phase.
        /// </summary>
        readonly public Bindable<string> BannerText = new Bindable<string>();
        readonly public Bindable<string> PlaybackButtonText = new Bindable<string>(string.Empty);
        readonly public Bindable<string> PlaybackSpeedButtonText = new Bindable<string>(string.Empty);
        readonly public Bindable<string> BattlePhaseText = new Bindable<string>(string.Empty);
        readonly public Bindable<string> SkillText = new Bindable<string>(string.Empty);
        readonly public Bindable<string> AttackerNameText = new Bindable<string>(string.Empty);
        readonly public Bindable<string> DefenderNameText = new Bindable<string>(string.Empty);
        readonly public Bindable<string> AttackerPlayerId = new Bindable<string>();
        readonly public Bindable<string> DefenderPlayerId = new Bindable<string>();
        readonly public BindableAsset<Sprite> AttackerCommanderImage = new BindableAsset<Sprite>();
        readonly public BindableAsset<Sprite> DefenderCommanderImage = new BindableAsset<Sprite>();
        readonly public Bindable<bool> ShowSkillIcon = new Bindable<bool>();
        readonly public Bindable<bool> ShowSkillLevel = new Bindable<bool>();
        readonly public BindableAsset<Sprite> AttackerAvatar = new BindableAsset<Sprite>();
        readonly public BindableAsset<Sprite> DefenderAvatar = new BindableAsset<Sprite>();
        readonly public Bindable<string> AttackerAllianceNameText = new Bindable<string>(string.Empty);
        readonly public Bindable<string> DefenderAllianceNameText = new Bindable<string>(string.Empty);
        readonly public Bindable<bool> IsAttackerPlayer = new Bindable<bool>();
        readonly public Bindable<bool> IsDefenderPlayer = new Bindable<bool>();
        readonly public Bindable<bool> IsDefenderNPC = new Bindable<bool>();
        readonly public Bindable<bool> BattleComplete = new Bindable<bool>();
        readonly public Bindable<bool> AttackerWon = new Bindable<bool>();

        /// <summary>
        /// Fraction of playback elapsed, elapsed divided by playbackDuration. Update writes it only
        /// while no scrub is pending, and wraps the write in isTimelineUpdating so
        /// OnTimelineValueChanged ignores the echo.
        /// </summary>
        readonly public Bindable<float> PlaybackProgressScale = new Bindable<float>();
        readonly public Bindable<BattleSkill> CurrentSkill = new Bindable<BattleSkill>();
        readonly public Bindable<int> SkillLevel = new Bindable<int>();
        readonly public Bindable<bool> IsArenaBattle = new Bindable<bool>(false);
        readonly public Bindable<bool> IsPlaying = new Bindable<bool>();
        /// <summary>
        /// One-based speed label: OnPlaySpeedPressed sets it to playbackSpeedScaleIndex + 1, so
        /// with three scales it shows 1, 2 or 3.
        /// </summary>
        public Bindable<int> PlaybackSpeedMultiplier = new Bindable<int>();
        /// <summary>
        /// Used both at build time and at run time. CreateBattlePhaseNotificationSteps reads and
        /// writes Value while building to decide whether a new caster banner is needed. Steps then
        /// set it again during playback.
        /// </summary>
        readonly public Bindable<BattleSquadLayout.Team> CastingTeam = new Bindable<BattleSquadLayout.Team>();
        

        /// <summary>
        /// These five maps let InitialiseTeam fill the attacker or defender bindables through one
        /// code path keyed by team. They are filled in the constructor with the readonly bindable
        /// instances.
        /// </summary>
        private Dictionary<BattleSquadLayout.Team, Bindable<bool>> playerBindings;
        private Dictionary<BattleSquadLayout.Team, Bindable<string>> playerIdBindings;
        private Dictionary<BattleSquadLayout.Team, BindableAsset<Sprite>> playerAvatarBindings;
        private Dictionary<BattleSquadLayout.Team, Bindable<string>> playerNameBindings;
        private Dictionary<BattleSquadLayout.Team, Bindable<string>> allianceNameBindings;

        /// <summary>
        /// One entry per battle log, in log order. Each maps team to grid type to slot. For later
        /// waves, the attacker entry is the same dictionary object as wave 0's, so attacker slots
        /// are shared across waves.
        /// </summary>
        private List<Dictionary<BattleSquadLayout.Team, Dictionary<SquadGridTypes, BattleGridSlot>>> waves;
        /// <summary>
        /// Factories keyed by bookmark type. The lambdas read the serialized prefab fields when
        /// invoked, not when built in the constructor, so they see the values Unity deserialised.
        /// </summary>
        private Dictionary<TimelineBookmark, Func<TimelineBookmarkIcon>> timelineBookmarkGenerators;
        /// <summary>
        /// Lower-cased enum names, for example Idle becomes "idle". They serve as Spine animation
        /// names and are compared with SkeletonAnimation.AnimationName in OnTimeScaleChanged.
        /// </summary>
        private Dictionary<SkillAnimationTypes, string> animationIds;
        /// <summary>
        /// Set by OnShow. Its order defines wave order and the order battleLogs is rebuilt into.
        /// </summary>
        private List<string> battleLogIds;
        /// <summary>
        /// Filled in arrival order by OnBattleLogReceived, then replaced by a list ordered like
        /// battleLogIds before building starts.
        /// </summary>
        private List<BattleLog> battleLogs;
        private List<TimelineBookmarkIcon> timelineBookmarks;
        /// <summary>
        /// Closures queued by AddTimelineBookmark while steps are built. They run only after
        /// CalculatePredictedDuration, because they read predicted step times and playbackDuration.
        /// </summary>
        private List<Action> postPredictionCalculationCallbacks;
        /// <summary>
        /// Normal, fast and very fast multipliers, read from global settings on each OnEnable.
        /// playbackSpeedScaleIndex selects one.
        /// </summary>
        private List<float> playbackSpeedScales;
        /// <summary>
        /// Spawned bank instances registered with AudioManager. OnDisable deregisters and destroys
        /// each one.
        /// </summary>
        private List<AudioBank> loadedAudioBanks = new List<AudioBank>();
        private BattleAnimationStateMachine rootAnimationStateMachine;
        private SiegedBuilding siegedBuilding;
        private string loadedTerrainName;
        /// <summary>
        /// Current speed multiplier. It stays 0 until OnPlaySpeedPressed first runs, so
        /// GetPlaybackTimeScale returns 0 before then even while timeScale is 1.
        /// </summary>
        private float playbackSpeedScale;
        /// <summary>
        /// Predicted total length of the root machine from PostTerrainInitialisation.
        /// GetPlaybackProgress divides by it, and scrub input multiplies by it.
        /// </summary>
        private float playbackDuration;
        /// <summary>
        /// Pending scrub value and the real time it arrived. Update waits for the navigation delay
        /// after the latest change before seeking, so a drag seeks once it settles rather than on
        /// every frame.
        /// </summary>
        private float timelineInputValue;
        private float timelineInputTime;
        /// <summary>
        /// Play state: 0 paused, 1 playing. Only TogglePlay flips it, and InitialiseTerrain forces
        /// it to 0 before its first play press.
        /// </summary>
        private float timeScale;
        private int playbackSpeedScaleIndex;
        /// <summary>
        /// Wave whose slots GetCurrentWave returns while steps are built. After the build loop it
        /// stays clamped at the last wave, which CreatePostBattleSteps relies on.
        /// </summary>
        private int waveIndex;
        /// <summary>
        /// Reset to 0 on enable. PostTerrainInitialisation calls TrimFromStart only when it is
        /// greater than zero.
        /// </summary>
        private int stepsToTrim;
        private int transitionStateHash = -1;
        /// <summary>
        /// Ensures the siege camera, team move and siege target steps are built once across all
        /// entries and waves.
        /// </summary>
        private bool hasTransitionedToSiege;
        /// <summary>
        /// Copied from the show parameters. OnClosePressed opens the first log's report dialog only
        /// when this is true and the battle is not an arena battle.
        /// </summary>
        private bool showDetailsDialogOnClose;
        private bool isTimelineUpdating;
        /// <summary>
        /// Static, so it is shared by all instances, and reset to false in OnEnable. When true,
        /// Update restarts playback from the beginning on finishing.
        /// </summary>
        private static bool isLooping = false;
        /// <summary>
        /// Lets only the first MonsterIndividualSiege or CatapultSiege entry add the siege phase
        /// text and banner.
        /// </summary>
        private bool hasAddedSiegeMarker;

        #region Colours

        /// <summary>
        /// Outcome text colours chosen at run time by AddMonsterStatusSetupSteps. Buff is for a
        /// positive stat delta, debuff for a negative one, unchanged for zero, and notification
        /// when the outcome has no stat.
        /// </summary>
        [HeaderAttribute("Colours")]
        [SerializeField]
        private Color statBuffColor = Color.green;
        [SerializeField]
        private Color statDeBuffColor = Color.red;
        [SerializeField]
        private Color statUnchangedColor = Color.gray;
        [SerializeField]
        private Color notificationColor = Color.white;

        #endregion

        #region Camera Settings

        /// <summary>
        /// Added to the camera position, to the attackers' stored positions and moves, and to the
        /// siege target's anchors when the battle moves to the siege.
        /// </summary>
        [HeaderAttribute("Camera Settings")]
        [SerializeField]
        private Vector3 siegeOffset = new Vector3(375f, 0f, 0f);
        /// <summary>
        /// Distance defenders move when a wave leaves and when the next wave's defenders are
        /// shifted in CreatePreWaveSteps.
        /// </summary>
        [SerializeField]
        private Vector3 waveOffset = new Vector3(50f, 0f, 0f);
        /// <summary>
        /// InitialiseCamera uses the 4:3 value when the camera aspect is within 0.02 of 4/3, and
        /// the 16:9 value otherwise.
        /// </summary>
        [SerializeField]
        private float cameraFoVFor4By3 = 29f;
        [SerializeField]
        private float cameraFoVFor16By9 = 22f;

        #endregion

        #region Default Names

        /// <summary>
        /// Names passed to PlayAnimatorState or PlaySpineAnimationState, so they must match states
        /// on the target animators.
        /// </summary>
        [HeaderAttribute("Default Names")]
        [SerializeField]
        private string showSkillInfoAnimationName = "battle-skill-reveal";
        [SerializeField]
        private string hideSkillInfoAnimationName = "battle-skill-reveal-reverse";
        [SerializeField]
        private string castingAnimationName = "casting";
        [SerializeField]
        private string recievingAnimationName = "receiving";
        /// <summary>
        /// Used when the battle terrain's definition is missing or yields no scene name. An empty
        /// value means no terrain scene is loaded at all.
        /// </summary>
        [SerializeField]
        private string fallbackTerrain = "battle_terrain_volcano";
        /// <summary>
        /// The CRC of these names is the fallback prefab key when a commander's or monster's own
        /// prefab cannot be loaded.
        /// </summary>
        [SerializeField]
        private string placeHolderCommanderAnimationPrefab = string.Empty;
        [SerializeField]
        private string placeHolderMonsterAnimationPrefab = string.Empty;
        /// <summary>
        /// Prefixed to the outcome text for a positive or negative stat delta. Unchanged stats get
        /// no prefix.
        /// </summary>
        [SerializeField]
        private string statBuffIndicator = "↑";
        [SerializeField]
        private string statDeBuffIndicator = "↓";
        [SerializeField]
        private string bannerTween = "banner-tween";
        [SerializeField]
        public string BannerEnd = "banner-end";
        [SerializeField]
        private string monsterDeathAnimation = "monster-death";
        [SerializeField]
        private string monsterReviveAnimation = "monster-revive";

        #endregion

        /// <summary>
        /// Measured in the timeline markers' local x units. SortTimelineBookmarks merges death
        /// markers that lie less than this distance to the right of the current lead marker.
        /// </summary>
        [SerializeField]
        [Tooltip("Merge death markers when they are closer than this value")]
        private float deathMarkerWidth = 110f;

        /// <summary>
        /// Builds the lookup maps once. They hold references to the readonly bindables and lambdas
        /// over this instance, so they stay valid across enables.
        /// </summary>
        public BattlePage()
        {
            timelineBookmarkGenerators = new Dictionary<TimelineBookmark, Func<TimelineBookmarkIcon>>()
            {
                { TimelineBookmark.AttackerMonsterDeath, () => { return attackerMonsterDeathBookmark.SpawnPrefab(timelineRoot.transform); } },
                { TimelineBookmark.DefenderMonsterDeath, () => { return defenderMonsterDeathBookmark.SpawnPrefab(timelineRoot.transform); } },
                { TimelineBookmark.NewRound, () => { return roundMarker.SpawnPrefab(timelineRoot.transform); } },
                { TimelineBookmark.Siege, () => { return siegeMarker.SpawnPrefab(timelineRoot.transform); } }
            };

            playerBindings = new Dictionary<BattleSquadLayout.Team, Bindable<bool>>()
            {
                { BattleSquadLayout.Team.Attackers, IsAttackerPlayer },
                { BattleSquadLayout.Team.Defenders, IsDefenderPlayer }
            };

            playerIdBindings = new Dictionary<BattleSquadLayout.Team, Bindable<string>>()
            {
                { BattleSquadLayout.Team.Attackers, AttackerPlayerId },
                { BattleSquadLayout.Team.Defenders, DefenderPlayerId }
            };

            playerAvatarBindings = new Dictionary<BattleSquadLayout.Team, BindableAsset<Sprite>>()
            {
                { BattleSquadLayout.Team.Attackers, AttackerAvatar },
                { BattleSquadLayout.Team.Defenders, DefenderAvatar }
            };

            playerNameBindings = new Dictionary<BattleSquadLayout.Team, Bindable<string>>()
            {
                { BattleSquadLayout.Team.Attackers, AttackerNameText },
                { BattleSquadLayout.Team.Defenders, DefenderNameText }
            };

            allianceNameBindings = new Dictionary<BattleSquadLayout.Team, Bindable<string>>()
            {
                { BattleSquadLayout.Team.Attackers, AttackerAllianceNameText },
                { BattleSquadLayout.Team.Defenders, DefenderAllianceNameText }
            };
        }

        /// <summary>
        /// Resets per-showing state and creates fresh collections before OnShow fills them. It also
        /// subscribes to log updates and records the transition state. The blocking spinner started
        /// here is ended by InitialiseTerrain once the scene has been set up.
        /// </summary>
        public void OnEnable()
        {
            stepsToTrim = 0;
            waveIndex = 0;
            isLooping = false;
            hasTransitionedToSiege = false;
            hasAddedSiegeMarker = false;
            playbackSpeedScales = new List<float>()
            {
                GameDefinitions.GlobalSettingAsFloat(GlobalSettings.AnimationPlaybackSpeedScaleNormal),
                GameDefinitions.GlobalSettingAsFloat(GlobalSettings.AnimationPlaybackSpeedScaleFast),
                GameDefinitions.GlobalSettingAsFloat(GlobalSettings.AnimationPlaybackSpeedScaleVeryFast)
            };

            // Needed so logs requested in OnShow reach OnBattleLogReceived. OnDisable removes the
            // handler.
            BattleLogState._onUpdateBattleLogState += OnBattleLogReceived;
            rootAnimationStateMachine = new BattleAnimationStateMachine();
            timelineBookmarks = new List<TimelineBookmarkIcon>();
            animationIds = new Dictionary<SkillAnimationTypes, string>();
            postPredictionCalculationCallbacks = new List<Action>();
            waves = new List<Dictionary<BattleSquadLayout.Team, Dictionary<SquadGridTypes, BattleGridSlot>>>();
            battleLogIds = new List<string>();
            battleLogs = new List<BattleLog>();

            // Caches a lower-case name for each animation type, for example Victory becomes
            // "victory", so step builders can look up Spine animation names by enum.
            SkillAnimationTypes[] animationTypes = EnumUtils.GetValues<SkillAnimationTypes>();
            for (int i = 0; i < animationTypes.Length; i++)
            {
                animationIds[animationTypes[i]] = animationTypes[i].ToString().ToLower();
            }
	        // Stores the state playing now so InitialiseTerrain can replay it after loading.
	        // StopPlayback halts the animator in the meantime.
	        transitionStateHash = transitionAnimator.GetCurrentAnimatorStateInfo(0).shortNameHash;
            transitionAnimator.StopPlayback();
            GlobalSpinner.Instance.BeginSpinnerBlocking();
        }

        /// <summary>
        /// Tears down what this showing created: it resets the state machine and destroys slot
        /// occupants, bookmark icons and audio banks. It then unhooks events and hides the terrain
        /// scene's roots. The scene stays loaded for reuse, and OnDestroy unloads it. Resetting the
        /// speed index to 0 makes the next InitialiseTerrain apply the default speed again.
        /// </summary>
        public void OnDisable()
        {
            rootAnimationStateMachine.Reset();
            foreach (var wave in waves)
            {
                // For later waves, the attacker dictionary is the same object as wave 0's, so the
                // same attacker slots are visited once per wave.
                DestroyBattleGridSlotOccupants(wave[BattleSquadLayout.Team.Attackers].Values);
                DestroyBattleGridSlotOccupants(wave[BattleSquadLayout.Team.Defenders].Values);
            }

            for(int i=0; i<timelineBookmarks.Count; i++)
            {
                GameObject.Destroy(timelineBookmarks[i].gameObject);
            }

            timelineBookmarks.Clear();

            for (int i = 0; i < loadedAudioBanks.Count; i++)
            {
                AudioManager.Instance.DeregisterBank(loadedAudioBanks[i]);
                GameObject.Destroy(loadedAudioBanks[i].gameObject);
            }

            loadedAudioBanks.Clear();
            BattleLogState._onUpdateBattleLogState -= OnBattleLogReceived;
            // Removes the resume handler in case the page is disabled while the skill info dialog
            // is open.
            DialogSystem.Instance.OnSystemClosed -= OnSkillInfoClosed;
            playbackSpeedScaleIndex = 0;
            // ToggleSceneVisible returns early for a scene that is not valid or not loaded, such
            // as when no terrain name was ever loaded.
            ToggleSceneVisible(SceneManager.GetSceneByName(loadedTerrainName), false);
        }

        public void OnDestroy()
        {
            RemoveScene(loadedTerrainName);
        }
        
        /// <summary>
        /// Unloads only a scene that is both valid and loaded, so a null or stale name does
        /// nothing.
        /// </summary>
        private void RemoveScene(string terrainSceneName)
        {
            Scene currentScene = SceneManager.GetSceneByName(terrainSceneName);
            if (currentScene.IsValid() && currentScene.isLoaded)
            {
                SceneManager.UnloadScene(terrainSceneName);
            }
        }

        /// <summary>
        /// Shows or hides a loaded scene by toggling each of its root objects, leaving the scene
        /// loaded.
        /// </summary>
        private void ToggleSceneVisible(Scene terrainScene, bool active)
        {
            if (!terrainScene.IsValid() || !terrainScene.isLoaded)
            {
                return;
            }

            GameObject[] rootObjects;
            rootObjects = terrainScene.GetRootGameObjects();
            for (int i = 0; i < rootObjects.Length; i++)
            {
                rootObjects[i].SetActive(active);
            }
        }

        /// <summary>
        /// The parameters must be BattleLogDisplayDialogParameters, or the cast throws. Cached logs
        /// are passed straight to OnBattleLogReceived, and missing ones are requested and arrive
        /// later through the event. When every log is already cached, initialisation starts within
        /// this loop, on the last id.
        /// </summary>
        public override void OnShow(GuiPageParameters parameters)
        {
            BattleLogDisplayDialogParameters dialogParameters = (BattleLogDisplayDialogParameters)parameters;
            battleLogIds = dialogParameters.logData.logIds;
            showDetailsDialogOnClose = dialogParameters.showDetailsDialogOnClose;
            for (int i = 0; i < battleLogIds.Count; i++)
            {
                // The `as` cast gives null when the cached entry is not a BattleLog, which sends
                // it down the request path.
                BattleLog battleLog = BattleLogState.Instance.BattleLogs[battleLogIds[i]] as BattleLog;
                if (battleLog == null)
                {
                    BattleLogState.Instance.RequestBattleLog(battleLogIds[i]);
                }
                else
                {
                    OnBattleLogReceived(battleLog);
                }
            }
        }

        /// <summary>
        /// Runs in one of three modes each frame. Playing advances the machine by scaled delta time
        /// and updates progress. Paused (timeScale 0) does nothing. Scrubbing, once the navigation
        /// delay has passed since the last slider change, seeks directly. For example, with a 0.3 s
        /// delay and a scrub at real time 10.0, playback keeps running without overwriting progress
        /// until 10.3, then seeks.
        /// </summary>
        public void Update()
        {
            
            bool hasInputUpdate = timelineInputValue != invalidTimelineInputValue;
            // Real time is used so the delay holds regardless of Unity's time scale and this
            // page's playback speed.
            bool isApplyingInput = hasInputUpdate && Time.realtimeSinceStartup - timelineInputTime > GameDefinitions.GlobalSettingAsFloat(GlobalSettings.AnimationTimelineNavigationDelayTime);
            float playbackTimeScale = GetPlaybackTimeScale();

            if (!isApplyingInput)
            {
                if (timeScale != 0)
                {
                    rootAnimationStateMachine.Update(Time.deltaTime * playbackTimeScale, playbackTimeScale);
                    // While a scrub is pending, progress is not written, so the slider does not
                    // jump back to the playing position under the user's drag.
                    if (!hasInputUpdate)
                    {
                        isTimelineUpdating = true;
                        PlaybackProgressScale.Value = GetPlaybackProgress(rootAnimationStateMachine.GetElapsed());
                        isTimelineUpdating = false;
                    }

                    // At the end, TogglePlay pauses. With looping on, the machine is reset and a
                    // second toggle resumes from the start.
                    if (rootAnimationStateMachine.IsFinished() && playbackTimeScale != 0) // Don't return to zero if in seek mode
                    {
                        TogglePlay();
                        if (isLooping)
                        {
                            

                            rootAnimationStateMachine.Reset();
                            TogglePlay();
                        }
                    }
                }
            }
            else
            {
                // Flushes pending events and updates idle animation speed before jumping to the
                // new position.
                OnTimeScaleChanged();
                // The slider value acts as a fraction. For example, playbackDuration 40 and value
                // 0.25 seek to 10 seconds.
                rootAnimationStateMachine.SeekTo(playbackDuration * timelineInputValue, playbackTimeScale);
                timelineInputValue = invalidTimelineInputValue;
            }
        }

        /// <summary>
        /// If the pause control is active but fully transparent, the press only toggles the play
        /// buttons' visibility and leaves playback alone. Otherwise a finished machine is rewound
        /// first, so pressing play at the end restarts, and play state is flipped.
        /// </summary>
        public void OnPlayPressed()
        {
            bool isPauseShowing = pauseButtonRoot.activeSelf && pauseButtonRoot.GetComponent<CanvasGroup>().alpha <= 0;
            if (isPauseShowing)
            {
                OnPlaybackToggle();
                return;
            }

            if (rootAnimationStateMachine.IsFinished())
            {
                rootAnimationStateMachine.Reset();
            }

            TogglePlay();
        }

        /// <summary>
        /// Adapter for UI events that pass a bool. The value is ignored.
        /// </summary>
        public void OnPlaySpeedPressedBinder(bool unused)
        {
            OnPlaySpeedPressed();
        }

        /// <summary>
        /// Cycles the speed index and wraps past the end. With three scales, index 2 becomes 3,
        /// which is greater than 2, so it returns to 0, and the multiplier label becomes index + 1.
        /// </summary>
        public void OnPlaySpeedPressed()
        {
            playbackSpeedScaleIndex++;
            if (playbackSpeedScaleIndex > playbackSpeedScales.Count - 1)
            {
                playbackSpeedScaleIndex = 0;
            }

            playbackSpeedScale = playbackSpeedScales[playbackSpeedScaleIndex];
            PlaybackSpeedMultiplier.Value = playbackSpeedScaleIndex + 1;
            OnTimeScaleChanged();
        }

        /// <summary>
        /// Ignores changes Update makes itself (isTimelineUpdating). A user change is stored with
        /// its real time and applied by Update after the navigation delay.
        /// </summary>
        public void OnTimelineValueChanged(float value)
        {
            if (!isTimelineUpdating)
            {
                timelineInputValue = value;
                timelineInputTime = Time.realtimeSinceStartup;
            }
        }

        /// <summary>
        /// Arena battles are handed back to ArenaState to end. Other battles return to the previous
        /// page and, when asked for and at least one id exists, open the report dialog for the
        /// first log id.
        /// </summary>
        public void OnClosePressed()
        {
            if (ArenaState.Instance.IsPlayingBattle(battleLogIds))
            {
                ArenaState.Instance.OnEndBattle(battleLogIds);
            }
            else
            {
                MenuSystem.Instance.MoveToPreviousPage();
                if (battleLogIds.Count > 0 && showDetailsDialogOnClose)
                {
                    DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_battle_report, new BattleLogDisplayDialogParameters(battleLogIds[0], false)));
                }
            }
        }

        /// <summary>
        /// Shows or hides the play buttons. If the pause control is active but fully faded, it is
        /// deactivated and reactivated, and the play buttons are forced visible.
        /// </summary>
        public void OnPlaybackToggle(bool unused = true)
        {
            bool showPlay = !playButtonsRoot.activeSelf;

            bool isFadingPause = pauseButtonRoot.activeSelf && pauseButtonRoot.GetComponent<CanvasGroup>().alpha == 0;
            if (isFadingPause)
            {
                pauseButtonRoot.SetActive(false);
                pauseButtonRoot.SetActive(true);
                showPlay = true;
            }
            playButtonsRoot.SetActive(showPlay);

        }

        /// <summary>
        /// Leaves playback paused while the skill info dialog is open and registers a one-shot
        /// handler to resume when the dialog system closes.
        /// </summary>
        public void OnSkillInfoPressed()
        {
            if (timeScale != 0)
            {
                TogglePlay();
            }

            DialogSystem.Instance.OnSystemClosed += OnSkillInfoClosed;
        }

        /// <summary>
        /// OnSkillInfoPressed leaves timeScale at 0, so this flip resumes playback. The handler
        /// removes itself first so it fires once per dialog.
        /// </summary>
        public void OnSkillInfoClosed()
        {

            DialogSystem.Instance.OnSystemClosed -= OnSkillInfoClosed;
            TogglePlay();
            playButtonsRoot.SetActive(false);
            pauseButtonRoot.SetActive(true);
        }

        /// <summary>
        /// Does nothing when no skill is current, which is the case after a description step clears
        /// CurrentSkill.
        /// </summary>
        public void OnSkillButtonPressed()
        {
            if(CurrentSkill.Value != null)
            {
                SkillInfoPageParameters parameters = new SkillInfoPageParameters(CurrentSkill.Value);
                DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_skill_info, parameters));
                OnSkillInfoPressed();
            }
        }

        /// <summary>
        /// Lifts each slot's particle root to half the height of its mesh bounds, so effects sit at
        /// body centre. For example, a height of 4 gives y = 2. It repeats each frame until no slot
        /// has a root at y = 0, so a slot whose bounds still have zero height keeps the loop
        /// running.
        /// </summary>
        private IEnumerator UpdateParticleHeightOffsets()
        {
            bool setupComplete;
            do
            {
                setupComplete = true;
                
                foreach (var wave in waves)
                {
                    foreach (var teamPair in wave)
                    {
                        foreach (var slot in teamPair.Value.Values)
                        {
                            if (slot.ParticleRoot.transform.localPosition.y == 0)
                            {
                                setupComplete = false;
                                Vector3 characterSize = slot.AnimationRoot.GetComponent<MeshRenderer>().bounds.size;
                                slot.ParticleRoot.transform.localPosition = new Vector3(0, characterSize.y / 2, 0);
                            }
                        }
                    }
                }

                yield return null; // Wait one frame
            }
            while (!setupComplete);
        }

        /// <summary>
        /// When paused after playback has begun, it runs a zero-length update to flush events. It
        /// then sets the current playback time scale on slots whose Spine animation is idle; other
        /// Spine animations keep their own time scale.
        /// </summary>
        private void OnTimeScaleChanged()
        {
            if (rootAnimationStateMachine != null && rootAnimationStateMachine.GetElapsed() > 0 && timeScale == 0)
            {
                rootAnimationStateMachine.Update(0, 0); // Flush any end-of-frame events or notifications
            }

            foreach (var wave in waves)
            {
                foreach (var teamPair in wave)
                {
                    foreach (var slot in teamPair.Value.Values)
                    {
                        SkeletonAnimation tmp = slot.AnimationRoot.GetComponent<SkeletonAnimation>();
                        if (tmp.AnimationName == animationIds[SkillAnimationTypes.Idle])
                        {
                            tmp.timeScale = GetPlaybackTimeScale();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Flips between paused and playing and mirrors the result to IsPlaying, which the UI binds
        /// to.
        /// </summary>
        private void TogglePlay()
        {
            timeScale = (timeScale == 0) ? 1 : 0;
            IsPlaying.Value = timeScale == 1;
            OnTimeScaleChanged();
        }

        /// <summary>
        /// Receives logs from OnShow and from the static update event, which can also carry logs
        /// this page did not ask for. Null logs, logs whose id is not in battleLogIds and logs
        /// already held are ignored. When the count reaches the number of ids, the list is rebuilt
        /// in id order. For example, with ids [A, B] and B arriving first, it holds [B, A] and
        /// becomes [A, B] before Initialise.
        /// </summary>
        private void OnBattleLogReceived(BattleLog battleLog)
        {
            bool valid = battleLog != null;
            bool isMember = valid && battleLogIds.Contains(battleLog.Id);
            bool isLogged = valid && battleLogs.Contains(battleLog);
            if (isMember && !isLogged)
            {
                battleLogs.Add(battleLog);
                if (battleLogs.Count == battleLogIds.Count)
                {
                    // Get all battle logs in the correct order.

                    List<BattleLog> orderedBattleLogs = new List<BattleLog>();
                    for (int i = 0; i < battleLogIds.Count; i++)
                    {
                        orderedBattleLogs.Add(battleLogs.Find((BattleLog log) => { return log.Id == battleLogIds[i]; }));
                    }

                    battleLogs = orderedBattleLogs;
                    Initialise(battleLogs);
                }
            }
        }

        /// <summary>
        /// Coroutine that prepares the scene and then starts playback. It picks the terrain scene
        /// from the first log's battle terrain, swaps out a different previously loaded terrain,
        /// and loads the scene additively or shows it again. After a one-second wait it finds the
        /// sieged building and builds all steps. After a second wait it ends the spinner, plays the
        /// transition, and starts playback at default speed and progress 0, paused right after.
        /// </summary>
        private IEnumerator InitialiseTerrain(List<BattleLog> battleLogs)
        {
            Terrains battleTerrainType = battleLogs[0].Report.MapLocationBattleTerrain;

            string terrainScene = null;

            TerrainDefinition terrainDef = GameDefinitions.Terrains[battleTerrainType];

            // The scene name comes from the definition's CRC through the bundle registry. When
            // there is no definition or no name, the fallback terrain is used.
            if (terrainDef != null)
            {
                var crc = terrainDef.sceneCrc;

                terrainScene = BundleRegistry.AssetName(crc);
            }

            if (string.IsNullOrEmpty(terrainScene) && !string.IsNullOrEmpty(fallbackTerrain))
            {
                terrainScene = fallbackTerrain;
            }
            
            if (!string.IsNullOrEmpty(terrainScene))
            {
                // Only a different scene is unloaded. The same scene is reused and just shown
                // again.
                if (!string.IsNullOrEmpty(loadedTerrainName) && terrainScene != loadedTerrainName)
                {
                    RemoveScene(loadedTerrainName);
                }

                Scene battleScene = SceneManager.GetSceneByName(terrainScene);
                if (!battleScene.isLoaded)
                {
                    SceneManager.LoadScene(terrainScene, LoadSceneMode.Additive);
                    // The handle is fetched again after the load call.
                    battleScene = SceneManager.GetSceneByName(terrainScene);
                }
                else
                {
                    ToggleSceneVisible(battleScene, true);
                }

                loadedTerrainName = terrainScene;
                SceneManager.SetActiveScene(battleScene);
            }

            // Small delay to wait for scene initialisation
            yield return new WaitForSeconds(1f);

            // Find siege building instance
            GameObject siegedBuildingInstance = GameObject.FindGameObjectWithTag("SiegedBuilding");
            // The sieged building is optional. AddMonsterHitAnimationStep adds destruction steps
            // only when it was found.
            if (siegedBuildingInstance != null)
            {
                siegedBuilding = siegedBuildingInstance.GetComponent<SiegedBuilding>();
            }

            // All steps, bookmarks and slots are built here, after the wait so the terrain's
            // objects exist.
            PostTerrainInitialisation();
            yield return new WaitForSeconds(1f);
            GlobalSpinner.Instance.EndSpinnerBlocking();
            transitionAnimator.enabled = true;
            transitionAnimator.Play(transitionStateHash);
            // The scale is forced to 0 so the play press below always starts playback. A
            // finished machine is also reset.
            timeScale = 0;
            OnPlayPressed();
            
            // If the index is 0, it is set to the count so that OnPlaySpeedPressed wraps to 0.
            // This applies the normal scale and multiplier 1 instead of advancing to fast. With
            // three scales, index 3 becomes 4, which wraps to 0.
            bool isDefaultStartingSpeed = playbackSpeedScaleIndex == 0;
            if(isDefaultStartingSpeed)
            {
                playbackSpeedScaleIndex = playbackSpeedScales.Count;
                OnPlaySpeedPressed();
            }

            PlaybackProgressScale.Value = 0;
            // giving enough time to play the initial animations before pausing
            TogglePlay();
        }

        /// <summary>
        /// Entry point from OnBattleLogReceived, which needs a coroutine because terrain setup
        /// waits across frames.
        /// </summary>
        private void Initialise(List<BattleLog> battleLogs)
        {
            StartCoroutine(InitialiseTerrain(battleLogs));
        }

        


        /// <summary>
        /// NPC defenders are shown by the label of the map location's terrain, not by the report's
        /// defender name. That terrain is distinct from the battle terrain used for the scene. If
        /// the terrain has no definition, the report name is kept.
        /// </summary>
        private string GetDefenderName(BattleLogReport report)
        {
            Terrains terrain = report.MapLocationTerrain;
            string battleName = report.DefenderName;
            

            if (report.IsDefenderNPC)
            {
                TerrainDefinition terrainDefinition = GameDefinitions.Terrains[terrain];
                if (terrainDefinition != null)
                {
                    battleName = new OptionallyLocalisedString(terrainDefinition.Labels[LabelTypes.Name]).ToString();
                }
            }
            return battleName;
        }

        /// <summary>
        /// Builds the whole playback. It clears slot highlights and sets player bindings from the
        /// first log. Then, per log, it creates a wave and its slots and adds pre-wave, entry and
        /// post-wave steps. Finally it adds commander reactions, trims, predicts durations, runs
        /// the bookmark callbacks, hides later-wave defenders and merges bookmarks. Steps depend on
        /// waveIndex, so the loop and the step builders must run in this order.
        /// </summary>
        private void PostTerrainInitialisation()
        {
            BattleGridSlotBindings[] bindings = animationSceneRoot.GetComponentsInChildren<BattleGridSlotBindings>();
            for (int i = 0; i < bindings.Length; i++)
            {
                bindings[i].Highlight.Value = BattleGridSlotHighlightState.Empty;
            }

            List<GameObject> particles = new List<GameObject>();

            IsArenaBattle.Value = ArenaState.Instance.IsPlayingBattle(battleLogIds);
            bool attackersWon = true;

            AttackerPlayerId.Value = battleLogs[0].Report.AttackerPlayerId;
            DefenderPlayerId.Value = battleLogs[0].Report.DefenderPlayerId;
            // Winner is taken from the first log, while attackersWon in the loop ends with the
            // last log's result.
            AttackerWon.Value = battleLogs[0].Report.VictorId == AttackerPlayerId.Value;
            // With no argument, this loads the base "AudioBankMonster" bank before the per-monster
            // banks found while slots are created.
            LoadMonsterAudioBank();
            for (int i = 0; i < battleLogs.Count; i++)
            {
                BattleLogReport report = battleLogs[i].Report;
                // Overwritten for each log, so after the loop it holds the last log's value, which
                // GetPlayerName reads during building.
                IsDefenderNPC.Value = report.IsDefenderNPC;
                Dictionary<BattleSquadLayout.Team, Dictionary<SquadGridTypes, BattleGridSlot>> wave = new Dictionary<BattleSquadLayout.Team, Dictionary<SquadGridTypes, BattleGridSlot>>();
                waves.Add(wave);
                wave.Add(BattleSquadLayout.Team.Attackers, new Dictionary<SquadGridTypes, BattleGridSlot>());
                wave.Add(BattleSquadLayout.Team.Defenders, new Dictionary<SquadGridTypes, BattleGridSlot>());
                // Defenders come from each log's own squad. InitialiseTeam skips a null defender
                // squad.
                InitialiseTeam(SquadState.Instance.Squads[battleLogs[i].DefenderSquad.SquadId], BattleSquadLayout.Team.Defenders, wave, report.DefenderPlayerId, GetDefenderName(report), report.DefenderAllianceName, report.DefenderHeroAvatarType, report.DefenderHeroStateType);
                // waveIndex equals i throughout the loop. With three logs it is 0, 1, 2, and the
                // clamp keeps it at 2 afterwards so post-battle steps use the last wave.
                bool isFirstWave = waveIndex == 0;
                bool isFinalWave = waveIndex == battleLogs.Count - 1;
                bool isMultiWave = battleLogs.Count > 1;
                if (isFirstWave)
                {
                    InitialiseTeam(SquadState.Instance.Squads[battleLogs[i].AttackerSquad.SquadId], BattleSquadLayout.Team.Attackers, wave, report.AttackerPlayerId, report.AttackerName, report.AttackerAllianceName, report.AttackerHeroAvatarType, report.AttackerHeroStateType);
                }
                else
                {
                    // Later waves reuse the first wave's attacker slots, so attackers keep their
                    // objects, positions and stats between waves.
                    wave[BattleSquadLayout.Team.Attackers] = waves[0][BattleSquadLayout.Team.Attackers];
                    Dictionary<SquadGridTypes, BattleGridSlot>.Enumerator enumerator = wave[BattleSquadLayout.Team.Defenders].GetEnumerator();
                    while (enumerator.MoveNext())
                    {
                        SquadGridTypes key = enumerator.Current.Key;
                        BattleGridSlot slot = enumerator.Current.Value;
                        // A later wave's defender at a grid type that wave 0 did not use starts
                        // with an empty highlight. Every later-wave defender object is collected
                        // so it can be hidden once building ends.
                        if (!waves[0][BattleSquadLayout.Team.Defenders].ContainsKey(key))
                        {
                            slot.Bindings.Highlight.Value = BattleGridSlotHighlightState.Empty;
                        }

                        particles.Add(slot.AnimationRoot);
                    }
                }

                CreatePreWaveSteps(rootAnimationStateMachine, isFirstWave);
                CreateWaveSteps(rootAnimationStateMachine, battleLogs[i], battleLogs[i].Log, isMultiWave);
                CreatePostWaveSteps(rootAnimationStateMachine, isFinalWave);
                // Because of the hack above where we use the sme team for one wave to the next, Clamp() this value to allow for that one battle state repickup
                waveIndex = Mathf.Clamp(waveIndex + 1, 0, battleLogs.Count - 1);

                // Overwritten per log, so commander reactions reflect the final wave's winner.
                attackersWon = report.VictorId == report.AttackerPlayerId;
            }

            CreatePostBattleSteps(rootAnimationStateMachine, attackersWon);

            if (stepsToTrim > 0)
            {
                rootAnimationStateMachine.TrimFromStart(stepsToTrim);
            }

            // Predicts from time 0. This sets the predicted start and duration on steps that the
            // bookmark callbacks read next.
            playbackDuration = rootAnimationStateMachine.CalculatePredictedDuration(0f);

            for (int i = 0; i < postPredictionCalculationCallbacks.Count; i++)
            {
                postPredictionCalculationCallbacks[i].Invoke();
            }

            // Later-wave defenders start hidden. The transitions built in CreatePreWaveSteps end
            // with SetGameObjectActiveState(true) for them.
            for (int i = 0; i < particles.Count; i++)
            {
                particles[i].SetActive(false);
            }

            SortTimelineBookmarks();
        }

        /// <summary>
        /// Merges death markers that crowd each other. It walks markers in creation order, keeping
        /// a lead death marker. A later death marker less than deathMarkerWidth to its right is
        /// folded in: same team adds to the lead's count, and the first other-team marker becomes a
        /// partner placed on the lead with both shown as a double marker, while further other-team
        /// ones add to the partner's count. Other marker types are passed over without changing the
        /// lead. Index 0 doubles as "no lead yet".
        /// </summary>
        private void SortTimelineBookmarks()
        {

            int deathMarkerLeadIndex = 0;
            int? firstMarkerIndex = null;
            List<TimelineBookmarkIcon> particlesForRemoval = new List<TimelineBookmarkIcon>();

            for (int i = 0; i < timelineBookmarks.Count; i++)
            {
                // Cater for Death markers
                if (timelineBookmarks[i].BookmarkType == TimelineBookmark.AttackerMonsterDeath || timelineBookmarks[i].BookmarkType == TimelineBookmark.DefenderMonsterDeath)
                {
                    // If we had overlapping markers before us, check if this is another
                    if (deathMarkerLeadIndex > 0)
                    {
                        // If within the tolerance on a overlapping monster
                        if ((timelineBookmarks[i].transform.localPosition.x - timelineBookmarks[deathMarkerLeadIndex].transform.localPosition.x) < deathMarkerWidth)
                        {
                            // If adjacent on a dupe either increace the lead markers display count (it's a triplet, quad or any n+2) or or remove current (its a pair and will display a count of 2)
                            if (timelineBookmarks[i].BookmarkType == timelineBookmarks[deathMarkerLeadIndex].BookmarkType) // Same team overlap
                            {
                                // Example with width 110: defender deaths at x = 100, 150 and 180.
                                // The marker at 100 leads, and both later ones are within 110 of
                                // it, so the lead's count is incremented twice and the two are
                                // removed.
                                timelineBookmarks[deathMarkerLeadIndex].IncrementMarkerCount();
                                particlesForRemoval.Add(timelineBookmarks[i]);
                                continue;
                            }
                            else // Dual team overlap
                            {
                                if (firstMarkerIndex != null) // If we have a existing first marker, continue processing
                                {
                                    timelineBookmarks[firstMarkerIndex.Value].IncrementMarkerCount();
                                    particlesForRemoval.Add(timelineBookmarks[i]);
                                    continue;
                                }
                                else // Start processing 
                                {
                                    // Remembers the partner so later other-team markers in the
                                    // same cluster add to its count instead of pairing again.
                                    // Distances are still measured from the lead.
                                    firstMarkerIndex = i;

                                    // Move 2nd timeline death marker to the lead marker and display lower div.
                                    timelineBookmarks[i].transform.localPosition = timelineBookmarks[deathMarkerLeadIndex].transform.localPosition;

                                    // Show lower portions of the markers
                                    timelineBookmarks[deathMarkerLeadIndex].SetAsDoubleMarker();
                                    timelineBookmarks[i].SetAsDoubleMarker();

                                    continue;
                                }
                            }
                        }
                    }

                    // Establish a new lead marker
                    deathMarkerLeadIndex = i;
                    // A marker outside the range becomes the new lead and clears any partner.
                    firstMarkerIndex = null;
                }
            }

            // Removal waits until after the walk so the indices used above stay valid.
            for (int i = 0; i < particlesForRemoval.Count; i++)
            {
                timelineBookmarks.Remove(particlesForRemoval[i]);
                GameObject.Destroy(particlesForRemoval[i].gameObject);
            }

            // Camera setup and particle height fixing start only after every slot exists.
            InitialiseCamera();
            StartCoroutine(UpdateParticleHeightOffsets());
        }

        /// <summary>
        /// Example: 1024×768 gives 1.333, within 0.02 of 4/3, so the 4:3 field of view is used.
        /// 1920×1080 gives 1.778, so the 16:9 one is used.
        /// </summary>
        private void InitialiseCamera()
        {
            if (Mathf.Abs(animationCamera.aspect - 4F / 3F) < 0.02f)
            {
                animationCamera.fieldOfView = cameraFoVFor4By3;
            }
            else
            {
                animationCamera.fieldOfView = cameraFoVFor16By9;
            }
        }

        /// <summary>
        /// Wraps a state in a step and links both ways via State and Parent. Every step in this
        /// page is created through here.
        /// </summary>
        private BattleStep CreateBattleStep(BattlePresentationState state)
        {
            BattleStep step = new BattleStep();
            step.State = state;
            state.Parent = step;
            return step;
        }

        /// <summary>
        /// Receiver grid types per team, as raw ints that callers cast to SquadGridTypes.
        /// </summary>
        private Dictionary<BattleSquadLayout.Team, List<int>> GetTargets(BattleAnimationSkillCast skillCast)
        {
            Dictionary<BattleSquadLayout.Team, List<int>> targets = new Dictionary<BattleSquadLayout.Team, List<int>>()
            {
                { BattleSquadLayout.Team.Attackers, skillCast.attackerReceiverSquadGridTypes },
                { BattleSquadLayout.Team.Defenders, skillCast.defenderReceiverSquadGridTypes }
            };
            
            return targets;
        }

        /// <summary>
        /// Resolves every receiver on both teams to a slot in the current wave. A grid type missing
        /// from that wave's dictionary makes the indexer throw.
        /// </summary>
        private List<BattleGridSlot> GetAllParticipantGridSlots(BattleAnimationSkillCast skillCast)
        {
            List<BattleGridSlot> slots = new List<BattleGridSlot>();

            Dictionary<BattleSquadLayout.Team, List<int>> targets = GetTargets(skillCast);
            foreach(KeyValuePair<BattleSquadLayout.Team, List<int>> target in targets)
            {
                for(int i = 0; i < target.Value.Count; i++)
                {
                    slots.Add(GetCurrentWaveBattleTeam(target.Key)[(SquadGridTypes)target.Value[i]]);
                }
            }

            return slots;
        }

        /// <summary>
        /// A participant with a non-zero attacker grid type is an attacker. Any other, including
        /// one with both fields zero, counts as a defender.
        /// </summary>
        private BattleSquadLayout.Team GetTeam(BattleAnimationParticipant participant)
        {
            return (participant.attackerSquadGridType != 0) ? BattleSquadLayout.Team.Attackers : BattleSquadLayout.Team.Defenders;
        }

        private SquadGridTypes GetSquadGridType(BattleAnimationParticipant participant)
        {
            // Reads the grid field of whichever team GetTeam chose.
            return (SquadGridTypes)((GetTeam(participant) == BattleSquadLayout.Team.Attackers) ? participant.attackerSquadGridType : participant.defenderSquadGridType);
        }

        private BattleSquadLayout.Team GetEnemyTeam(BattleAnimationSkillCast skillCast)
        {
            return (GetTeam(skillCast.caster) == BattleSquadLayout.Team.Attackers) ? BattleSquadLayout.Team.Defenders : BattleSquadLayout.Team.Attackers;
        }

        /// <summary>
        /// The move target is the last enemy receiver in the list. It returns null when no enemy is
        /// targeted, which turns off the caster's move in AddSkillCasterReactionStep.
        /// </summary>
        private BattleGridSlot GetSkillMoveDestination(BattleAnimationSkillCast skillCast)
        {
            BattleGridSlot targetSlot = null;

            BattleSquadLayout.Team enemyTeam = GetEnemyTeam(skillCast);

            List<int> right2LeftIds = GetTargets(skillCast)[enemyTeam];

            if (right2LeftIds.Count > 0)
            {
                Dictionary<SquadGridTypes, BattleGridSlot> enemies = GetCurrentWaveBattleTeam(enemyTeam);

                targetSlot = enemies[(SquadGridTypes)right2LeftIds[right2LeftIds.Count - 1]];

            }

            return targetSlot;
        }


        /// <summary>
        /// Starts from the default definition, found by the CRC of a global setting's name and
        /// built with the skill type. It then looks for a specific definition by skill type, then
        /// effect type, then the first listed sub-type present. The first match replaces the
        /// default with a copy. Key 0 means no match, so a specific entry is never taken for a key
        /// of 0.
        /// </summary>
        private BattleSkillAnimationSettingsDefinition GetSkillDefinition(BattleSkillInfo skillInfo)
        {
            int skillDefinitionCrc = CRCUtils.GenerateInt(GameDefinitions.GlobalSettingAsString(GlobalSettings.AnimationDefaultSkillSettingsSkill));
            BattleSkillAnimationSettingsDefinition skillDefinition = new BattleSkillAnimationSettingsDefinition(GameDefinitions.BattleSkillAnimationSettingsDefinitions[skillDefinitionCrc], skillInfo.type);

            int skillDefinitionKey = 0;
            if (GameDefinitions.BattleSkillAnimationSettingsDefinitions.ContainsKey(skillInfo.type))
            {
                skillDefinitionKey = skillInfo.type;
            }
            else if (GameDefinitions.BattleSkillAnimationSettingsDefinitions.ContainsKey(skillInfo.effectType))
            {
                skillDefinitionKey = skillInfo.effectType;
            }
            else if (skillInfo.subType.Count > 0)
            {
                for (int i = 0; i < skillInfo.subType.Count; i++)
                {
                    if (GameDefinitions.BattleSkillAnimationSettingsDefinitions.ContainsKey(skillInfo.subType[i]))
                    {
                        skillDefinitionKey = skillInfo.subType[i];
                        break;
                    }
                }
            }

            if (skillDefinitionKey != 0)
            {
                skillDefinition = new BattleSkillAnimationSettingsDefinition(GameDefinitions.BattleSkillAnimationSettingsDefinitions[skillDefinitionKey]);
            }

            return skillDefinition;
        }

        /// <summary>
        /// Positive for a gain and negative for a loss. For example, before 120 and after 90 give
        /// −30.
        /// </summary>
        private float GetStatChangeDelta(BattleAnimationSkillCastOutcome outcome)
        {
            return outcome.stat.after - outcome.stat.before;
        }

        private Stats GetStatType(BattleAnimationSkillCastOutcome outcome)
        {
            return (Stats)outcome.stat.type;
        }

        private float GetStatValue(BattleAnimationSkillCastOutcome outcome)
        {
            return outcome.stat.after;
        }

        /// <summary>
        /// Creates the step that, when run, attaches the child machine under the parent. The step
        /// is recorded on the child as its Spawner.
        /// </summary>
        private BattleStep CreateAddBattleStateMachineStep(BattleAnimationStateMachine parent, BattleAnimationStateMachine stateMachine)
        {
            BattleStep step = CreateBattleStep(new AddBattleStateMachine(parent, stateMachine));
            stateMachine.Spawner = step;
            return step;
        }

        /// <summary>
        /// Returns a detached machine for the skill banner, which callers attach. It sets the icon,
        /// level and skill, then the text, plays the reveal, waits and plays the hide. The text is
        /// the entity label if the skill type is an entity, else the entry's animation message if
        /// not empty, else the enum name of the skill type. Special animations wait the longer
        /// special pre-cast delay.
        /// </summary>
        private BattleAnimationStateMachine AddSkillDescriptionSteps(BattleAnimationStateMachine parent, BattleAnimationSkillCast skillCast, BattleLogEntry logEntry)
        {
            BattleAnimationStateMachine skillDescriptionSteps = new BattleAnimationStateMachine();
            // Enum.GetName returns null when the value names no BattleSkills member. One of the
            // later branches may replace it.
            string defaultCastingString = Enum.GetName(typeof(BattleSkills), skillCast.skillInfo.type);
            Entities entityType = (Entities)skillCast.skillInfo.type;
            bool isBuff = GameDefinitions.Entities.ContainsKey(entityType);

            BattleSkillAnimationSettingsDefinition skillDefinition = GetSkillDefinition(skillCast.skillInfo);

            float displayDuration = GameDefinitions.GlobalSettingAsFloat(GlobalSettings.AnimationPreSkillCastDelay);
            if (skillDefinition.Animation == SkillAnimationTypes.Special)
            {
                displayDuration = GameDefinitions.GlobalSettingAsFloat(GlobalSettings.AnimationPreSpecialSkillCastDelay);
            }

            if (isBuff)
            {
                Strings buffString = GameDefinitions.Entities[entityType].Labels[LabelTypes.Name];
                defaultCastingString = new OptionallyLocalisedString(buffString).ToString();
            }
            else if (!string.IsNullOrEmpty(logEntry.animationMessage.ToString()))
            {
                defaultCastingString = logEntry.animationMessage.ToString();
            }

            // For skill types in this list, the icon and level are hidden and CurrentSkill is
            // cleared, which also disables the skill info button.
            List<int> hideSkillIconForTypes = new List<int>() { -1731049444, 1955833667, -817556003 };
            if (hideSkillIconForTypes.Contains(skillCast.skillInfo.type))
            {
                skillDescriptionSteps.BattleSteps.Add(CreateBattleStep(new SetBindableValueState<bool>(ShowSkillIcon, false)));
                skillDescriptionSteps.BattleSteps.Add(CreateBattleStep(new SetBindableValueState<bool>(ShowSkillLevel, false)));
                skillDescriptionSteps.BattleSteps.Add(CreateBattleStep(new SetBindableValueState<BattleSkill>(CurrentSkill, (BattleSkill)null)));
            }
            else
            {
                if (isBuff)
                {
                    // For entity skills, a BattleSkill is built from the entity type and the
                    // cast's level so the skill info dialog can open on it.
                    BattleSkill skill = new BattleSkill(entityType, skillCast.skillInfo.level, 0, 0, true);

                    skillDescriptionSteps.BattleSteps.Add(CreateBattleStep(new SetBindableValueState<BattleSkill>(CurrentSkill, skill)));
                    skillDescriptionSteps.BattleSteps.Add(CreateBattleStep(new SetBindableValueState<int>(SkillLevel, skillCast.skillInfo.level)));
                }

                skillDescriptionSteps.BattleSteps.Add(CreateBattleStep(new SetBindableValueState<bool>(ShowSkillIcon, isBuff)));
                skillDescriptionSteps.BattleSteps.Add(CreateBattleStep(new SetBindableValueState<bool>(ShowSkillLevel, isBuff)));
            }


            skillDescriptionSteps.BattleSteps.Add(CreateBattleStep(new SetBindableValueState<string>(SkillText, defaultCastingString)));
            skillDescriptionSteps.BattleSteps.Add(CreateBattleStep(new PlayAnimatorState(skillAnimationRoot, showSkillInfoAnimationName)));
            skillDescriptionSteps.BattleSteps.Add(CreateBattleStep(new WaitForTimeState(displayDuration)));
            skillDescriptionSteps.BattleSteps.Add(CreateBattleStep(new PlayAnimatorState(skillAnimationRoot, hideSkillInfoAnimationName)));

            return skillDescriptionSteps;
        }

        /// <summary>
        /// Builds the caster's child machine. It starts the description machine alongside, plays
        /// the caster's Spine animation for the skill definition, then waits for the description.
        /// The machine is attached to the parent and returned so the caller can wait for it. A null
        /// description just leaves out the start and the wait.
        /// </summary>
        private BattleAnimationStateMachine AddSkillCasterAnimationSteps(BattleAnimationStateMachine parent, BattleAnimationSkillCast skillCast, BattleLogEntry logEntry, BattleAnimationStateMachine skillDescriptionStateMachine)
        {
            BattleAnimationStateMachine skillCasterSteps = new BattleAnimationStateMachine();

            BattleSquadLayout.Team team = GetTeam(skillCast.caster);
            SquadGridTypes squadGridType = GetSquadGridType(skillCast.caster);
            BattleSkillAnimationSettingsDefinition skillDefinition = GetSkillDefinition(skillCast.skillInfo);
            BattleGridSlot source = GetCurrentWaveBattleTeam(team)[squadGridType];

            if (skillDescriptionStateMachine != null)
            {
                skillCasterSteps.BattleSteps.Add(CreateAddBattleStateMachineStep(skillCasterSteps, skillDescriptionStateMachine));
            }
            skillCasterSteps.BattleSteps.Add(CreateBattleStep(new PlaySpineAnimationState(source.AnimationRoot, animationIds[skillDefinition.Animation])));

            if (skillDescriptionStateMachine != null)
            {
                skillCasterSteps.BattleSteps.Add(CreateBattleStep(new WaitForBattleStateMachine(skillDescriptionStateMachine)));
            }

            parent.BattleSteps.Add(CreateAddBattleStateMachineStep(parent, skillCasterSteps));
            return skillCasterSteps;
        }

        /// <summary>
        /// Returns the first transform, searching the marker itself and its descendants, whose name
        /// contains the text, or null if none does.
        /// </summary>
        private Transform GetBattleTransform(GameObject battleMarker, string name)
        {
            Transform castingMarker = null;
            Transform[] transforms = battleMarker.GetComponentsInChildren<Transform>();
            for (int i = 0; i < transforms.Length; i++)
            {
                if (transforms[i].name.Contains(name))
                {
                    castingMarker = transforms[i];
                    break;
                }
            }

            return castingMarker;
        }

        /// <summary>
        /// Depends on waveIndex, so callers resolve slots of whatever wave is being built at that
        /// moment.
        /// </summary>
        private Dictionary<BattleSquadLayout.Team, Dictionary<SquadGridTypes, BattleGridSlot>> GetCurrentWave()
        {
            return waves[waveIndex];
        }
        
        private Dictionary<SquadGridTypes, BattleGridSlot> GetCurrentWaveBattleTeam(BattleSquadLayout.Team team)
        {
            return GetCurrentWave()[team];
        }

        /// <summary>
        /// The anchor is found by a substring of the anchor prefab's name, so instance names that
        /// extend the prefab name still match.
        /// </summary>
        private Transform GetAnchorTransform(GameObject battleMarker)
        {
            return GetBattleTransform(battleMarker, spineAnchorPrefab.name);
        }

        /// <summary>
        /// Returns the first layout under the animation scene for the team, or null when there is
        /// none.
        /// </summary>
        private BattleSquadLayout GetLayout(BattleSquadLayout.Team team)
        {
            BattleSquadLayout teamLayout = null;
            BattleSquadLayout[] allLayouts = animationSceneRoot.GetComponentsInChildren<BattleSquadLayout>();
            for (int i = 0; i < allLayouts.Length; i++)
            {
                if (allLayouts[i].SquadTeam == team)
                {
                    teamLayout = allLayouts[i];
                    break;
                }
            }
            return teamLayout;
        }

        /// <summary>
        /// Adds a particle burst for the caster or a receiver, or returns null when the
        /// definition's CRC is the invalid value. The effect is created once per slot per CRC and
        /// cached in the slot, so later casts emit the same instance. Orientation-locked effects
        /// are turned 180° about Y. Otherwise, on a slot facing right (positive x scale), each
        /// child emitter's local z is negated. The attach step is added to stepsToAdd, which may
        /// differ from parent.BattleSteps.
        /// </summary>
        private BattleAnimationStateMachine AddSkillParticleSteps(BattleAnimationStateMachine parent, List<BattleStep> stepsToAdd, BattleSkillAnimationSettingsDefinition skillDefinition, BattleGridSlot target, bool isCaster)
        {
            BattleAnimationStateMachine stateMachine = null;

            int effectCrc = isCaster ? skillDefinition.CasterParticleEffectCrc : skillDefinition.ReceiverParticleEffectCrc;
            
            if (effectCrc != invalidCrc)
            {
                stateMachine = new BattleAnimationStateMachine();
                ParticleSystem particleEffectInstance = null;
                if (!target.ParticleSystems.TryGetValue(effectCrc, out particleEffectInstance))
                {
                    GameObject particleEffectPrefab = UnityEngine.Object.Instantiate(BundleRegistry.LoadAsset<GameObject>(effectCrc, false));
                    particleEffectPrefab.transform.SetParent(target.ParticleRoot.transform, false);
                    if(skillDefinition.IsOrientationLocked)
                    {
                        particleEffectPrefab.transform.Rotate(new Vector3(0f, particleFacingRotationDegreesX, 0f), Space.Self);
                    }
                    else
                    {
                        bool isUnitFacingRight = target.AnimationRoot.transform.localScale.x > 0;
                        if(isUnitFacingRight)
                        {
                            ParticleSystem[] particles = particleEffectPrefab.GetComponentsInChildren<ParticleSystem>();
                            for(int i =0; i < particles.Length; i++)
                            {
                                var currentPosition = particles[i].transform.localPosition;
                                currentPosition.z *= -1;
                                particles[i].transform.localPosition = currentPosition;
                            }
                        }
                    }


                    // The prefab's root must carry a ParticleSystem, since that component is what
                    // gets cached and emitted.
                    particleEffectInstance = particleEffectPrefab.GetComponent<ParticleSystem>();
                    target.ParticleSystems.Add(effectCrc, particleEffectInstance);
                }
                stateMachine.BattleSteps.Add(CreateBattleStep(new EmitParticleState(particleEffectInstance)));
                stepsToAdd.Add(CreateAddBattleStateMachineStep(parent, stateMachine));
            }
            return stateMachine;
        }

        /// <summary>
        /// Spawns a new death particle instance for each call under the slot's particle root. Any
        /// enabled shape module is pointed at the monster's mesh renderer so particles emit from
        /// the monster's shape. It returns an emit step.
        /// </summary>
        private BattleStep AddMonsterDeathParticles(BattleGridSlot gridSlot)
        {
            GameObject deathParticlesInstance = deathParticles.SpawnPrefab(gridSlot.ParticleRoot.transform);
            ParticleSystem[] particles = deathParticlesInstance.GetComponentsInChildren<ParticleSystem>();
            for(int i =0; i < particles.Length; i++)
            {
                var shapeModule = particles[i].shape;
                if (shapeModule.enabled)
                {
                    shapeModule.meshRenderer = gridSlot.AnimationRoot.GetComponentInChildren<MeshRenderer>();
                }
            }

            ParticleSystem runtimeRef = deathParticlesInstance.GetComponent<ParticleSystem>();

            // Keyed by the CRC of the instance name. A later death-particle instance with the
            // same name on one slot replaces the earlier entry.
            gridSlot.ParticleSystems[CRCUtils.GenerateInt(runtimeRef.name)] = runtimeRef;

            return CreateBattleStep(new EmitParticleState(runtimeRef));
        }

        /// <summary>
        /// Builds a hit reaction when caster actions are shown (actionsHidden holds
        /// !hideCasterActions), TroopCount dropped, and the receiver is not the caster. A drop to a
        /// non-zero count plays the Spine hit, for example 50 to 20. A drop to 0 plays the Animator
        /// death state and death particles. Otherwise, a siege stat reaching 0 with a sieged
        /// building present hides the undamaged model, shows and emits the effect, and shows the
        /// destroyed model. It returns the machine it attached, or null.
        /// </summary>
        private BattleAnimationStateMachine AddMonsterHitAnimationStep(BattleSquadLayout.Team receiverTeam, SquadGridTypes receiverSquadGridType, BattleGridSlot gridSlot, BattleAnimationSkillCast skillCast, BattleAnimationSkillCastOutcome outcome, List<BattleStep> stepsToAddTo, BattleAnimationStateMachine parent)
        {
            BattleSquadLayout.Team team = GetTeam(skillCast.caster);
            SquadGridTypes squadGridType = GetSquadGridType(skillCast.caster);
            bool actionsHidden = !skillCast.hideCasterActions;
            bool isKillingBlow = outcome.stat != null && GetStatType(outcome) == Stats.TroopCount && outcome.stat.before > outcome.stat.after;
            bool isCaster = (team == receiverTeam && receiverSquadGridType == squadGridType);
            bool showHittingAnimation = actionsHidden && isKillingBlow && !isCaster;
            if (showHittingAnimation)
            {
                BattleAnimationStateMachine hitSteps = new BattleAnimationStateMachine();

                bool isDeathBlow = GetStatValue(outcome) == 0;
                string tmp = animationIds[SkillAnimationTypes.Hit];
                if (!isDeathBlow)
                {
                    hitSteps.BattleSteps.Add(CreateBattleStep(new PlaySpineAnimationState(gridSlot.AnimationRoot, tmp, true, false)));
                }
                else
                {
                    if (gridSlot.AnimationRoot.GetComponent<Animator>() != null)
                    {
                        BattleAnimationStateMachine deathAnimation = new BattleAnimationStateMachine();
                        deathAnimation.BattleSteps.Add(CreateBattleStep(new PlayAnimatorState(gridSlot.AnimationRoot, monsterDeathAnimation)));
                        hitSteps.BattleSteps.Add(CreateAddBattleStateMachineStep(hitSteps, deathAnimation));
                    }
                    else
                    {
                        // The death particles below are still added, so a missing Animator only
                        // loses the death state.
                        HLOutput.LogError(string.Format("{0} is missing an animator.", gridSlot.AnimationRoot.name));
                    }
                    BattleAnimationStateMachine deathParticles = new BattleAnimationStateMachine();
                    deathParticles.BattleSteps.Add(AddMonsterDeathParticles(gridSlot));
                    hitSteps.BattleSteps.Add(CreateAddBattleStateMachineStep(hitSteps, deathParticles));
                }

                stepsToAddTo.Add(CreateAddBattleStateMachineStep(parent, hitSteps));

                return hitSteps;
            }
            else if(outcome.stat != null)
            {
                if(GetStatType(outcome) == Stats.Siege || GetStatType(outcome) == Stats.SiegeDamage || GetStatType(outcome) == Stats.InitialSiege)
                {
                    float newSiegeValue = GetStatValue(outcome);

                    if(newSiegeValue == 0 && siegedBuilding != null)
                    {
                        var siegeDestructionSteps = new BattleAnimationStateMachine();
                        siegeDestructionSteps.BattleSteps.Add(CreateBattleStep(new SetGameObjectActiveState(siegedBuilding.undamagedInstance, false)));
                        var siegeEffectStep = new BattleAnimationStateMachine();
                        siegeEffectStep.BattleSteps.Add(CreateBattleStep(new SetGameObjectActiveState(siegedBuilding.effect.gameObject, true)));
                        siegeEffectStep.BattleSteps.Add(CreateBattleStep(new EmitParticleState(siegedBuilding.effect)));
                        siegeDestructionSteps.BattleSteps.Add(CreateAddBattleStateMachineStep(siegeDestructionSteps, siegeEffectStep));
                        siegeDestructionSteps.BattleSteps.Add(CreateBattleStep(new SetGameObjectActiveState(siegedBuilding.destroyedInstance, true)));
                        stepsToAddTo.Add(CreateAddBattleStateMachineStep(parent, siegeDestructionSteps));
                        return siegeDestructionSteps;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Each reverted step gets a negation step appended afterwards, so text, colour and travel
        /// set for an outcome are undone once the outcome finishes.
        /// </summary>
        private void AddMonsterStatusCleanupSteps(List<BattleStep> stepsToRevert, List<BattleStep> stepsToAddTo)
        {
            for(int i =0; i < stepsToRevert.Count; i++)
            {
                stepsToAddTo.Add(CreateBattleStep(new NegateBattleStepState(stepsToRevert[i])));
            }
        }

        /// <summary>
        /// Adds a wait of the outcome skill's impact delay, then colour and text steps. Their
        /// lambdas run when the step executes. The text is indicator + first three letters of the
        /// upper-cased stat name + " " + absolute delta. A stat named Speed rising from 10 to 15
        /// gives "↑SPE 5". TroopCount and Siege get no name part. Outcomes without a stat show
        /// their localised message. All three steps are recorded for reverting.
        /// </summary>
        private void AddMonsterStatusSetupSteps(BattleGridSlot gridSlot, BattleAnimationSkillCastOutcome outcome, List<BattleStep> stepsToAddTo, List<BattleStep> stepsRequiringRevert)
        {
            List<BattleStep> steps = new List<BattleStep>();

            bool isStatChange = (outcome.stat != null);

            steps.Add(CreateBattleStep(new WaitForTimeState(GetSkillDefinition(outcome.skillInfo).ImpactDelay)));
            steps.Add(CreateBattleStep(new SetBindableValueState<Color>(gridSlot.OccupantBindings.SkillOutcomeColor, () =>
            {
                Color displayColor = notificationColor;
                if (isStatChange)
                {
                    float delta = GetStatChangeDelta(outcome);
                    displayColor = delta > 0 ? statBuffColor : delta < 0 ? statDeBuffColor : statUnchangedColor;
                }

                return displayColor;
            })));

            steps.Add(CreateBattleStep(new SetBindableValueState<string>(gridSlot.OccupantBindings.SkillOutcomeText, () =>
            {
                string displayText = string.Empty;
                if (isStatChange)
                {
                    string type = string.Empty;
                    if (GetStatType(outcome) != Stats.TroopCount && GetStatType(outcome) != Stats.Siege)
                    {
                        type = GetStatType(outcome).ToString().ToUpper();
                        if(type.Length >= 3)
                        {
                            type = type.Substring(0, 3);
                        }
                    }

                    float delta = GetStatChangeDelta(outcome);
                    string indicator = delta > 0 ? statBuffIndicator : delta < 0 ? statDeBuffIndicator : string.Empty;

                    string number = " " + Mathf.Abs(delta);

                    displayText = indicator + type + number;
                }
                else if (outcome.message != null)
                {
                    string message = (new OptionallyLocalisedString(outcome.message)).ToString();
                    if (message != null)
                    {
                        displayText = message;
                    }
                }

                return displayText;
            })));

            stepsRequiringRevert.AddRange(new List<BattleStep>(steps));
            stepsToAddTo.AddRange(steps);

        }

        /// <summary>
        /// Handles three cases: an effect was added or removed, a stat changed, or neither. Effects
        /// change the slot's effect counter by +1 or −1 at run time and switch the effects display
        /// on while any counter is above 0. The display wait is added only when the layout has an
        /// icon for that effect. A stat change floats the indicator along BuffRoot's up vector by
        /// the travel distance, up for a gain and down for a loss, marks that move for reverting,
        /// then sets the stat to its after value. Neither case only waits.
        /// </summary>
        private void AddMonsterStatusAnimationSteps(BattleAnimationStateMachine parent, BattleGridSlot gridSlot, BattleAnimationSkillCastOutcome outcome, List<BattleStep> stepsToAddTo, List<BattleStep> stepsRequiringRevert)
        {
            BattleAnimationEffect effect = outcome.effectAdded != null ? outcome.effectAdded : outcome.effectRemoved;

            if (effect != null) // Setup steps for effects
            {
                int effectDelta = outcome.effectAdded != null ? 1 : -1;
                Func<int> getEffectValue = () =>
                {
                    // Read when the step runs, so stacked outcomes build on each other. For
                    // example, a counter at 1 with an effect added becomes 2.
                    return gridSlot.OccupantBindings.SkillOutcomeEffects[(SkillEffectTypes)effect.type].Value + effectDelta;
                };

                Func<int> getCurrentCount = () =>
                {
                    return gridSlot.OccupantBindings.SkillOutcomeEffects[(SkillEffectTypes)effect.type].Value;
                };

                Func<bool> displayEffects = () =>
                {
                    bool display = false;
                    foreach (int value in gridSlot.OccupantBindings.SkillOutcomeEffects.Values)
                    {
                        display = value > 0;
                        if (display)
                        {
                            break;
                        }
                    }
                    return display;
                };

                var effectType = (SkillEffectTypes)effect.type;
                var skillEffects = gridSlot.OccupantBindings.EffectsRoot.GetComponent<BattleSkillEffectLayout>();
                if (skillEffects.SkillEffectLayout.ContainsKey(effectType))
                {
                    stepsToAddTo.Add(CreateBattleStep(new WaitForTimeState(GameDefinitions.GlobalSettingAsFloat(GlobalSettings.AnimationBuffDisplayDurationSeconds))));
                }
                else
                {
                    Debug.LogWarningFormat("No icon exists for skill effect type {0}", effectType.ToString());
                }

                stepsToAddTo.Add(CreateBattleStep(new SetBindableValueState<int>(gridSlot.OccupantBindings.SkillOutcomeEffects[effectType], getEffectValue, getCurrentCount)));
                stepsToAddTo.Add(CreateBattleStep(new SetBindableValueState<bool>(gridSlot.OccupantBindings.SkillOutcomeEffectsActive, displayEffects)));

            }
            else if(outcome.stat != null)
            {
                // The start position is captured while building, so reverting and replays return
                // the indicator to the same spot.
                Vector3 statusMessageInitialPosition = gridSlot.OccupantBindings.BuffRoot.transform.localPosition;
                Func<Vector3> getTargetPosition = new Func<Vector3>(() =>
                {
                    Vector3 directionalUnit = new Vector3();
                    float statDelta = GetStatChangeDelta(outcome);
                    if (statDelta != 0)
                    {
                        directionalUnit = gridSlot.OccupantBindings.BuffRoot.transform.up * (statDelta > 0 ? 1 : -1);
                    }
                    return statusMessageInitialPosition + directionalUnit * GameDefinitions.GlobalSettingAsFloat(GlobalSettings.AnimationStatIndicatorTravelDistance);
                });
                BattleStep buffDestroyStep = CreateBattleStep(new MoveTargetToPositionState(statusMessageInitialPosition, getTargetPosition, gridSlot.OccupantBindings.BuffRoot.transform, GameDefinitions.GlobalSettingAsFloat(GlobalSettings.AnimationBuffDisplayDurationSeconds), false));
                stepsToAddTo.Add(buffDestroyStep);
                stepsRequiringRevert.Add(buffDestroyStep);

                stepsToAddTo.Add(CreateBattleStep(new SetBindableValueState<float>(gridSlot.OccupantBindings.Stats[GetStatType(outcome)], GetStatValue(outcome))));
            }
            else
            {
                stepsToAddTo.Add(CreateBattleStep(new WaitForTimeState(GameDefinitions.GlobalSettingAsFloat(GlobalSettings.AnimationBuffDisplayDurationSeconds))));
            }
        }


        /// <summary>
        /// Spawns the marker now but positions it later, after durations are predicted. A siege
        /// marker is set up with the full timeline width and the siege damage summed over all logs.
        /// Others go at the progress fraction where previousStep ends. For example, a start of 12
        /// plus a duration of 3 in a 60-second playback on a 600-wide timeline gives 150.
        /// </summary>
        private void AddTimelineBookmark(TimelineBookmark bookmark, BattleStep previousStep)
        {
            

            TimelineBookmarkIcon marker = timelineBookmarkGenerators[bookmark]();

            timelineBookmarks.Add(marker);

            postPredictionCalculationCallbacks.Add(() =>
            {
                float timelineWidth = (timelineRoot.transform as RectTransform).rect.width;

                if(marker.BookmarkType == TimelineBookmark.Siege)
                {
                    float totalSiegeDamageDone = 0;
                    for(int i =0; i < battleLogs.Count; i++)
                    {
                        if(battleLogs[i].Stats.ContainsKey(Stats.SiegeDamage))
                        {
                            totalSiegeDamageDone += battleLogs[i].Stats[Stats.SiegeDamage];
                        }
                    }
                    marker.SetUp(timelineWidth, totalSiegeDamageDone.ToString());

                }
                else
                {
                    marker.SetUp(GetPlaybackProgress(previousStep.PredictedAbsoluteStartTime + previousStep.PredictedDuration) * timelineWidth);
                }
            });
        }

        /// <summary>
        /// When TroopCount reaches 0, it hides the slot, marks its highlight Dead and adds a death
        /// bookmark for the target's team at the end of that highlight step.
        /// </summary>
        private void AddPostMonsterStatusAnimationSteps(BattleGridSlot gridSlot, BattleAnimationSkillCastOutcome outcome, List<BattleStep> stepsToAddTo)
        {
            if (outcome.stat != null && GetStatType(outcome) == Stats.TroopCount && GetStatValue(outcome) == 0)
            {
                stepsToAddTo.Add(CreateBattleStep(new SetAnimationVisibilityState(gridSlot, false, true)));
                stepsToAddTo.Add(CreateBattleStep(new SetBindableValueState<BattleGridSlotHighlightState>(gridSlot.Bindings.Highlight, BattleGridSlotHighlightState.Dead)));

                TimelineBookmark bookmark = GetTeam(outcome.target) == BattleSquadLayout.Team.Attackers ? TimelineBookmark.AttackerMonsterDeath : TimelineBookmark.DefenderMonsterDeath;

                AddTimelineBookmark(bookmark, stepsToAddTo[stepsToAddTo.Count - 1]);
            }
        }



        /// <summary>
        /// Groups the cast's outcomes by identical sub-type lists, equal in length and element by
        /// element in order, and maps each outcome to its group index. It returns the group count.
        /// For example, sub-types [3], [3], [5,1], [] map to 0, 0, 1, 2 and return 3.
        /// </summary>
        private int CreateSkillOutcomeToUniqueSubSkillMappings(BattleAnimationSkillCast skillCast, Dictionary<BattleAnimationSkillCastOutcome, int> outcomeToUniqueSubTypeMap)
        {
            List<List<int>> uniqueSubTypes = new List<List<int>>();
            for (int i = 0; i < skillCast.outcomes.Count; i++)
            {
                bool isUnique = true;
                for (int j = 0; j < uniqueSubTypes.Count; j++)
                {
                    bool isIdentical = true;
                    List<int> subTypeAList = uniqueSubTypes[j];
                    if (subTypeAList.Count == skillCast.outcomes[i].skillInfo.subType.Count)
                    {
                        for (int k = 0; k < subTypeAList.Count; k++)
                        {
                            isIdentical &= subTypeAList[k] == skillCast.outcomes[i].skillInfo.subType[k];
                        }

                        if (isIdentical)
                        {
                            isUnique = false;
                            outcomeToUniqueSubTypeMap.Add(skillCast.outcomes[i], j);
                            break;
                        }
                    }
                }

                if (isUnique)
                {
                    int foundOutcomeSubIndex = uniqueSubTypes.Count;
                    outcomeToUniqueSubTypeMap.Add(skillCast.outcomes[i], foundOutcomeSubIndex);
                    uniqueSubTypes.Add(skillCast.outcomes[i].skillInfo.subType);
                }
            }

            return uniqueSubTypes.Count;
        }

        /// <summary>
        /// Builds one child machine per slot within each sub-type group, gathering every outcome
        /// for that slot in that group. Groups run one after another: all of a group's slot
        /// machines start together, and the next group begins only when all have finished. For
        /// example, damage numbers on several targets show at once before a differently sub-typed
        /// buff follows. The machine is attached to the parent and returned.
        /// </summary>
        private BattleAnimationStateMachine AddSkillReceiverAnimationSteps(BattleAnimationStateMachine parent, BattleAnimationSkillCast skillCast)
        {
            BattleAnimationStateMachine skillReceiverSteps = new BattleAnimationStateMachine();
            Dictionary<BattleAnimationSkillCastOutcome, int> outcomeToUniqueSubTypeMap = new Dictionary<BattleAnimationSkillCastOutcome, int>();
            int numGroups = CreateSkillOutcomeToUniqueSubSkillMappings(skillCast, outcomeToUniqueSubTypeMap);

            List<float> skillOutcomeTimeOffset = new List<float>();
            List<DictionaryWithNew<BattleGridSlot, BattleAnimationStateMachine>> skillOutcomeGroups = new List<DictionaryWithNew<BattleGridSlot, BattleAnimationStateMachine>>();
            for (int i = 0; i < numGroups; i++)
            {
                skillOutcomeTimeOffset.Add(0);
                skillOutcomeGroups.Add(new DictionaryWithNew<BattleGridSlot, BattleAnimationStateMachine>());
            }

            DictionaryWithNew<BattleSquadLayout.Team, List<SquadGridTypes>> persistentBuffGridSlots = new DictionaryWithNew<BattleSquadLayout.Team, List<SquadGridTypes>>();
            for (int i = 0; i < skillCast.outcomes.Count; i++)
            {
                BattleAnimationSkillCastOutcome outcome = skillCast.outcomes[i];

                BattleSquadLayout.Team receiverTeam = GetTeam(outcome.target);
                SquadGridTypes receiverSquadGridType = GetSquadGridType(outcome.target);

                int outcomeSubTypeMapIndex = outcomeToUniqueSubTypeMap[outcome];
                BattleGridSlot gridSlot = GetCurrentWaveBattleTeam(receiverTeam)[receiverSquadGridType];
                BattleAnimationStateMachine groupedSkillOutcomeSteps = skillOutcomeGroups[outcomeSubTypeMapIndex][gridSlot];

                List<BattleStep> stepsToAdd = new List<BattleStep>();
                // The hit and death reaction runs as its own child machine, so the slot's steps
                // continue and only wait for it at the end.
                BattleAnimationStateMachine monsterHit = AddMonsterHitAnimationStep(receiverTeam, receiverSquadGridType, gridSlot, skillCast, outcome, stepsToAdd, groupedSkillOutcomeSteps);

                bool isPersistentStatChange = outcome.stat != null && outcome.stat.type != 183596194; // TroopCount type; 
                // Staggers the first persistent stat change per slot within this cast. With a 0.5
                // s block, three buffed slots in one group wait 0, 0.5 and 1.0. The offset is per
                // group, while the set of already staggered slots spans all groups.
                if (isPersistentStatChange && !persistentBuffGridSlots[receiverTeam].Contains(receiverSquadGridType))
                {
                    persistentBuffGridSlots[receiverTeam].Add(receiverSquadGridType);
                    stepsToAdd.Add(CreateBattleStep(new WaitForTimeState(skillOutcomeTimeOffset[outcomeSubTypeMapIndex])));

                    skillOutcomeTimeOffset[outcomeSubTypeMapIndex] += GameDefinitions.GlobalSettingAsFloat(GlobalSettings.AnimationBuffDisplayBlockDurationSeconds);
                }

                BattleAnimationStateMachine monsterRevive = null;
                // A revive is a TroopCount-type stat going from 0 to above 0. It makes the slot
                // visible again, resets the highlight to Active, and plays the revive state and a
                // hit animation.
                bool showMonsterRevive = outcome.stat != null && outcome.stat.type == 183596194 && outcome.stat.before == 0 && outcome.stat.after > 0;
                if (showMonsterRevive)
                {
                    monsterRevive = new BattleAnimationStateMachine();
                    monsterRevive.BattleSteps.Add(CreateBattleStep(new SetAnimationVisibilityState(gridSlot, true, true)));
                    monsterRevive.BattleSteps.Add(CreateBattleStep(new SetBindableValueState<BattleGridSlotHighlightState>(gridSlot.Bindings.Highlight, BattleGridSlotHighlightState.Active)));
                    monsterRevive.BattleSteps.Add(CreateBattleStep(new PlayAnimatorState(gridSlot.AnimationRoot, monsterReviveAnimation)));
                    monsterRevive.BattleSteps.Add(CreateBattleStep(new PlaySpineAnimationState(gridSlot.AnimationRoot, animationIds[SkillAnimationTypes.Hit], true, false, -1, true)));
                    stepsToAdd.Add(CreateAddBattleStateMachineStep(groupedSkillOutcomeSteps, monsterRevive));
                }


                BattleAnimationStateMachine outcomeParticles = null;
                if (!skillCast.hideReceiverActions)
                {
                    outcomeParticles = AddSkillParticleSteps(groupedSkillOutcomeSteps, stepsToAdd, GetSkillDefinition(outcome.skillInfo), gridSlot, false);
                }

                // Order matters here. Setup and animation steps record what must be reverted,
                // cleanup appends the negations, and the death handling comes last so the slot
                // hides after its numbers finish.
                List<BattleStep> stepsRequiringRevert = new List<BattleStep>();
                AddMonsterStatusSetupSteps(gridSlot, outcome, stepsToAdd, stepsRequiringRevert);
                AddMonsterStatusAnimationSteps(groupedSkillOutcomeSteps, gridSlot, outcome, stepsToAdd, stepsRequiringRevert);
                AddMonsterStatusCleanupSteps(stepsRequiringRevert, stepsToAdd);

                AddPostMonsterStatusAnimationSteps(gridSlot, outcome, stepsToAdd);

                groupedSkillOutcomeSteps.BattleSteps.AddRange(stepsToAdd);   // Add all generated steps to internal list of steps

                if (monsterHit != null)
                {
                    groupedSkillOutcomeSteps.BattleSteps.Add(CreateBattleStep(new WaitForBattleStateMachine(monsterHit)));
                }

                if (outcomeParticles != null)
                {
                    groupedSkillOutcomeSteps.BattleSteps.Add(CreateBattleStep(new WaitForBattleStateMachine(outcomeParticles)));
                }

                if (monsterRevive != null)
                {
                    groupedSkillOutcomeSteps.BattleSteps.Add(CreateBattleStep(new WaitForBattleStateMachine(monsterRevive)));
                }
            }

            // Waits for every slot machine in a group before the next group's machines are
            // attached.
            for (int i = 0; i < numGroups; i++)
            {
                List<BattleStep> steps = new List<BattleStep>();
                foreach (BattleAnimationStateMachine machine in skillOutcomeGroups[i].Values)
                {
                    steps.Add(CreateAddBattleStateMachineStep(skillReceiverSteps, machine));
                }
                skillReceiverSteps.BattleSteps.AddRange(steps);
                foreach (BattleAnimationStateMachine machine in skillOutcomeGroups[i].Values)
                {
                    skillReceiverSteps.BattleSteps.Add(CreateBattleStep(new WaitForBattleStateMachine(machine)));
                }
            }

            parent.BattleSteps.Add(CreateAddBattleStateMachineStep(parent, skillReceiverSteps));
            return skillReceiverSteps;
        }

        /// <summary>
        /// Sets every receiver's targeted flag and highlight. For Active it also starts a receiving
        /// animation per receiver and returns those machines so the caller can end them. The
        /// highlight is decided at run time: a Dead slot keeps Dead unless a described skill is
        /// activating it. For example, Inactive on a dead slot leaves it Dead.
        /// </summary>
        private List<BattleAnimationStateMachine> AddHighlightStateChangeStepsToAllParticipants(BattleAnimationStateMachine parent, BattleAnimationSkillCast skillCast, BattleGridSlotHighlightState state)
        {
            List<BattleAnimationStateMachine> stateMachines = new List<BattleAnimationStateMachine>();

            List<BattleGridSlot> participants = GetAllParticipantGridSlots(skillCast);
            for ( int i = 0; i < participants.Count; i++)
            {
                BattleGridSlot participant = participants[i];
                if (state == BattleGridSlotHighlightState.Active)
                {
                    BattleAnimationStateMachine receivingSkillSteps = new BattleAnimationStateMachine();
                    receivingSkillSteps.BattleSteps.Add(CreateBattleStep(new PlayAnimatorState(participant.Bindings.GetComponentInChildren<Animator>(true).gameObject, recievingAnimationName)));
                    parent.BattleSteps.Add(CreateAddBattleStateMachineStep(parent, receivingSkillSteps));
                    stateMachines.Add(receivingSkillSteps);
                }

                parent.BattleSteps.Add(CreateBattleStep(new SetBindableValueState<bool>(participant.OccupantBindings.IsTargeted, !(state == BattleGridSlotHighlightState.Inactive))));
                parent.BattleSteps.Add(CreateBattleStep(new SetBindableValueState<BattleGridSlotHighlightState>(participant.Bindings.Highlight, () =>
                {
                    bool isDead = participant.Bindings.Highlight.Value == BattleGridSlotHighlightState.Dead;
                    bool isSkillEffectActive = !skillCast.hideDescription && state == BattleGridSlotHighlightState.Active;
                    bool showHighlightState = !isDead || isSkillEffectActive;
                    return showHighlightState ? state : participant.Bindings.Highlight.Value;
                })));
            }


            return stateMachines;
        }

        /// <summary>
        /// Called twice per cast: before landing (false) and after (true). The caster moves only if
        /// it is not the commander, the definition asks to move, and an enemy target exists. With
        /// the start-then-end argument order used in CreateTeamTransitionSteps, the first call
        /// moves from the caster's occupant position to the target's attack position. The landed
        /// call waits the post-cast delay and moves back.
        /// </summary>
        private void AddSkillCasterReactionStep(BattleAnimationStateMachine parent, BattleAnimationSkillCast skillCast, bool hasSkillCastLanded)
        {
            BattleSkillAnimationSettingsDefinition skillDefinition = GetSkillDefinition(skillCast.skillInfo);
            BattleSquadLayout.Team team = GetTeam(skillCast.caster);
            SquadGridTypes squadGridType = GetSquadGridType(skillCast.caster);
            BattleGridSlot skillMoveTargetSlot = GetSkillMoveDestination(skillCast);


            bool requiresMove = squadGridType != SquadGridTypes.Commander && skillDefinition.MoveToTarget && skillMoveTargetSlot != null;
            float travelTime = GameDefinitions.GlobalSettingAsFloat(GlobalSettings.AnimationTravelDurationSeconds);
            float moveDelay = GameDefinitions.GlobalSettingAsFloat(GlobalSettings.AnimationPreSkillCastDelay);
            float postDelay = GameDefinitions.GlobalSettingAsFloat(GlobalSettings.AnimationPostSkillCastDelay);
            BattleGridSlot skillSourceSlot = GetCurrentWaveBattleTeam(team)[squadGridType];

            if (skillDefinition.Animation == SkillAnimationTypes.Special)
            {
                moveDelay = GameDefinitions.GlobalSettingAsFloat(GlobalSettings.AnimationPreSpecialSkillCastDelay);
            }

            if (requiresMove)
            {
                if (hasSkillCastLanded)
                {
                    parent.BattleSteps.Add(CreateBattleStep(new WaitForTimeState(postDelay)));
                }
                Vector3 destination = hasSkillCastLanded ? skillMoveTargetSlot.AttackerPosition : skillSourceSlot.OccupantPosition;
                Vector3 source = hasSkillCastLanded ? skillSourceSlot.OccupantPosition : skillMoveTargetSlot.AttackerPosition;

                parent.BattleSteps.Add(CreateBattleStep(new MoveTargetToPositionState(destination, source, skillSourceSlot.AnimationRoot.transform, travelTime)));
            }

            if (!hasSkillCastLanded)
            {
                if (requiresMove)
                {
                    // This wait is sized so the travel time plus the wait equals the pre-cast
                    // delay. For example, 1.5 − 0.5 leaves 1.0.
                    parent.BattleSteps.Add(CreateBattleStep(new WaitForTimeState(moveDelay - travelTime)));
                }


                if (!skillCast.hideCasterActions)
                {
                    // Passing parent.BattleSteps as the target list appends the particle attach
                    // step directly to the parent's sequence.
                    AddSkillParticleSteps(parent, parent.BattleSteps, skillDefinition, skillSourceSlot, true);
                }


                if (!requiresMove)
                {
                    parent.BattleSteps.Add(CreateBattleStep(new WaitForTimeState(moveDelay)));
                }
            }
        }

        /// <summary>
        /// Pans the camera from its position at build time by siegeOffset, in a child machine. The
        /// siege bookmark is placed at the end of the parent's last step before the pan, so the
        /// parent must already hold at least one step. The machine is returned so the caller can
        /// wait for the full pan later.
        /// </summary>
        private BattleAnimationStateMachine CreateSiegeCameraTransitionSteps(BattleAnimationStateMachine parent)
        {
            BattleAnimationStateMachine siegeCameraTransition = new BattleAnimationStateMachine();
            Vector3 initialCameraTransform = animationCamera.transform.position;
            Vector3 finalCameraTransform = initialCameraTransform + siegeOffset;

            siegeCameraTransition.BattleSteps.Add(CreateBattleStep(new MoveTargetToPositionState(initialCameraTransform, finalCameraTransform, animationCamera.transform, GameDefinitions.GlobalSettingAsFloat(GlobalSettings.AnimationSiegeCameraTravelDurationSeconds))));
            AddTimelineBookmark(TimelineBookmark.Siege, parent.BattleSteps[parent.BattleSteps.Count - 1]);
            parent.BattleSteps.Add(CreateAddBattleStateMachineStep(parent, siegeCameraTransition));
            parent.BattleSteps.Add(CreateBattleStep(new WaitForTimeState(GameDefinitions.GlobalSettingAsFloat(GlobalSettings.AnimationSiegeCameraTravelDurationSeconds) * (3.0f / 4.0f)))); // 75% of the camera movement only

            return siegeCameraTransition;
        }

        /// <summary>
        /// Moves a team's current-wave slots one after another. Each slot's stored OccupantPosition
        /// is shifted by offset while building. Slots are sorted by descending world x (x = 10, 30,
        /// 20 become 30, 20, 10), or ascending when nearestFirst is false. Each gets a machine that
        /// moves from its position at build time by moveOffset and then sets its active state.
        /// Starts are spaced by travelIntervalSeconds, and the parent then waits for all of them.
        /// </summary>
        private void CreateTeamTransitionSteps(BattleAnimationStateMachine parent, BattleSquadLayout.Team team, Vector3 offset, Vector3 moveOffset, float travelIntervalSeconds, float travelDurationSeconds, bool activePostMove = true, bool nearestFirst = true)
        {
            List<BattleGridSlot> slots = new List<BattleGridSlot>();
            foreach (var gridSlot in GetCurrentWaveBattleTeam(team).Values)
            {
                gridSlot.OccupantPosition += offset;
                slots.Add(gridSlot);
            }
            slots.Sort(delegate (BattleGridSlot a, BattleGridSlot b)
            {
                int result = (a.AnimationRoot.transform.position.x < b.AnimationRoot.transform.position.x) ? +1 : // Nearest if parent object local x on team is less
                    (a.AnimationRoot.transform.position.x > b.AnimationRoot.transform.position.x) ? -1 : // Furthest if parent object local x on team is greater
                    0;
                result = nearestFirst ? result : result * -1; // Invert if nearest last is what we want
                return result;
            });

            List<BattleAnimationStateMachine> groupStateMachines = new List<BattleAnimationStateMachine>();
            for (int i = 0; i < slots.Count; i++)
            {
                BattleAnimationStateMachine stateMachine = new BattleAnimationStateMachine();
                if (groupStateMachines.Count > 0)
                {
                    parent.BattleSteps.Add(CreateBattleStep(new WaitForTimeState(travelIntervalSeconds)));
                }

                Vector3 target = slots[i].AnimationRoot.transform.position + moveOffset;
                stateMachine.BattleSteps.Add(CreateBattleStep(new MoveTargetToPositionState(slots[i].AnimationRoot.transform.position, target, slots[i].AnimationRoot.transform, travelDurationSeconds)));
                stateMachine.BattleSteps.Add(CreateBattleStep(new SetGameObjectActiveState(slots[i].AnimationRoot, activePostMove)));
                parent.BattleSteps.Add(CreateAddBattleStateMachineStep(parent, stateMachine));

                groupStateMachines.Add(stateMachine);
            }

            for (int i = 0; i < groupStateMachines.Count; i++)
            {
                parent.BattleSteps.Add(CreateBattleStep(new WaitForBattleStateMachine(groupStateMachines[i])));
            }
        }

        private void CreateSiegeTargetTransitionSteps(BattleAnimationStateMachine parent, BattleLog battleLog)
        {
            BattleSquadLayout enemyLayout = GetLayout(BattleSquadLayout.Team.Defenders);
            Transform enemyAttackAnchor = GetAnchorTransform(enemyLayout.OccupantLayout[SquadGridTypes.FrontMiddle]);
            BattleGridSlot enemySiegeTarget = null;
            if (GetCurrentWaveBattleTeam(BattleSquadLayout.Team.Defenders).Count == 0)
            {
                BattleSquad squad = new BattleSquad();
                BattleSquadSlot slot = new BattleSquadSlot();
                slot.cardId = -230395429;
                slot.squadGridType = 578315917;
                Stat hpStat = new Stat();
                hpStat.type = 183596194; // TroopCount
                hpStat.value = float.MaxValue;
                slot.stats.Add(hpStat);
                squad.cards.Add(slot);

                BattleLogReport report = battleLog.Report;
                InitialiseTeam(new Squad(squad), BattleSquadLayout.Team.Defenders, GetCurrentWave(), report.DefenderPlayerId, GetDefenderName(report), report.DefenderAllianceName, report.DefenderHeroAvatarType, report.DefenderHeroStateType);

                enemySiegeTarget = GetCurrentWaveBattleTeam(BattleSquadLayout.Team.Defenders)[SquadGridTypes.FrontMiddle];
                enemySiegeTarget.Bindings.Highlight.Value = BattleGridSlotHighlightState.Empty;
                enemySiegeTarget.AnimationRoot.transform.localScale = Vector3.one;
                enemySiegeTarget.AnimationRoot.GetComponent<MeshRenderer>().enabled = false;
            }
            else
            {
                foreach (var gridSlot in GetCurrentWaveBattleTeam(BattleSquadLayout.Team.Defenders).Values)
                {
                    enemySiegeTarget = gridSlot;
                    if (enemySiegeTarget.AnimationRoot.transform.parent == enemyAttackAnchor)
                    {
                        break;
                    }
                }
            }

            enemySiegeTarget.OccupantBindings.Stats[Stats.Siege].Value = battleLog.Stats[Stats.InitialSiege];
            // This replaces whatever slot was stored under FrontMiddle, so later siege outcomes
            // aimed at that grid type resolve to the chosen target.
            GetCurrentWaveBattleTeam(BattleSquadLayout.Team.Defenders)[SquadGridTypes.FrontMiddle] = enemySiegeTarget;

            enemySiegeTarget.AttackerPosition = GetAnchorTransform(enemyLayout.AttackLayout[SquadGridTypes.FrontMiddle]).position + siegeOffset;
            parent.BattleSteps.Add(CreateBattleStep(new SetAnimationVisibilityState(enemySiegeTarget, false, false)));

            Vector3 destination = GetAnchorTransform(enemyLayout.OccupantLayout[SquadGridTypes.FrontMiddle]).position + siegeOffset;
            parent.BattleSteps.Add(CreateBattleStep(new MoveTargetToPositionState(enemySiegeTarget.AnimationRoot.transform.position, destination, enemySiegeTarget.AnimationRoot.transform, 0)));
        }

        /// <summary>
        /// Builds the siege transition for the first MonsterIndividualSiege entry of the whole
        /// battle. The camera pan starts, attackers move over one by one, the parent waits for the
        /// pan, and then the target is placed.
        /// </summary>
        private void CreateSiegeTransitionSteps(BattleAnimationStateMachine parent, BattleLog log, BattleLogEntry logEntry)
        {
            if (logEntry.type == BattleLogInfoTypes.MonsterIndividualSiege && !hasTransitionedToSiege)
            {
                BattleAnimationStateMachine siegeCameraTransition = CreateSiegeCameraTransitionSteps(parent);

                CreateTeamTransitionSteps(parent, BattleSquadLayout.Team.Attackers, siegeOffset, siegeOffset, GameDefinitions.GlobalSettingAsFloat(GlobalSettings.AnimationSiegeMonsterTravelBlockDurationSeconds), GameDefinitions.GlobalSettingAsFloat(GlobalSettings.AnimationSiegeMonsterTravelDurationSeconds), true, true);
                parent.BattleSteps.Add(CreateBattleStep(new WaitForBattleStateMachine(siegeCameraTransition)));

                CreateSiegeTargetTransitionSteps(parent, log);

                hasTransitionedToSiege = true;
            }
        }

        /// <summary>
        /// Turns each skill cast of an entry into steps. Casts whose caster has no slot in the
        /// current wave are skipped. A described cast flags the caster and the team-casting state
        /// on every slot of every wave. Receivers are then highlighted and the banner built. Casts
        /// with outcomes run the caster animation and move out, then receivers, then the move back,
        /// and wait for receivers, then the caster. Casts without outcomes only show the
        /// description. Finally receiving animations end, highlights are cleared and the casting
        /// flag is reset.
        /// </summary>
        private void CreateSkillCastSteps(BattleAnimationStateMachine parent, BattleLog log, BattleLogEntry logEntry)
        {
            for (int i = 0; i < logEntry.skillCasts.Count; i++)
            {
                BattleSquadLayout.Team team = GetTeam(logEntry.skillCasts[i].caster);
                SquadGridTypes squadGridType = GetSquadGridType(logEntry.skillCasts[i].caster);
                Dictionary<SquadGridTypes, BattleGridSlot> slots = GetCurrentWaveBattleTeam(team);
                BattleGridSlot skillCaster = null;
                if (!slots.TryGetValue(squadGridType, out skillCaster))
                {
                    continue;
                }

                if (!logEntry.skillCasts[i].hideDescription)
                {
                    parent.BattleSteps.Add(CreateBattleStep(new SetBindableValueState<bool>(skillCaster.OccupantBindings.IsCasting, true)));

                    // All waves are visited, including later waves whose defenders are still
                    // hidden, so their flags match when they appear.
                    foreach (Dictionary<BattleSquadLayout.Team, Dictionary<SquadGridTypes, BattleGridSlot>> wave in waves)
                    {
                        foreach (KeyValuePair<BattleSquadLayout.Team, Dictionary<SquadGridTypes, BattleGridSlot>> teams in wave)
                        {
                            foreach (BattleGridSlot currentSlot in teams.Value.Values)
                            {
                                bool teamIsCasting = currentSlot.OccupantBindings.Team.Value == team;
                                parent.BattleSteps.Add(CreateBattleStep(new SetBindableValueState<bool>(currentSlot.OccupantBindings.IsTeamCasting, teamIsCasting)));
                                parent.BattleSteps.Add(CreateBattleStep(new SetBindableValueState<bool>(currentSlot.Bindings.IsTeamCasting, teamIsCasting)));
                            }
                        }
                    }
                    parent.BattleSteps.Add(CreateBattleStep(new SetBindableValueState<BattleSquadLayout.Team>(CastingTeam, team)));
                }


                CreateSiegeTransitionSteps(parent, log, logEntry);

                List<BattleAnimationStateMachine> activeParticipants = (AddHighlightStateChangeStepsToAllParticipants(parent, logEntry.skillCasts[i], BattleGridSlotHighlightState.Active));

                BattleAnimationStateMachine description = null;
                if (!logEntry.skillCasts[i].hideDescription)
                {
                    description = AddSkillDescriptionSteps(parent, logEntry.skillCasts[i], logEntry);
                }

                if (logEntry.skillCasts[i].outcomes.Count > 0)
                {
                    BattleAnimationStateMachine caster = null;
                    BattleAnimationStateMachine casterHighlight = null;
                    if (!logEntry.skillCasts[i].hideCasterActions)
                    {
                        casterHighlight = new BattleAnimationStateMachine();
                        casterHighlight.BattleSteps.Add(CreateBattleStep(new PlayAnimatorState(skillCaster.OccupantBindings.HighlightRoot, castingAnimationName)));
                        parent.BattleSteps.Add(CreateAddBattleStateMachineStep(parent, casterHighlight));

                        caster = AddSkillCasterAnimationSteps(parent, logEntry.skillCasts[i], logEntry, description);
                        AddSkillCasterReactionStep(parent, logEntry.skillCasts[i], false);
                    }
                    else if (!logEntry.skillCasts[i].hideDescription)
                    {
                        // With caster actions hidden, the description runs on its own, and the
                        // wait for it is added after the receivers.
                        parent.BattleSteps.Add(CreateAddBattleStateMachineStep(parent, description));
                    }

                    BattleAnimationStateMachine receiver = AddSkillReceiverAnimationSteps(parent, logEntry.skillCasts[i]);

                    if (!logEntry.skillCasts[i].hideCasterActions)
                    {
                        AddSkillCasterReactionStep(parent, logEntry.skillCasts[i], true);
                    }

                    parent.BattleSteps.Add(CreateBattleStep(new WaitForBattleStateMachine(receiver)));
                    if (!logEntry.skillCasts[i].hideCasterActions)
                    {
                        parent.BattleSteps.Add(CreateBattleStep(new WaitForBattleStateMachine(caster)));
                        parent.BattleSteps.Add(CreateBattleStep(new EndBattleStateMachine(casterHighlight)));
                    }
                    else if (!logEntry.skillCasts[i].hideDescription)
                    {
                        parent.BattleSteps.Add(CreateBattleStep(new WaitForBattleStateMachine(description)));
                    }

                }
                else if (!logEntry.skillCasts[i].hideDescription)
                {
                    parent.BattleSteps.Add(CreateAddBattleStateMachineStep(parent, description));
                    parent.BattleSteps.Add(CreateBattleStep(new WaitForBattleStateMachine(description)));
                }

                for (int j = 0; j < activeParticipants.Count; j++)
                {
                    parent.BattleSteps.Add(CreateBattleStep(new EndBattleStateMachine(activeParticipants[j])));
                }

                // The Inactive pass returns no machines, since it starts no receiving animations.
                AddHighlightStateChangeStepsToAllParticipants(parent, logEntry.skillCasts[i], BattleGridSlotHighlightState.Inactive);
                parent.BattleSteps.Add(CreateBattleStep(new SetBindableValueState<bool>(skillCaster.OccupantBindings.IsCasting, false)));
            }
        }

        /// <summary>
        /// Adds phase text and banner steps according to the entry type. Round banners are
        /// bookmarked and prefixed with the wave number in multi-wave battles. Startup entries put
        /// their steps at index 0 of the parent, ahead of every step already built there. Caster
        /// entries show a banner only when the casting team changes. The first siege entry gets a
        /// bookmarked banner. BattleExperience marks the battle complete and plays the end banner.
        /// </summary>
        private void CreateBattlePhaseNotificationSteps(BattleAnimationStateMachine parent, BattleLogEntry logEntry, bool isMultiWaveBattle)
        {
            string animationMessage = logEntry.animationMessage.ToString(); 

            switch (logEntry.type)
            {
                case BattleLogInfoTypes.Round:
                    if (isMultiWaveBattle)
                    {
                        // waveIndex is zero-based, so the second wave reads "Wave 2 - " before the
                        // message.
                        animationMessage = string.Format("Wave {0} - {1}", waveIndex + 1, animationMessage);
                    }

                    parent.BattleSteps.Add(CreateBattleStep(new SetBindableValueState<string>(BattlePhaseText, animationMessage)));
                    parent.BattleSteps.Add(CreateBattleStep(new SetBindableValueState<BattleSquadLayout.Team>(CastingTeam, BattleSquadLayout.Team.None)));

                    CreateBannerStep(parent.BattleSteps, animationMessage, bannerTween, true);
                    // Set while building, not only by the step, so the next Caster entry sees no
                    // current team and shows its banner.
                    CastingTeam.Value = BattleSquadLayout.Team.None;
                    break;
                case BattleLogInfoTypes.RunStartupSkills:
                    List<BattleStep> startupSteps = new List<BattleStep>();
                    startupSteps.Add(CreateBattleStep(new PlayAnimatorState(skillAnimationRoot, hideSkillInfoAnimationName)));
                    startupSteps.Add(CreateBattleStep(new WaitForTimeState(0.5f)));
                    startupSteps.Add(CreateBattleStep(new SetBindableValueState<string>(BannerText, animationMessage)));
                    startupSteps.Add(CreateBattleStep(new SetBindableValueState<BattleSquadLayout.Team>(CastingTeam, BattleSquadLayout.Team.None)));
                    startupSteps.Add(CreateBattleStep(new SetBindableValueState<string>(BattlePhaseText, animationMessage)));
                    startupSteps.Add(CreateBattleStep(new PlayAnimatorState(roundAnimation, bannerTween)));
                    // The parent is the root machine, so these run before anything built earlier,
                    // earlier waves included.
                    parent.BattleSteps.InsertRange(0, startupSteps);
                    break;
                case BattleLogInfoTypes.Caster:
                    bool hasCastingUnit = logEntry.skillCasts.Count > 0;
                    if (hasCastingUnit )
                    {
                        BattleSquadLayout.Team castingTeam = GetTeam(logEntry.skillCasts[0].caster);
                        // CastingTeam.Value tracks the last team bannered while building. Entries
                        // from attackers, attackers, then defenders give banners on the first and
                        // third.
                        bool isNewCaster = CastingTeam.Value == BattleSquadLayout.Team.None || castingTeam != CastingTeam.Value;
                        if (isNewCaster)
                        {
                            CastingTeam.Value = castingTeam;
                            parent.BattleSteps.Add(CreateBattleStep(new SetBindableValueState<BattleSquadLayout.Team>(CastingTeam, castingTeam)));
                            CreateBannerStep(parent.BattleSteps, GetPlayerName(castingTeam), bannerTween);
                        }
                    }
                    else
                    {
                        CastingTeam.Value = BattleSquadLayout.Team.None;
                    }
                    break;
                case BattleLogInfoTypes.MonsterIndividualSiege:
                case BattleLogInfoTypes.CatapultSiege:
                    if (!hasAddedSiegeMarker)
                    {
                        // Takes the team from the entry's first skill cast, so the entry is
                        // expected to carry at least one.
                        BattleSquadLayout.Team team = GetTeam(logEntry.skillCasts[0].caster);
                        parent.BattleSteps.Add(CreateBattleStep(new SetBindableValueState<string>(BattlePhaseText, animationMessage)));
                        parent.BattleSteps.Add(CreateBattleStep(new SetBindableValueState<BattleSquadLayout.Team>(CastingTeam, team)));
                        CreateBannerStep(parent.BattleSteps, animationMessage, bannerTween, true);
                        hasAddedSiegeMarker = true;
                    }
                    break;
                case BattleLogInfoTypes.BattleExperience:
                    parent.BattleSteps.Add(CreateBattleStep(new SetBindableValueState<bool>(AttackerWon, battleLogs[0].Report.VictorId == AttackerPlayerId.Value)));  
                    parent.BattleSteps.Add(CreateBattleStep(new SetBindableValueState<bool>(BattleComplete, true)));
                    parent.BattleSteps.Add(CreateBattleStep(new SetBindableValueState<string>(BattlePhaseText, animationMessage)));
                    parent.BattleSteps.Add(CreateBattleStep(new SetBindableValueState<BattleSquadLayout.Team>(CastingTeam, BattleSquadLayout.Team.None)));
                    CreateBannerStep(parent.BattleSteps, animationMessage, BannerEnd);
                    break;
                default:
                    break;

            }
        }

        /// <summary>
        /// Sets the banner text, then plays the banner animation. A round marker, when asked for,
        /// is placed at the end of that animation step.
        /// </summary>
        private void CreateBannerStep(List<BattleStep> battleSteps, string phaseText, string animationName, bool addRoundMarker = false)
        {
            battleSteps.Add(CreateBattleStep(new SetBindableValueState<string>(BannerText, phaseText)));

            BattleStep step = CreateBattleStep(new PlayAnimatorState(roundAnimation, animationName));

            battleSteps.Add(step);
            
            if (addRoundMarker)
            {
                AddTimelineBookmark(TimelineBookmark.NewRound, step);
            }
        }

        /// <summary>
        /// Attackers get the local-turn string when the attacker is the local player. Otherwise
        /// they get the turn string with the known player's name, or with the generic attacker
        /// label. NPC defenders get the generic defender label. Player defenders are resolved like
        /// attackers, falling back to the defender label.
        /// </summary>
        private string GetPlayerName(BattleSquadLayout.Team team)
        {
            if (team == BattleSquadLayout.Team.Attackers)
            {
                bool isValid = !string.IsNullOrEmpty(AttackerPlayerId.Value);
                if (isValid)
                {
                    bool isLocalPlayer = AttackerPlayerId.Value == PlayerState.me.PlayerId;
                    if (isLocalPlayer)
                    {
                        return StringTable.GetString(Strings.BATTLE_ANIM_PLAYER_TURN);
                    }
                    Player remotePlayer = PlayerState.GetPlayer(AttackerPlayerId.Value);
                    if (remotePlayer != null)
                    {
                        return string.Format(StringTable.GetString(Strings.BATTLE_ANIM_TURN), remotePlayer.Name);
                    }
                }

                return string.Format(StringTable.GetString(Strings.BATTLE_ANIM_TURN), StringTable.GetString(Strings.BATTLE_LOG_ATTACKER));
            }
            else
            {
                if(IsDefenderNPC.Value)
                {
                    return string.Format(StringTable.GetString(Strings.BATTLE_ANIM_TURN), StringTable.GetString(Strings.BATTLE_LOG_DEFENDER));
                }
                else
                {
                    bool isValid = !string.IsNullOrEmpty(DefenderPlayerId.Value);
                    if (isValid)
                    {
                        bool isLocalPlayer = DefenderPlayerId.Value == PlayerState.me.PlayerId;
                        if (isLocalPlayer)
                        {
                            return StringTable.GetString(Strings.BATTLE_ANIM_PLAYER_TURN);
                        }
                        Player remotePlayer = PlayerState.GetPlayer(DefenderPlayerId.Value);
                        if (remotePlayer != null)
                        {
                            return string.Format(StringTable.GetString(Strings.BATTLE_ANIM_TURN), remotePlayer.Name);
                        }
                    }
                }

                return string.Format(StringTable.GetString(Strings.BATTLE_ANIM_TURN), StringTable.GetString(Strings.BATTLE_LOG_DEFENDER));
            }
        }

        /// <summary>
        /// Loads the bank named "AudioBankMonster" plus the type, by the CRC of that name. A
        /// spawned bank already holding that name is not loaded again. The spawned instance is
        /// renamed to the same name so that check matches next time. A missing bank logs an error
        /// and nothing is added.
        /// </summary>
        private void LoadMonsterAudioBank(string monsterType = "")
        {
            monsterType = "AudioBankMonster" + monsterType;
            for (int i = 0; i < loadedAudioBanks.Count; i++)
            {
                if (loadedAudioBanks[i].name == monsterType)   // Hack
                {
                    return;
                }
            }

            AudioBank monsterAudioBank = BundleRegistry.LoadComponent<AudioBank>(CRCUtils.GenerateInt(monsterType), false);
            if (monsterAudioBank != null)
            {
                AudioBank tmp = monsterAudioBank.SpawnPrefab(AudioManager.Instance.transform);
                tmp.name = monsterType;
                AudioManager.Instance.RegisterBank(tmp);
                loadedAudioBanks.Add(tmp);
            }
            else
            {
                HLOutput.LogError("Audio bank not found for " + monsterType);
            }
        }

        /// <summary>
        /// For waves after the first, it resets each defender's highlight to Inactive and
        /// re-applies each stat's value as captured now, so seeking back restores it. It then runs
        /// two transition passes that leave OccupantPosition where it started (+waveOffset, then
        /// −waveOffset). The first pass uses zero interval and duration. The second uses the wave
        /// travel settings with reversed order, and both activate the slots. The skill banner
        /// reveal plays last.
        /// </summary>
        private void CreatePreWaveSteps(BattleAnimationStateMachine parent, bool isFirstWave)
        {
            if (!isFirstWave)
            {
                foreach (var slot in GetCurrentWaveBattleTeam(BattleSquadLayout.Team.Defenders).Values)
                {
                    parent.BattleSteps.Add(CreateBattleStep(new SetBindableValueState<BattleGridSlotHighlightState>(slot.Bindings.Highlight, BattleGridSlotHighlightState.Inactive)));

                    foreach (var stat in slot.OccupantBindings.Stats.Values)
                    {
                        parent.BattleSteps.Add(CreateBattleStep(new SetBindableValueState<float>(stat, stat.Value)));
                    }
                }

                CreateTeamTransitionSteps(parent, BattleSquadLayout.Team.Defenders, waveOffset, waveOffset, 0, 0, true, true); // no travel time
                CreateTeamTransitionSteps(parent, BattleSquadLayout.Team.Defenders, -waveOffset, Vector3.zero, GameDefinitions.GlobalSettingAsFloat(GlobalSettings.AnimationWaveMonsterTravelBlockDurationSeconds), GameDefinitions.GlobalSettingAsFloat(GlobalSettings.AnimationWaveMonsterTravelDurationSeconds), true, false);
                parent.BattleSteps.Add(CreateBattleStep(new PlayAnimatorState(skillAnimationRoot, showSkillInfoAnimationName)));
            }
        }

        /// <summary>
        /// Walks the entry tree depth first: each entry's phase notification, then its casts, then
        /// its children in order.
        /// </summary>
        private void CreateWaveSteps(BattleAnimationStateMachine parent, BattleLog log, BattleLogEntry logEntry, bool isMultiWaveBattle)
        {
            CreateBattlePhaseNotificationSteps(parent, logEntry, isMultiWaveBattle); 
            CreateSkillCastSteps(parent, log, logEntry);
            for (int i = 0; i < logEntry.children.Count; i++)
            {
                CreateWaveSteps(parent, log, logEntry.children[i], isMultiWaveBattle);
            }
        }

        /// <summary>
        /// For every wave but the last, it shows "Wave N" for the next wave (index 0 shows "Wave
        /// 2"). The current defenders move away by waveOffset and are deactivated, their highlights
        /// are emptied and the phase text cleared, and the parent waits for the wave label.
        /// </summary>
        private void CreatePostWaveSteps(BattleAnimationStateMachine parent, bool isFinalWave)
        {
            if (!isFinalWave)
            {
                BattleAnimationStateMachine nextWaveIndicator = new BattleAnimationStateMachine();
                nextWaveIndicator.BattleSteps.Add(CreateBattleStep(new SetBindableValueState<string>(SkillText, "Wave " + (waveIndex + 2))));
                nextWaveIndicator.BattleSteps.Add(CreateBattleStep(new PlayAnimatorState(skillAnimationRoot, showSkillInfoAnimationName)));
                parent.BattleSteps.Add(CreateAddBattleStateMachineStep(parent, nextWaveIndicator));
                CreateTeamTransitionSteps(parent, BattleSquadLayout.Team.Defenders, waveOffset, waveOffset, 0, GameDefinitions.GlobalSettingAsFloat(GlobalSettings.AnimationWaveMonsterTravelDurationSeconds), false);
                foreach (var slot in GetCurrentWaveBattleTeam(BattleSquadLayout.Team.Defenders).Values)
                {
                    parent.BattleSteps.Add(CreateBattleStep(new SetBindableValueState<BattleGridSlotHighlightState>(slot.Bindings.Highlight, BattleGridSlotHighlightState.Empty)));
                }
                parent.BattleSteps.Add(CreateBattleStep(new SetBindableValueState<string>(BattlePhaseText, string.Empty)));
                parent.BattleSteps.Add(CreateBattleStep(new WaitForBattleStateMachine(nextWaveIndicator)));
            }
        }

        /// <summary>
        /// Commanders of the final wave react to the last result. A wait is added only for a side
        /// whose commander produced steps.
        /// </summary>
        private void CreatePostBattleSteps(BattleAnimationStateMachine parent, bool attackersWon)
        {
            Dictionary<BattleSquadLayout.Team, Dictionary<SquadGridTypes, BattleGridSlot>> wave = GetCurrentWave();
            List<BattleAnimationStateMachine> commanderSteps = new List<BattleAnimationStateMachine>();
            BattleGridSlot attackerCommander = null;
            BattleGridSlot defenderCommander = null;

            wave[BattleSquadLayout.Team.Attackers].TryGetValue(SquadGridTypes.Commander, out attackerCommander);
            wave[BattleSquadLayout.Team.Defenders].TryGetValue(SquadGridTypes.Commander, out defenderCommander);
            commanderSteps.Add(CreateCommanderReactionAnimationSteps(parent, attackerCommander, attackersWon));
            commanderSteps.Add(CreateCommanderReactionAnimationSteps(parent, defenderCommander, attackersWon));

            for (int i = 0; i < commanderSteps.Count; i++)
            {
                if (commanderSteps[i].BattleSteps.Count > 0)
                {
                    parent.BattleSteps.Add(CreateBattleStep(new WaitForBattleStateMachine(commanderSteps[i])));
                }
            }
        }

        /// <summary>
        /// The commander plays Victory if its team matches the winner and Defeat otherwise. A
        /// missing commander slot yields an empty machine that is never attached.
        /// </summary>
        private BattleAnimationStateMachine CreateCommanderReactionAnimationSteps(BattleAnimationStateMachine parent, BattleGridSlot commanderGridSlot, bool attackersWon)
        {
            BattleAnimationStateMachine commanderSteps = new BattleAnimationStateMachine();
            if (commanderGridSlot != null)
            {
                bool isHappy = (attackersWon && (commanderGridSlot.OccupantBindings.Team.Value == BattleSquadLayout.Team.Attackers)) || (!attackersWon && (commanderGridSlot.OccupantBindings.Team.Value == BattleSquadLayout.Team.Defenders));
                SkillAnimationTypes animation = isHappy ? SkillAnimationTypes.Victory : SkillAnimationTypes.Defeat;
                commanderSteps.BattleSteps.Add(CreateBattleStep(new PlaySpineAnimationState(commanderGridSlot.AnimationRoot, animationIds[animation])));
                parent.BattleSteps.Add(CreateAddBattleStateMachineStep(parent, commanderSteps));
            }

            return commanderSteps;
        }

        /// <summary>
        /// Creates one slot per shown card. Commanders are always shown, and monsters only with a
        /// TroopCount above 0. The card's prefab is used, with the placeholder prefab as fallback.
        /// A card with neither is skipped with an error. The occupant is placed at its layout
        /// anchor and defenders are mirrored. A stat display, particle root, bindings and stats are
        /// set up, then the attack position or commander image. The slot is stored in the wave,
        /// replacing any slot at that grid type.
        /// </summary>
        private void InitialiseBattleGridSlots(Squad squad, BattleSquadLayout battleSquadLayout, Dictionary<BattleSquadLayout.Team, Dictionary<SquadGridTypes, BattleGridSlot>> wave)
        {
            foreach (var cardPair in squad.SquadCards)
            {
                SquadGridTypes squadGridType = cardPair.Key;
                string cardId = cardPair.Value;
                // −1 remains the key when the definition is missing or has no prefab image, which
                // leads to the placeholder lookup.
                int prefabHashCode = -1;
                int placeHolderHashCode = -1;
                Card card = null;
                bool isBoss = false;

                if (squadGridType == SquadGridTypes.Commander)
                {
                    card = CardInventoryState.Instance.GetCommanders(CardInventoryState.Group.Fake)[cardId];
                    Commanders commander = (Commanders)card.CardId;
                    if (GameDefinitions.Commanders.ContainsKey(commander))
                    {
                        GameDefinitions.Commanders[commander].images.TryGetValue(ImageTypes.Prefab, out prefabHashCode);
                    }
                    placeHolderHashCode = CRCUtils.GenerateInt(placeHolderCommanderAnimationPrefab);
                }
                else
                {
                    card = CardInventoryState.Instance.GetMonsters(CardInventoryState.Group.Fake)[cardId];
                    Monsters monster = (Monsters)card.CardId;
                    if (GameDefinitions.Monsters.ContainsKey(monster))
                    {
                        GameDefinitions.Monsters[monster].images.TryGetValue(ImageTypes.Prefab, out prefabHashCode);


                        if (GameDefinitions.Monsters[monster].MonsterType == MonsterTypes.Boss)
                        {
                            isBoss = true;
                        }
                    }

                    placeHolderHashCode = CRCUtils.GenerateInt(placeHolderMonsterAnimationPrefab);

                }

                bool show = (squadGridType == SquadGridTypes.Commander || card.Stats[Stats.TroopCount] > 0);
                if (!show)
                {
                    continue;
                }

                GameObject prefabResource = BundleRegistry.LoadAsset<GameObject>(prefabHashCode, true);

                if (prefabResource == null)
                {
                    prefabResource = BundleRegistry.LoadAsset<GameObject>(placeHolderHashCode, false);
                    if (prefabResource == null)
                    {
                        HLOutput.LogError(string.Format("Placeholder animation prefab not found for {0}", card.GetCardType().ToString()));
                        continue;
                    }
                }

                GameObject squadPositionObject = battleSquadLayout.OccupantLayout[squadGridType];
                Transform squadPositionTransform = GetAnchorTransform(squadPositionObject);
                Vector3 squadPosition = squadPositionTransform.position;

                bool isAttackingTeam = battleSquadLayout.SquadTeam == BattleSquadLayout.Team.Attackers;

                BattleGridSlot gridSlot = new BattleGridSlot();
                gridSlot.AnimationRoot = UnityEngine.Object.Instantiate(prefabResource, squadPosition, new Quaternion()) as GameObject;
                gridSlot.AnimationRoot.transform.parent = squadPositionTransform;
                gridSlot.AnimationRoot.transform.rotation = new Quaternion();
                gridSlot.Bindings = squadPositionObject.GetComponentInChildren<BattleGridSlotBindings>();
                gridSlot.Bindings.Highlight.Value = BattleGridSlotHighlightState.Inactive;
                Vector3 temp = gridSlot.AnimationRoot.transform.localScale;
                // Defenders get a negative x scale, so a scale of (1,1,1) becomes (−1,1,1) and the
                // model faces left. Other code tests x > 0 for a unit facing right.
                temp.x = temp.x * (isAttackingTeam ? +1 : -1);
                gridSlot.AnimationRoot.transform.localScale = temp;

                gridSlot.OccupantPosition = squadPosition;
                GameObject statContainer = UnityEngine.GameObject.Instantiate(statChangePrefab, squadPosition + statChangePrefab.transform.position, new Quaternion()) as GameObject;
                statContainer.transform.SetParent(gridSlot.AnimationRoot.transform);

                gridSlot.ParticleRoot = new GameObject("particles");
                gridSlot.ParticleRoot.transform.SetParent(gridSlot.AnimationRoot.transform, false);
                gridSlot.ParticleRoot.transform.localScale = temp;

                // Attacker particle roots (positive x) are turned 180° about Y, and defender roots
                // keep their rotation.
                gridSlot.ParticleRoot.transform.Rotate(new Vector3(0f, temp.x > 0 ? particleFacingRotationDegreesX : 0f, 0f), Space.Self);

                gridSlot.ParticleSystems = new Dictionary<int, ParticleSystem>();
                gridSlot.OccupantBindings = statContainer.GetComponentInChildren<BattleGridSlotOccupantBindings>();

                gridSlot.OccupantBindings.SkillOutcomeText.Value = string.Empty;
                gridSlot.OccupantBindings.SkillOutcomeColor.Value = notificationColor;
                gridSlot.OccupantBindings.SquadGridType.Value = squadGridType;
                gridSlot.Bindings.SquadGridType.Value = squadGridType;
                gridSlot.OccupantBindings.Name.Value = (new OptionallyLocalisedString(card.Labels[LabelTypes.Name])).ToString();
                gridSlot.OccupantBindings.Rarity.Value = card.CardRarity;
                gridSlot.OccupantBindings.Team.Value = battleSquadLayout.SquadTeam;
                if (card.Stats != null)
                {
                    foreach (var statPair in card.Stats)
                    {
                        gridSlot.OccupantBindings.Stats[statPair.Key].Value = statPair.Value;
                    }
                            
                    if (isBoss)
                    {
                        // A boss's final troop count comes from the last log's objective total HP.
                        // Other units use their starting troop count.
                        gridSlot.OccupantBindings.Stats[Stats.FinalTroopCount].Value = battleLogs[battleLogs.Count - 1].Report.BattleObjectiveTotalHP;
                    }
                    else
                    {
                        gridSlot.OccupantBindings.Stats[Stats.FinalTroopCount].Value = gridSlot.OccupantBindings.Stats[Stats.TroopCount].Value;
                    }
                }


                if (squadGridType != SquadGridTypes.Commander)
                {
                    GameObject attackAnchor = battleSquadLayout.AttackLayout[squadGridType];
                    Transform attackAnchorTransform = GetAnchorTransform(attackAnchor);
                    gridSlot.AttackerPosition = attackAnchorTransform.position;
                }
                else
                {
                    Sprite sprite = BundleRegistry.LoadAsset<Sprite>(card.Images[ImageTypes.Main]);

                    if (isAttackingTeam)
                    {
                        AttackerCommanderImage.Value = sprite;
                    }
                    else
                    {
                        DefenderCommanderImage.Value = sprite;
                    }
                }

                AudioAnimHandler tmpHandler = gridSlot.AnimationRoot.GetComponentInChildren<AudioAnimHandler>();
                if (tmpHandler != null)
                {
                    tmpHandler.debugLogEvents = true;
                    LoadMonsterAudioBank(tmpHandler.monsterType);
                }

                // Assigning by key lets a later call at the same grid type replace the slot.
                wave[battleSquadLayout.SquadTeam][squadGridType] = gridSlot;
            }
        }

        /// <summary>
        /// Asserts an attacker squad exists, and silently ignores a null defender squad. Sets the
        /// team's local-player flag, id, name, avatar thumbnail for the hero avatar and state, and
        /// alliance, then creates the slots. Defenders are set up once per wave, so their bindings
        /// end up with the last wave's values.
        /// </summary>
        private void InitialiseTeam(Squad squad, BattleSquadLayout.Team team, Dictionary<BattleSquadLayout.Team, Dictionary<SquadGridTypes, BattleGridSlot>> wave, string playerId, string playerName, string allianceName, HeroAvatars heroAvatar, HeroStates heroState)
        {
            HLAssert.True((team != BattleSquadLayout.Team.Attackers || squad != null), "Attacking battle squad must be valid");

            if (squad != null)
            {
                playerBindings[team].Value = PlayerState.me != null && PlayerState.me.PlayerId == playerId;
                playerIdBindings[team].Value = playerId;
                playerNameBindings[team].Value = playerName;
                playerAvatarBindings[team].SetCRC(GameDefinitions.HeroAvatars[heroAvatar].AvatarThumbs[heroState], 0);
                allianceNameBindings[team].Value = allianceName;

                BattleSquadLayout team1Layout = GetLayout(team);
                InitialiseBattleGridSlots(squad, team1Layout, wave);
            }
        }

        /// <summary>
        /// Destroys only the occupant objects. The slot bindings belong to the scene layout and are
        /// left in place.
        /// </summary>
        private void DestroyBattleGridSlotOccupants(ICollection<BattleGridSlot> slots)
        {
            foreach (var slot in slots)
            {
                UnityEngine.Object.Destroy(slot.AnimationRoot);
            }
        }

        /// <summary>
        /// Paused gives 0 whatever the speed. Playing at a 2.0 scale gives 2.
        /// </summary>
        private float GetPlaybackTimeScale()
        {
            return timeScale * playbackSpeedScale;
        }

        /// <summary>
        /// Converts seconds into a fraction of playback. For example, 15 seconds of a 60-second
        /// playback gives 0.25.
        /// </summary>
        private float GetPlaybackProgress(float elapsed)
        {
            return (1.0f / playbackDuration) * elapsed;
        }

        /// <summary>
        /// Keys for timelineBookmarkGenerators. SortTimelineBookmarks merges the two death types,
        /// and AddTimelineBookmark gives Siege its own layout.
        /// </summary>
        public enum TimelineBookmark
        {
            AttackerMonsterDeath,
            DefenderMonsterDeath,
            NewRound,
            Siege
        }
    }
}
