/*
 * Displays one Card, either a monster or a commander, by copying its data into many Bindable
 * fields that UI bindings read. Refresh queues the view on CardViewManager when that singleton
 * exists, and otherwise calls RefreshImmediate. RefreshImmediate recomputes everything in one
 * pass: stamina, type, skills, synthesis flags, drag state, research progress, the detailed stats
 * request and the status message. A coroutine started in OnEnable or OnActivate calls Refresh
 * every second; OnDeactivate stops it, and RefreshImmediate itself calls OnDeactivate. Button
 * methods send server messages, and all views share one static sprite cache.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Lorsalio.Localisation;
using Lorsalio.Server;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using Lorsalio.Utils;
using Lorsalio.Websocket;
using UnityEngine;
using UnityEngine.UI;
using Image = UnityEngine.UI.Image;
using StringTable = Lorsalio.Localisation.StringTable;
using OptionallyLocalisedString = Lorsalio.Localisation.OptionallyLocalisedString;

namespace MileRa
{
    /// <summary>
    /// Item is the Card shown. Labels, Stats, NetworkBusy, PopulateImages and the image-cache hooks
    /// come from the NetworkItemView base class.
    /// </summary>
    public class CardView : NetworkItemView<Card>
    {
        /// <summary>
        /// When true, monster cards whose real skills are fewer than their definition's skills are
        /// padded with skills taken from a fake copy of the monster.
        /// </summary>
        [SerializeField]
        public bool ShowLockedSkills;
        [SerializeField]
        Image SelectedImage;
        /// <summary>
        /// Gates both sending CalculateStartingStats and subscribing to its response. OnEnable and
        /// OnDisable each read this flag, so it must hold the same value at both times or the
        /// handler stays subscribed.
        /// </summary>
        [SerializeField]
        bool RequestStartingStats;

        public readonly Bindable<CardTypes> CardType = new Bindable<CardTypes>();
        public readonly Bindable<DateTime> ProductionEndTime = new Bindable<DateTime>();
        public readonly Bindable<DateTime> StaminaMaxTime = new Bindable<DateTime>();
        public readonly Bindable<bool> IsInSquad = new Bindable<bool>();
        public readonly Bindable<bool> InSquadView = new Bindable<bool>();
        public readonly Bindable<int> SquadIndex = new Bindable<int>();
        public readonly Bindable<string> BaseName = new Bindable<string>();
        public readonly Bindable<float> StaminaCap = new Bindable<float>();
        public readonly Bindable<float> StaminaPercent = new Bindable<float>();
        public readonly Bindable<bool> LowStamina = new Bindable<bool>();
        public readonly Bindable<float> LevelUpProgress = new Bindable<float>();
        public readonly Bindable<int> LevelMax = new Bindable<int>();
        public readonly Bindable<bool> IsMonster = new Bindable<bool>();
        public readonly Bindable<MonsterTypes> MonsterType = new Bindable<MonsterTypes>();
        public readonly Bindable<CommanderStates> CommanderState = new Bindable<CommanderStates>();
        /// <summary>
        /// Starts as an empty list so bindings never see null, and RefreshImmediate substitutes an
        /// empty list when the card has no prerequisites.
        /// </summary>
        public readonly Bindable<List<Prerequisite>> Prerequisites = new Bindable<List<Prerequisite>>(new List<Prerequisite>());
        public readonly Bindable<List<BattleSkill>> Skills = new Bindable<List<BattleSkill>>(new List<BattleSkill>());
        public readonly Bindable<SquadStates> SquadState = new Bindable<SquadStates>();
        public readonly Bindable<bool> AwayFromBase = new Bindable<bool>();
        public readonly Bindable<bool> IsNew = new Bindable<bool>();
        public readonly Bindable<bool> CanEnhance = new Bindable<bool>();
        public readonly Bindable<bool> CanResetStats = new Bindable<bool>();
        public readonly Bindable<bool> CanModify = new Bindable<bool>();
        /// <summary>
        /// Has no initial value, so it stays null until a non-null card is refreshed. After that it
        /// holds the commander's affinities, or an empty list for monsters.
        /// </summary>
        public readonly Bindable<List<RaceAffinity>> Affinities = new Bindable<List<RaceAffinity>>();
        /// <summary>
        /// Only commander refreshes write this, one entry per slot in the commander definition.
        /// Nothing here resets it, so the values remain when Item later becomes a monster.
        /// </summary>
        public DictionaryWithNew<SquadGridTypes, Bindable<bool>> ValidSlots = new DictionaryWithNew<SquadGridTypes, Bindable<bool>>();
        public readonly Bindable<bool> IsFake = new Bindable<bool>();
        public readonly Bindable<bool> IsAuctionCard = new Bindable<bool>();
        public readonly Bindable<bool> IsSelected = new Bindable<bool>();
        public readonly Bindable<bool> IsFavourite = new Bindable<bool>();
        public readonly Bindable<bool> IsDisabled = new Bindable<bool>();
        public readonly Bindable<bool> IsValidForSynthesis = new Bindable<bool>();
        public readonly Bindable<bool> IsPlayers = new Bindable<bool>();
        public readonly Bindable<bool> LowPredictedStamina = new Bindable<bool>();
        public readonly Bindable<bool> RequestingDetailedStats = new Bindable<bool>();
        public readonly Bindable<Rarities> Rarity = new Bindable<Rarities>();
        public readonly Bindable<bool> SynthesisActive = new Bindable<bool>();
        public readonly Bindable<bool> CanSynthesis = new Bindable<bool>();
        public readonly Bindable<bool> CanSynthesisEnhance = new Bindable<bool>();
        public readonly Bindable<bool> CanSynthesisAcquire = new Bindable<bool>();
        public readonly Bindable<bool> CanSynthesisAcquireToEmptySlot = new Bindable<bool>();
        public readonly Bindable<bool> SynthesisReady = new Bindable<bool>();
        public readonly Bindable<bool> SynthesisToUpdate = new Bindable<bool>();
        public readonly Bindable<EntityUpgrade> CurrentUpgrade = new Bindable<EntityUpgrade>();
        public readonly Bindable<float> ResearchProgress = new Bindable<float>();

        /// <summary>
        /// Inventory id of the card that DetailedStats belongs to. When Item's id differs from it,
        /// the detailed stats are cleared and a new request is allowed.
        /// </summary>
        private string lastInventoryId="";
        public readonly Bindable<bool> DisableDialogs = new Bindable<bool>(false);
        public readonly Bindable<string> MessageText = new Bindable<string>();

        public readonly Bindable<Monsters> Monster = new Bindable<Monsters>();

        /// <summary>
        /// Starts with an empty delegate, so OnSelected can invoke it even when nothing has
        /// subscribed.
        /// </summary>
        public event Action<CardView> _onSelected = delegate { };

        /// <summary>
        /// Defaults to ShowInfo, the first enum value. It decides what OnSelected does and whether
        /// dragging is allowed.
        /// </summary>
        private CardView.SelectionType selectionType;
        /// <summary>
        /// Optional Canvas on the same object. It is hidden by OnDeactivate(false) and shown again
        /// by OnActivate.
        /// </summary>
        private Canvas canvas;
        private CardDragHandler dragHandler;

        public enum SelectionType
        {
            ShowInfo,
            Favourites,
            Select
        }

        /// <summary>
        /// Filled from Item.StatsBreakdown for each stat in CardStatsBreakdown.ContainedStats.
        /// ClearDetailedStats sets the values to null but keeps the keys.
        /// </summary>
        public readonly DictionaryWithNew<Stats, Bindable<CardDetailStat>> DetailedStats = new DictionaryWithNew<Stats, Bindable<CardDetailStat>>();

        public bool IsInvalid { get; set; }

        /// <summary>
        /// Set to true in Awake. When false, RefreshImmediate disables the drag handler.
        /// </summary>
        public bool CanConfigure { get; set; }

        /// <summary>
        /// Handle of the repeating refresh loop; null means it is not running. Every start is
        /// guarded by a null check so two loops never run at once.
        /// </summary>
        private Coroutine refreshCoroutine;

        public void SetButton(CardView.SelectionType type)
        {
            selectionType = type;
        }

        public void SetInSquadView(bool inSquadView)
        {
            InSquadView.Value = inSquadView;
        }

        /// <summary>
        /// Lets CardViewManager batch refreshes when it exists. Without the manager the view
        /// refreshes at once.
        /// </summary>
        public override void Refresh()
        {
            if (MonoSingleton<CardViewManager>.Instance != null)
            {
                MonoSingleton<CardViewManager>.Instance.AddToQueue(this);
            }
            else
            {
                RefreshImmediate();
            }
        }

        public override void RefreshImmediate()
        {
            // Calls the base class Refresh, not the override above, so it does not queue itself
            // again.
            base.Refresh();

            // Clears labels and stats before repopulating, so values from a previously shown card
            // don't remain when the new card lacks them.
            BindingUtils.ClearValues(Labels);
            BindingUtils.ClearValues(Stats);

            Card card = Item;
            if (card == null)
            {
                // A null card resets only Skills. Every other bindable keeps the value it had
                // before.
                Skills.Value = new List<BattleSkill>();
                return;
            }

            PopulateImages(card.Images);
            BindingUtils.PopulateStrings(Labels, card.Labels);

            // Brings the card's stamina up to date before its stats are copied.
            card.UpdateStaminaValue();

            IsPlayers.Value = card.IsPlayers;
            IsAuctionCard.Value = card.IsAuctionCard;
            // Stats are floored for display, so 12.7 shows as 12.
            BindingUtils.Populate(Stats, card.Stats, (float stat) => (float)Mathf.FloorToInt(stat));

            // Auction cards show the default stamina as both value and cap, so they always appear
            // full and never low.
            if (IsAuctionCard)
            {
                Stats[MileRa.Stats.Stamina].Value = GameDefinitions.GlobalSettingAsFloat(GlobalSettings.DefaultStamina);
                Stats[MileRa.Stats.StaminaCapInventory].Value = GameDefinitions.GlobalSettingAsFloat(GlobalSettings.DefaultStamina);
                Stats[MileRa.Stats.StaminaCapSquad].Value = GameDefinitions.GlobalSettingAsFloat(GlobalSettings.DefaultStamina);
                StaminaCap.Value = GameDefinitions.GlobalSettingAsFloat(GlobalSettings.DefaultStamina);
                StaminaPercent.Value = 1f;
                LowStamina.Value = false;
            }
            else
            {
                StaminaCap.Value = card.StaminaCap;
                // For example, stamina 30 with cap 120 gives 0.25. A cap of 0 gives Infinity or
                // NaN through float division, not an exception.
                StaminaPercent.Value = Stats[MileRa.Stats.Stamina].Value / StaminaCap.Value;
                // The comparison is inclusive: with a threshold of 20, stamina of exactly 20
                // counts as low.
                LowStamina.Value = Stats[MileRa.Stats.Stamina].Value <= GameDefinitions.GlobalSettingAsInt(GlobalSettings.LowStaminaThreshold);
            }

            CardType.Value = card.GetCardType();
            IsMonster.Value = (card.GetCardType() == CardTypes.Monster);
            IsFake.Value = card.IsFake;

            if (IsMonster.Value)
            {
                // A monster's CardId is cast directly to the Monsters enum and used to look up its
                // MonsterType in the definitions.
                Monster.Value = (Monsters)card.CardId;
                MonsterType.Value=GameDefinitions.Monsters[(Monsters)(card.CardId)].MonsterType;
            }
            else
            {
                // Non-monster cards get fixed placeholder values here.
                Monster.Value = Monsters.TestBugMonster;
                MonsterType.Value = MonsterTypes.TypeNone;
            }

            IsFavourite.Value = card.IsFavourite;

            // CanResetStats is true only for a monster whose spendable stats include at least one
            // positive StatBonus. The loop stops at the first bonus it finds.
            bool hasAnyValidStatBonus = false;
            if (IsMonster.Value)
            {
                foreach (Stats stat in CardStatsBreakdown.ContainedStats)
                {
                    if (CardStatsView.CanSpendPointsOnStat(stat))
                    {
                        CardDetailStat statBreakdown = (Item as Monster).GetSingleStatBreakdown(stat);
                        if (statBreakdown.StatBonus > 0)
                        {
                            hasAnyValidStatBonus = true;
                            break;
                        }
                    }    
                }
            }
            CanResetStats.Value = hasAnyValidStatBonus;

            ProductionEndTime.Value = card.ProductionEndTime;
            StaminaMaxTime.Value = card.StaminaMaxTime;

            // The threshold is written into the Stats dictionary so bindings can show it. For
            // example, 50 experience against 200 needed gives progress 0.25; a threshold of 0 or
            // less shows progress 1.
            float xpToNext = CalculateXpToLevelUp();
            Stats[MileRa.Stats.ExperienceToLevelUp].Value = xpToNext; 
            LevelUpProgress.Value = (xpToNext > 0) ? Stats[MileRa.Stats.Experience].Value / xpToNext: 1;
            LevelMax.Value = GameDefinitions.GlobalSettingAsInt(GlobalSettings.LevelCap);

            IsInSquad.Value = card.IsInSquad;
            SquadIndex.Value = card.SquadIndex;
            BaseName.Value = card.BaseName;
            SquadState.Value = card.State;
            // The state label is the localised string that the squad-state definition gives for
            // the card's current state.
            Labels[LabelTypes.State].Value = StringTable.GetString(GameDefinitions.SquadStateDefinitions[SquadState.Value].Labels[LabelTypes.State]);
            bool awayFromBase = card.AwayFromBase();
            AwayFromBase.Value = awayFromBase;
            // A card can be modified only while it is at its base and has no troops in production.
            // Commanders can be blocked further below.
            CanModify.Value = (!awayFromBase) && Stats[MileRa.Stats.TroopsInProduction] == 0;
            Prerequisites.Value = (Item.Prerequisites != null) ? Item.Prerequisites : new List<Prerequisite>();
            CommanderState.Value = card.CommanderState;
            // A locked commander is shown as Available once its prerequisites are met. Only the
            // bindable changes; card.CommanderState is left as it is.
            if (card.CommanderState == CommanderStates.Locked)
            {
                if (MonoSingleton<EntityState>.Instance.PrerequisitesMet(Prerequisites.Value, false, false))
                {
                    CommanderState.Value = CommanderStates.Available;
                }
            }

            List<RaceAffinity> affinities = new List<RaceAffinity>();

            if (CardType.Value == CardTypes.Commander)
            {
                // Check if we can modify the card
                if (CanModify.Value && IsInSquad.Value)
                {
                    // A commander in a squad cannot be modified while any monster in the other
                    // squad slots has troops in production. The commander slot itself is skipped.
                    Squad squad = MonoSingleton<SquadState>.Instance.Squads[card.SquadId];
                    if (squad != null)
                    {
                        foreach (KeyValuePair<SquadGridTypes, string> slot in squad.SquadCards)
                        {
                            if (slot.Key == SquadGridTypes.Commander)
                            {
                                continue;
                            }
                            // Squad slots hold inventory ids, which are looked up among the real
                            // (non-fake) monsters.
                            Monster monster = MonoSingleton<CardInventoryState>.Instance.GetMonsters(CardInventoryState.Group.Real)[slot.Value];
                            if (monster != null && monster.Stats[MileRa.Stats.TroopsInProduction] > 0)
                            {
                                CanModify.Value = false;
                                break;
                            }
                        }
                    }
                }

                // Add commander skills
                CommanderDefinition commander = GameDefinitions.Commanders[(Commanders)(card.CardId)];
                if (commander != null)
                {
                    List<BattleSkill> commanderSkills = new List<BattleSkill>();
                    // A commander has exactly one skill, built at the commander's current level.
                    commanderSkills.Add(new BattleSkill(commander.Skill, (int)Stats[MileRa.Stats.Level].Value, 0, 0, IsFake));
                    Skills.Value = commanderSkills;

                    foreach (var slot in commander.validSlots)
                    {
                        ValidSlots[slot.Key].Value = slot.Value;
                    }

                    foreach (var affinity in commander.affinity)
                    {
                        affinities.Add(new RaceAffinity(affinity.Key, affinity.Value));
                    }
                }

                // Commanders never show enhance or synthesis options and are never marked new.
                CanEnhance.Value = false;
                CanSynthesisEnhance.Value = false;
                CanSynthesisAcquire.Value = false;
                CanSynthesisAcquireToEmptySlot.Value = false;
                CanSynthesis.Value = false;

                IsNew.Value = false;
            }
            else if (CardType.Value == CardTypes.Monster)
            {
                // Synthesis flags are computed only for monsters. SynthesisActive is false when no
                // SynthesisPage exists.
                SynthesisActive.Value = MonoSingleton<SynthesisPage>.Instance != null ? MonoSingleton<SynthesisPage>.Instance.IsActive.Value : false;
                bool canEnhance = card.CanSynthesisEnhance();
                // The skill-level flags need both the card's general permission and skills being
                // available for that action.
                bool canEnhanceSkills = card.SynthesisEnhanceSkillsAvailable() && canEnhance;
                bool canAcquire = card.CanSynthesisAcquire();
                bool canAcquireSkill = card.SynthesisAcquireSkillsAvailable() && canAcquire;
                // Only fake cards that are unique are marked as new.
                IsNew.Value = card.IsFake && card.IsUnique();
                CanEnhance.Value = canEnhance;
                CanSynthesisEnhance.Value = canEnhanceSkills;
                CanSynthesisAcquire.Value = canAcquireSkill;
                // Also requires the card to pass CanSynthesisAcquire when called with true.
                CanSynthesisAcquireToEmptySlot.Value = canAcquireSkill && card.CanSynthesisAcquire(true);
                CanSynthesis.Value = canEnhanceSkills || canAcquireSkill;
            }

            Affinities.Value = affinities;

            if (IsMonster.Value)
            {
                // ToList copies the array, so padding the list below doesn't change card.Skills
                // itself.
                List<BattleSkill> cardSkills = card.Skills != null ? card.Skills.ToList() : new List<BattleSkill>();

                // Append fake skills if any locked skill slots are available
                if (ShowLockedSkills)
                {
                    MonsterDefinition def = GameDefinitions.Monsters[(Monsters)Item.CardId];
                    if (cardSkills.Count < def.Skills.Count)
                    {
                        // Registers a fake copy of the monster in the Fake group under its
                        // InventoryId, then appends the copy's extra skills. For example, with 2
                        // real skills and a copy holding 4, the skills at indices 2 and 3 are
                        // appended.
                        DictionaryWithDefault<string, Monster> fakeMonsters = MonoSingleton<CardInventoryState>.Instance.GetMonsters(CardInventoryState.Group.Fake);
                        Monster fakeMonster = new Monster(card as Monster);
                        fakeMonsters[fakeMonster.InventoryId] = fakeMonster;
                        for (int i = cardSkills.Count; i < fakeMonster.Skills.Length; i++)
                        {
                            cardSkills.Add(fakeMonster.Skills[i]);
                        }
                    }
                }

                // Setting IsFake through the list indexer only compiles because BattleSkill is a
                // class, so this also marks the card's own skill objects.
                for (int i = 0; i < cardSkills.Count; ++i)
                {
                    cardSkills[i].IsFake = card.IsFake;
                }

                List<BattleSkill> currentSkills = Skills.Value;
                // Skills is replaced only when the count changes or any position has a different
                // EntityId or entity Type. Otherwise the bound list is left in place on each
                // refresh.
                bool skillsDirty = currentSkills == null || currentSkills.Count != cardSkills.Count;
                if (!skillsDirty)
                {
                    for (int i = 0; i < cardSkills.Count; ++i)
                    {
                        BattleSkill newSkill = cardSkills[i];
                        BattleSkill currentSkill = currentSkills[i];
                        if (currentSkill.EntityId != newSkill.EntityId || (newSkill.Entity != null && currentSkill.Entity != null && newSkill.Entity.Type != currentSkill.Entity.Type))
                        {
                            skillsDirty = true;
                            break;
                        }
                    }
                }

                if (skillsDirty)
                {
                    Skills.Value = cardSkills;
                }

                // Each flag is true if at least one skill has it.
                bool synthesisReady = false;
                bool synthesisToUpdate = false;
                int cardSkillCount = cardSkills.Count;
                for (int i = 0; i < cardSkillCount; i++)
                {
                    BattleSkill skill = cardSkills[i];
                    synthesisReady |= skill.IsSynthesisReady;
                    synthesisToUpdate |= skill.IsSynthesisToUpdate;
                }
                SynthesisReady.Value = synthesisReady;
                SynthesisToUpdate.Value = synthesisToUpdate;
            }

            // Dragging is off in Select mode or when the view isn't configurable. In a squad view
            // it works only while the card is at its base; everywhere else it is on.
            if (dragHandler != null)
            {
                if (selectionType == SelectionType.Select || !CanConfigure)
                {
                    dragHandler.enabled = false;
                }
                else if (InSquadView.Value == true)
                {
                    dragHandler.enabled = !AwayFromBase.Value;
                }
                else
                {
                    dragHandler.enabled = true;
                }
            }

            // With the default argument this only stops the one-second loop and leaves Item and
            // the canvas as they are. The loop stays stopped until OnActivate or OnEnable starts
            // it again.
            OnDeactivate();

            // Predicted stamina is checked only inside a SquadView. It is low when movement uses
            // stamina and the stamina predicted on arrival is 0 or less.
            SquadView squadView = GetComponentInParent<SquadView>();
            if (squadView != null)
            {
                LowPredictedStamina.Value = squadView.MovementUsesStamina() && Item.PredictStaminaOnArrival(squadView.RemainingMovement(), squadView.TimeLeftToDestination) <= 0.0;
            }
            else
            {
                LowPredictedStamina.Value = false;
            }

            Rarity.Value = card.CardRarity;

            RefreshResearchState();

            // When the card changes, its old detailed stats and any pending request flag are
            // dropped, so a request can be sent for the new card.
            if (Item.InventoryId != lastInventoryId)
            {
                lastInventoryId = Item.InventoryId;
                ClearDetailedStats();
                RequestingDetailedStats.Value = false;
            }

            RequestingDetailedStats.Value = RequestBattleStats();

            // Runs last because it reads LowStamina, LowPredictedStamina, SquadState and the other
            // values set above.
            GenerateMessageText();

        }

        /// <summary>
        /// The first matching case wins. Returning, deploying and reinforcing states come first;
        /// then the two stamina messages, which apply only to real monsters with nothing in
        /// production; then the production message. For example, a deploying monster with low
        /// stamina shows the deploying text.
        /// </summary>
        private void GenerateMessageText()
        {
            bool noProduction = Stats[MileRa.Stats.TroopsInProduction] == 0;
            bool lowStamina = LowStamina.Value;
            bool lowPredictedStamina = LowPredictedStamina.Value;
            bool isMonster = IsMonster.Value;
            bool isFake = IsFake.Value;
            SquadStates squadState = SquadState.Value;
            if (squadState == SquadStates.Returning)
            {
                MessageText.Value = StringTable.GetString(Strings.SQUAD_STATE_RETURNING);
            }
            else if (squadState == SquadStates.Deploying)
            {
                MessageText.Value = StringTable.GetString(Strings.SQUAD_STATE_DEPLOYING);
            }
            else if (squadState == SquadStates.Reinforcing)
            {
                MessageText.Value = StringTable.GetString(Strings.SQUAD_STATE_REINFORCING);
            }
            else if (noProduction && lowStamina && !lowPredictedStamina && isMonster && !isFake)
            { 
                MessageText.Value = StringTable.GetString(Strings.CARD_LOW_STAMINA);
            }
            else if (noProduction && lowPredictedStamina && isMonster && !isFake)
            {
                MessageText.Value = StringTable.GetString(Strings.INSUFFICIENT_STAMINA);
            }
            else if (!noProduction && isMonster)
            {
                MessageText.Value = StringTable.GetString(Strings.PRODUCTION);
            }
            else
            {
                MessageText.Value = string.Empty;
            }
        }

        /// <summary>
        /// Sets every value to null but keeps the keys, so existing bindings stay attached.
        /// </summary>
        private void ClearDetailedStats()
        {
            foreach (var detailStat in DetailedStats.Values)
            {
                detailStat.Value = null;
            }
        }
        /// <summary>
        /// Progress starts at 1, meaning no research. It drops below 1 only while the current
        /// monster-skill upgrade targets one of this card's skills. For example, a 600-second
        /// upgrade that is 240 seconds in gives 0.4. CurrentUpgrade is exposed only while progress
        /// is below 1.
        /// </summary>
        private void RefreshResearchState()
        {
            // Update research state
            float progress = 1;
            EntityUpgrade upgrade = MonoSingleton<EntityState>.Instance.CurrentUpgrade(EntityCategories.MonsterSkill);
            if (upgrade != null)
            {
                string researchingId = upgrade.Parent.ID;
                int prodSkillsCount = Item.Skills.Length;
                for (int i = 0; i < prodSkillsCount; ++i)
                {
                    if (Item.Skills[i].EntityId == researchingId)
                    {
                        // Clamps the current time to the end time, so an overdue upgrade reports
                        // exactly 1.
                        DateTime endTime = ServerTime.CurrentTime > upgrade.EndTime ? upgrade.EndTime : ServerTime.CurrentTime;
                        TimeSpan ts = endTime - upgrade.StartTime;
                        TimeSpan all = upgrade.EndTime - upgrade.StartTime;
                        progress = (float)(ts.TotalSeconds / all.TotalSeconds);
                        break;
                    }
                }
            }
            CurrentUpgrade.Value = (progress < 1) ? upgrade : null;
            ResearchProgress.Value = progress;
        }

        /// <summary>
        /// Runs only for active monster views with RequestStartingStats set, and creates a local
        /// breakdown when the card has none. The server request goes out once, for real in-squad
        /// cards whose breakdown is still local, and the flag stays true until the response
        /// arrives. The breakdown is copied into DetailedStats in every case.
        /// </summary>
        private bool RequestBattleStats()
        {
            if (IsMonster.Value && this.gameObject.activeInHierarchy && RequestStartingStats)
            {
                if (Item.StatsBreakdown == null)
                {
                    Item.StatsBreakdown = new CardStatsBreakdown(Item as Monster);
                }
                bool requestNeeded = Item.IsInSquad && RequestingDetailedStats.Value == false && Item.StatsBreakdown.IsLocal && !Item.IsFake;
                if (requestNeeded)
                {
                    GameServer4X.Send(new CalculateStartingStats(){cardId = Item.InventoryId});
                    RequestingDetailedStats.Value = true;
                }
            }
            RefreshStatsFromBreakdown();
            return RequestingDetailedStats.Value;
        }

        private void RefreshStatsFromBreakdown()
        {
            if (Item.StatsBreakdown != null)
            {
                foreach (Stats stat in CardStatsBreakdown.ContainedStats)
                {
                    DetailedStats[stat].Value = Item.StatsBreakdown.Get(stat);
                }
            }
        }

        /// <summary>
        /// Responses for another card, for a fake card or with pointsSpent set are ignored. A
        /// matching response fills the breakdown with server data, refreshes DetailedStats and
        /// clears the pending flag.
        /// </summary>
        private void OnCalculateStartingStatsResponse(Lorsalio.Server.CalculateStartingStatsResponse response)
        {
            if (Item != null && !Item.IsFake && response.cardId == Item.InventoryId && response.pointsSpent == false)
            {
                if (Item.StatsBreakdown == null)
                {
                    Item.StatsBreakdown = new CardStatsBreakdown(Item as Monster);
                }
                Item.StatsBreakdown.SetServerData(response);
                RefreshStatsFromBreakdown();
                RequestingDetailedStats.Value = false;
            }
        }

        /// <summary>
        /// Both components are optional, and the code checks them for null or falsy before use
        /// (except in SetDraggable).
        /// </summary>
        protected override void Awake()
        {
            base.Awake();
            dragHandler = base.gameObject.GetComponent<CardDragHandler>();
            canvas = base.gameObject.GetComponent<Canvas>();
            CanConfigure = true;
        }

        /// <summary>
        /// Each subscription here is undone in OnDisable. The loop waits one second before its
        /// first Refresh.
        /// </summary>
        protected override void OnEnable()
        {
            base.OnEnable();

            if (dragHandler)
            {
                dragHandler.OnClonedForDrag += OnCardViewClonedForDrag;
            }

            EntityState.EntitiesUpdated.Add(OnEntitiesUpdated);
            
            if (RequestStartingStats)
            {
                GameServer4X._onCalculateStartingStats += OnCalculateStartingStatsResponse;
            }

            if (refreshCoroutine == null)
            {
                refreshCoroutine = StartCoroutine(RefreshInSeconds(1f));
            }
        }

        /// <summary>
        /// Unsubscribes and stops the loop before calling the base class OnDisable.
        /// </summary>
        protected override void OnDisable()
        {
            if (dragHandler)
            {
                dragHandler.OnClonedForDrag -= OnCardViewClonedForDrag;
            }

            EntityState.EntitiesUpdated.Remove(OnEntitiesUpdated);

            if (RequestStartingStats)
            {
                GameServer4X._onCalculateStartingStats -= OnCalculateStartingStatsResponse;
            }

            if (refreshCoroutine != null)
            {
                StopCoroutine(refreshCoroutine);
                refreshCoroutine = null;
            }

            base.OnDisable();
        }

        /// <summary>
        /// Restarts the periodic loop if it was stopped and shows the canvas.
        /// </summary>
        public void OnActivate()
        {
            if (refreshCoroutine == null)
            {
                refreshCoroutine = StartCoroutine(RefreshInSeconds(1f));
            }

            if (canvas != null)
            {
                canvas.enabled = true;
            }
        }

        /// <summary>
        /// Passing false, and only when a canvas exists, also hides the canvas and drops Item and
        /// the skill list so the view can be reused.
        /// </summary>
        public void OnDeactivate(bool visible=true)
        {
            if (refreshCoroutine != null)
            {
                StopCoroutine(refreshCoroutine);
                refreshCoroutine = null;
            }

            if (visible == false && canvas != null)
            {
                canvas.enabled = false;

                Item = null;
                Skills.Value = new List<BattleSkill>();
            }
        }

        /// <summary>
        /// Static, so it pauses the periodic refresh of every CardView at once. The coroutines keep
        /// running but skip Refresh.
        /// </summary>
        public static bool refreshEnabled = true;

        /// <summary>
        /// The drag clone shows the same card as the original view.
        /// </summary>
        private void OnCardViewClonedForDrag(GameObject clonedGameObject)
        {
            clonedGameObject.GetComponent<CardView>().Item = Item;
        }

        /// <summary>
        /// Compares Entity references, not ids.
        /// </summary>
        private bool HasSkillEntity(Entity e)
        {
            for (int i = 0; i < Item.Skills.Length; ++i)
            {
                BattleSkill skill = Item.Skills[i];
                if (skill.Entity == e)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Only the research state is refreshed, and only when an updated entity is one of the
        /// card's skill entities.
        /// </summary>
        protected virtual void OnEntitiesUpdated(List<Entity> entities)
        {
            if (Item == null)
            {
                return;
            }

            Entity upgrade = entities.Find((Entity e) => HasSkillEntity(e));
            if (upgrade != null)
            {
                RefreshResearchState();
            }
        }

        /// <summary>
        /// Computes Round(level ^ order * base + buffer), taking level as 1 when the stat is
        /// missing. For example, level 3, order 2, base 100 and buffer 50 give 9 * 100 + 50 = 950.
        /// </summary>
        private float CalculateXpToLevelUp()
        {
            float power = GameDefinitions.GlobalSettingAsFloat(GlobalSettings.CardLevelUpOrder);
            float percentToLevelUp = GameDefinitions.GlobalSettingAsFloat(GlobalSettings.CardLevelUpBase);
            float levelBuffer = GameDefinitions.GlobalSettingAsFloat(GlobalSettings.CardLevelUpBuffer);
            return Mathf.Round(Mathf.Pow(Item.Stats.TryGetWithDefault(MileRa.Stats.Level, 1), power) * percentToLevelUp + levelBuffer);
        }

        /// <summary>
        /// Loops until stopped with StopCoroutine, reusing one WaitForSeconds object.
        /// </summary>
        private IEnumerator RefreshInSeconds(float seconds)
        {
            WaitForSeconds waitTime = new WaitForSeconds(seconds);
            while (true)
            {
                yield return waitTime;
                if (refreshEnabled)
                {
                    Refresh();
                }
            }
        }

        // Button functions
        public void ToggleSelectionHighlight()
        {
            SetSelected(!IsSelected.Value);
        }
        /// <summary>
        /// Does nothing while a network request is busy. The optional highlight image follows
        /// IsSelected.
        /// </summary>
        public void SetSelected(bool selected)
        {
            if (!NetworkBusy.Value)
            {
                if (IsSelected.Value != selected)
                {
                    IsSelected.Value = selected;
                }
                if (SelectedImage)
                {
                    SelectedImage.gameObject.SetActive(IsSelected.Value);
                }
            }
        }

        public void SetDisabled(bool disabled)
        {
            if (IsDisabled.Value != disabled)
            {
                IsDisabled.Value = disabled;
            }
        }

        /// <summary>
        /// Sets CanDrag and the drag handlers separately from the dragHandler.enabled value that
        /// RefreshImmediate sets.
        /// </summary>
        public void SetDraggable(bool draggable)
        {
            if (draggable)
            {
                dragHandler.CanDrag = true;
                dragHandler.EnableDragHandlers();
            }
            else
            {
                dragHandler.CanDrag = false;
                dragHandler.DisableDragHandlers();
            }
        }

        public void SetValidForSynthesis(bool valid)
        {
            if (IsValidForSynthesis.Value != valid)
            {
                IsValidForSynthesis.Value = valid;
            }
        }

        /// <summary>
        /// Updates the card's flag before the server replies; the IsFavourite bindable catches up
        /// on the next refresh. NetworkBusy is cleared in the callback whatever status the server
        /// returns.
        /// </summary>
        public void SetFavourite(bool favourite)
        {
            if (!NetworkBusy.Value && IsFavourite.Value != favourite)
            {
                Item.IsFavourite = favourite;
                FavouriteCard message=new FavouriteCard();
                message.inventoryId= Item.InventoryId;
                message.addToFavourites = favourite;

                Item.NetworkBusy.Value = true;
                GameServer4X.Send(message, (messageId, status) =>
                {
                    Item.NetworkBusy.Value = false;
                });
            }
        }

        /// <summary>
        /// Select mode toggles the highlight and every other mode opens the details dialog. The
        /// event fires in both cases.
        /// </summary>
        public void OnSelected()
        {
            if (selectionType == SelectionType.Select)
            {
                ToggleSelectionHighlight();
            }
            else
            {
                ShowInformationDialog();
            }
            _onSelected(this);
        }

        /// <summary>
        /// The favourite control appears in the dialog only when the view is in Favourites mode.
        /// </summary>
        public void ShowInformationDialog()
        {
            if (!NetworkBusy.Value && !DisableDialogs.Value)
            {
                bool showFavourite = selectionType == SelectionType.Favourites;
                DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_card_details, new CardDetailDialogParameters(Item, InSquadView.Value, showFavourite)));
            }
        }

        public void ShowProductionDialog()
        {
            if (!NetworkBusy.Value && !DisableDialogs.Value && !IsFake.Value && Item != null)
            {
                bool showFavourite = selectionType == SelectionType.Favourites;
                DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_monster_production, new CardDetailDialogParameters(Item, InSquadView.Value, showFavourite)));
            }
        }

        public void ShowCardStatsDialog()
        {
            ShowStatsDialog(GuiPageIdentifier.s_dialog_stat_points);
        }

        public void ShowCardResetDialog()
        {
            ShowStatsDialog(GuiPageIdentifier.s_dialog_reset_stat_points);
        }

        /// <summary>
        /// Needs Item.StatsBreakdown, which only RequestBattleStats and the server response create.
        /// </summary>
        private void ShowStatsDialog(GuiPageIdentifier dialogIdentifier)
        {
            if (!NetworkBusy.Value && !DisableDialogs.Value && !IsFake.Value && Item != null && Item.StatsBreakdown != null)
            {
                CardStatBreakdownDialogParameters parameters = new CardStatBreakdownDialogParameters();
                parameters.Breakdown = Item.StatsBreakdown;
                DialogSystem.Instance.ShowPage(new GuiPageData(dialogIdentifier, parameters));
            }
        }

        /// <summary>
        /// Closes the current dialog, then opens the monster inventory page with this card's
        /// inventory id.
        /// </summary>
        public void StartSynthesisWithCard()
        {
            if (!DisableDialogs.Value)
            {
                DialogSystem.Instance.CloseCurrentPage();
                MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_card_inventory_page, new SquadConstructionPageParameters(CardTypes.Monster, null, null, SynthesisStage.None, SynthesisType.None, true, Item.InventoryId)));
            }
        }

        /// <summary>
        /// Always opens the details dialog with both the squad-view and favourite options turned
        /// off.
        /// </summary>
        public void ShowDetail()
        {
            if (!DisableDialogs.Value)
            {
                DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_card_details, new CardDetailDialogParameters(Item, false, false)));
            }
        }

        /// <summary>
        /// Has no busy or dialog check, unlike the other dialog openers.
        /// </summary>
        public void SpeedupProduction()
        {
            DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_speedup, new TroopProductionSpeedupParameters()
            {
                card = Item
            }));
        }

        /// <summary>
        /// The callback runs whatever the status. If a commander of the same type then exists in
        /// the inventory, the view switches Item to it.
        /// </summary>
        public void HireCommander()
        {
            if (!NetworkBusy.Value)
            {
                HireCommander message = new HireCommander();
                message.cardId = Item.CardId;

                Item.NetworkBusy.Value = true;
                GameServer4X.Send(message, (messageId, status) =>
                {
                    Item.NetworkBusy.Value = false;
                    Commander commander = MonoSingleton<CardInventoryState>.Instance.CommandersByType[(Commanders)Item.CardId];
                    if (commander != null)
                    {
                        Item = commander;
                    }
                });
            }
        }

        public void ReleaseCommander()
        {
            if (!NetworkBusy.Value)
            {
                ReleaseCommander message = new ReleaseCommander();
                message.cardId = Item.CardId;

                Item.NetworkBusy.Value = true;
                GameServer4X.Send(message, (messageId, status) =>
                {
                    Item.NetworkBusy.Value = false;
                });
            }
        }

        public void QuickReleaseCommander()
        {
            if (!NetworkBusy.Value)
            {
                QuickReleaseCommander message = new QuickReleaseCommander();
                message.cardId = Item.CardId;
                Item.NetworkBusy.Value = true;
                GameServer4X.Send(message, (messageId, status) =>
                {
                    Item.NetworkBusy.Value = false;
                });
            }
        }

        /// <summary>
        /// Nothing is sent until the player confirms. On confirmation the current page can be
        /// closed first, then the discard is sent and NetworkBusy is cleared in its callback.
        /// </summary>
        public void DiscardCard(bool closeDialog)
        {
            if (!NetworkBusy.Value)
            {
                var title = new OptionallyLocalisedString(Strings.SACRIFICE_WARNING_TITLE);
                var description = new OptionallyLocalisedString(Strings.SACRIFICE_WARNING_DESC);
                ConfirmationDialogParameters parameters = new ConfirmationDialogParameters(description, title, delegate
                {
                    if (closeDialog)
                    {
                        DialogSystem.Instance.CloseCurrentPage();
                    }

                    DiscardCards message = new DiscardCards();
                    message.inventoryIds.Add(Item.InventoryId);

                    GameServer4X.Send(message, delegate (int messageId, int status)
                    {
                        Item.NetworkBusy.Value = false;
                    });
                });
                DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_confirmation, parameters));
            }

        }
        /// <summary>
        /// Static, so all CardViews share one sprite cache keyed by crc. ClearCache empties it for
        /// all of them.
        /// </summary>
        static Dictionary<int, Sprite> ImageLookup = new Dictionary<int, Sprite>();
        /// <summary>
        /// Returning true tells the base class to use the lookups below.
        /// </summary>
        protected override bool HasCache()
        {
            return true;
        }

        /// <summary>
        /// Returns null when the crc isn't cached.
        /// </summary>
        protected override Sprite GetCachedImage(int crc)
        {
            if (ImageLookup.ContainsKey(crc))
            {
                return ImageLookup[crc];
            }
            return null;
        }

        protected override void AddCachedImage(int crc, Sprite image)
        {
            ImageLookup[crc] = image;
        }

        protected override void ClearCache()
        {
            ImageLookup.Clear();
        }
    }
}
