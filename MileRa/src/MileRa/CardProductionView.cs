/*
 * Works out how many troops a card can train and prepares the matching cost display. Refresh
 * limits the count by current resources, the card's troop cap, free space in the base and the
 * global production cap. When the setting is enabled, it can add extra troops paid for by
 * converting resources to mana. A coroutine repeats Refresh every second while the component is
 * enabled. The slider and text input set MonstersToTrain. ProduceMonsters sends the order and
 * applies the predicted costs that the latest Refresh stored in predictedResourceCosts.
 */
using System.Collections;
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.UI;
using Lorsalio.Localisation;
using Lorsalio.Server;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using Lorsalio.Utils;
using Lorsalio.Websocket;
using OptionallyLocalisedString = Lorsalio.Localisation.OptionallyLocalisedString;

namespace MileRa
{
    public class CardProductionView : NetworkItemView<Card>
    {
        /// <summary>
        /// Filled from the global ProductionCap; the slider's normalised value and the requested
        /// count are both scaled against it.
        /// </summary>
        public readonly Bindable<int> ProductionQueueSize = new Bindable<int>();
        public readonly Bindable<int> BaseLimit = new Bindable<int>();
        public readonly Bindable<int> CardLimit = new Bindable<int>();
        public readonly Bindable<int> CurrentInBase = new Bindable<int>();
        public readonly Bindable<int> CurrentInCard = new Bindable<int>();
        public readonly Bindable<bool> HitMaxResources = new Bindable<bool>();
        public readonly Bindable<int> MaxTrainableMonsters = new Bindable<int>();
        public readonly Bindable<int> MinTrainableMonsters = new Bindable<int>();
        public readonly Bindable<int> MonstersToTrain = new Bindable<int>();
        /// <summary>
        /// The same list instance is reused: Refresh clears and refills it, then calls MarkChanged,
        /// because changing the contents does not assign Value.
        /// </summary>
        public readonly Bindable<List<Prerequisite>> Prerequisites = new Bindable<List<Prerequisite>>(new List<Prerequisite>());
        public readonly DictionaryWithNew<Resources, Bindable<int>> ResourceCosts = new DictionaryWithNew<Resources, Bindable<int>>();
        public readonly Bindable<int> MaxProductionByResources = new Bindable<int>();
        public readonly Bindable<int> MaxProductionByConversion = new Bindable<int>();
        public readonly Bindable<int> ConvertedMana = new Bindable<int>();
        [SerializeField] private InputField numericalInput;
        [SerializeField] private Slider slider;

        /// <summary>
        /// Whole-number cost of the currently requested count per resource. Refresh rebuilds it,
        /// and ProduceMonsters passes it on for the optimistic prediction.
        /// </summary>
        Dictionary<Resources, int> predictedResourceCosts = new Dictionary<Resources, int>();

        private Coroutine tickingRefresh;
        /// <summary>
        /// A single wait object is cached and yielded on every tick instead of allocating a new one
        /// each second.
        /// </summary>
        private WaitForSeconds interval = new WaitForSeconds(1f);

        protected override void OnEnable()
        {
            // -1 acts as a marker, so the next Refresh resets the request to MinTrainableMonsters
            // and rewrites the input text.
            this.MonstersToTrain.Value = -1;
            if(tickingRefresh == null)
            {
                // The coroutine is started only when none is running; OnDisable stops it and
                // clears the handle so the next enable starts a fresh one.
                tickingRefresh = StartCoroutine(TickRefresh());
            }
            base.OnEnable();
        }

        protected override void OnDisable()
        {
            if(tickingRefresh != null)
            {
                StopCoroutine(tickingRefresh);
                tickingRefresh = null;
            }
            base.OnDisable();
        }

        /// <summary>
        /// Scales the monster type's base production costs by card rarity, card cost and type
        /// bonuses. For example, with rarity index 2 and cost-per-rarity 0.5, the resource
        /// multiplier is 2.0; a 10 percent cost bonus lowers it to 1.8, so a base cost of 100 wood
        /// becomes 180. With time-per-rarity 0.25, card cost 4 and time-per-card-cost 0.1, the time
        /// multiplier is 1.5 × 1.4 = 2.1, so a duration of 60 becomes 126 at a world time scale of
        /// 1.
        /// </summary>
        static Dictionary<Resources, float> GetPerMonsterCosts(MonsterDefinition cardDefinition, TroopProductionCost productionCosts, Card card)
        {
            Dictionary<Resources, float> costs = new Dictionary<Resources, float>(EnumComparers.ResourcesComparer);

            // A null card yields an empty dictionary, so callers loop over no costs.
            if (card == null)
            {
                return costs;
            }

            int rarityIndex = CardDefinition.GetRarityIndex(cardDefinition.cardRarity);
            
            float cardCost = cardDefinition.stats[MileRa.Stats.Cost];
            float resourceMultiplier = 1.0f + (GameDefinitions.GlobalSettingAsFloat(GlobalSettings.ProductionCostPerRarity) * rarityIndex);
            float timeMultiplier = (1.0f + (GameDefinitions.GlobalSettingAsFloat(GlobalSettings.ProductionTimePerRarity) * rarityIndex))
                    * ( 1 + (GameDefinitions.GlobalSettingAsFloat(GlobalSettings.ProductionTimePerCardCost) * cardCost));

            var monsterTypeStats = GameDefinitions.MonsterTypes[cardDefinition.MonsterType].Stats;

            // Missing bonus stats count as 0. Present ones are percentages, which is why they are
            // multiplied by 0.01 below.
            var costReduction = monsterTypeStats.ContainsKey(MileRa.Stats.MonsterProductionCostBonus) ? monsterTypeStats[MileRa.Stats.MonsterProductionCostBonus] : 0;
            var timeReduction = monsterTypeStats.ContainsKey(MileRa.Stats.MonsterProductionTimeBonus) ? monsterTypeStats[MileRa.Stats.MonsterProductionTimeBonus] : 0;

            resourceMultiplier = resourceMultiplier - (resourceMultiplier * costReduction * 0.01f);
            timeMultiplier = timeMultiplier - (timeMultiplier * timeReduction * 0.01f);

            // The world time scale affects only the time multiplier, never resource costs.
            timeMultiplier *= GameDefinitions.GlobalSettingAsFloat(GlobalSettings.WorldTimeScale);

            foreach(var cost in productionCosts.Costs)
            {
                // Duration is scaled by the time multiplier and every other resource by the
                // resource multiplier.
                costs[cost.Key] = cost.Key == Resources.Duration ? cost.Value * timeMultiplier : cost.Value * resourceMultiplier;
            }

            return costs;
        }

        /// <summary>
        /// Refreshes immediately and then once a second, so counts follow resource changes. The
        /// loop ends only when OnDisable stops the coroutine.
        /// </summary>
        private IEnumerator TickRefresh()
        {
            while(true)
            {
                Refresh();
                yield return interval;
            }
        }

        public void Reset()
        {
            if (this.slider != null)
            {
                // Moves the slider to the fraction that matches the resource-affordable count;
                // Refresh then reads the slider back into MonstersToTrain. For example, 5
                // affordable with a queue size of 20 gives 0.25, which yields 5.
                this.slider.normalizedValue = (float)this.MaxProductionByResources.Value / (float)this.ProductionQueueSize.Value;
                Refresh();
            }
        }

        public override void Refresh()
        {
            base.Refresh();

            bool autoConvert = GameDefinitions.GlobalSettingAsBool(GlobalSettings.AutoConvertManaInMonsterProduction);

            var card = this.Item;
            if (card == null)
            {
                return;;
            }

            // Commander cards return early, leaving every bindable with its previous value.
            if (card.GetCardType() == CardTypes.Commander)
            {
                return;
            }

            // Starts at int.MaxValue so the first resource limit replaces it. If no resource has a
            // positive cost, only the later caps bound it.
            int maxTrainableMonsters = int.MaxValue;
            int maxPossibleConversions = 0;

            Dictionary<Resources, float> costs = null;
            TroopProductionCost productionCosts = null;
            MonsterDefinition cardDefinition = GameDefinitions.Monsters[(Monsters)card.CardId];
            if (cardDefinition != null)
            {
                productionCosts = GameDefinitions.TroopProductionCosts[cardDefinition.MonsterType];
                costs = GetPerMonsterCosts(cardDefinition, productionCosts, card);

                HitMaxResources.Value = false;

                foreach (KeyValuePair<Resources, float> kvp in costs)
                {
                    if (kvp.Key != Resources.Duration && kvp.Value > 0)
                    {
                        // Integer truncation gives whole monsters, e.g. 250 wood at 60 per monster
                        // allows 4.
                        int possibleMonsters = (int)(PlayerState.me.GetResourceCurrentAmountAsDouble(kvp.Key) / kvp.Value);

                        maxTrainableMonsters = Mathf.Min(maxTrainableMonsters, possibleMonsters);
                        if (kvp.Key == Resources.Mana)
                        {
                            //if its using mana, cache this value
                            maxPossibleConversions = possibleMonsters;
                        }
                    }
                }
                this.MaxProductionByResources.Value = maxTrainableMonsters;
                // Conversion starts at 0 on every refresh; only the auto-convert branch below can
                // raise it.
                this.MaxProductionByConversion.Value = 0;
            }
            else
            {
                this.MaxProductionByResources.Value = 0;
                this.MaxProductionByConversion.Value = 0;
            }
            
            if(autoConvert)
            {
                float monsterManaCost = 0f;
                ConvertedMana.Value = 0;
                // now calculate how much we can afford with auto-convert i.e.
                // if we are out of wood i.e. need to stop, see how much mana we have. 
                // Can we convert enough mana to finish out of resources? If we can, allow it.

                bool hasMiner = false;
                // The conversion estimate runs only if at least one entity of type Resource4Works
                // exists.
                for (int i = 0; i < EntityState.Instance.Entities.Count; i++)
                {
                    Entity entity = EntityState.Instance.Entities[i];
                    if (entity.Type == Entities.Resource4Works)
                    {
                        hasMiner = true;
                        break;
                    }
                }

                if (maxTrainableMonsters == maxPossibleConversions && hasMiner && costs != null)
                {
                    int possibleMonstersFromOtherResources = 0;
                    Resources shortestResource = Resources.Wood;

                    // For wood, stone and iron with a positive cost, this computes what is left
                    // after training the affordable count and how many more monsters that
                    // remainder covers, keeping the smallest. For example, 600 wood at 50 each
                    // with 4 affordable leaves 400, enough for 8 more. A result of 0 is treated as
                    // not set yet, so a later resource can replace it.
                    foreach (KeyValuePair<Resources, float> kvp in costs)
                    {
                        if (kvp.Key != Resources.Wood && kvp.Key != Resources.Stone && kvp.Key != Resources.Iron)
                        {
                            //skip duration and mana
                            continue;
                        }

                        if (kvp.Value > 0)
                        {
                            float needed = maxTrainableMonsters * kvp.Value;
                            double remaining = PlayerState.me.GetResourceCurrentAmountAsDouble(kvp.Key) - needed;
                            int possibleMonstersFromRemaining = (int) (remaining / costs[kvp.Key]);

                            if (possibleMonstersFromOtherResources == 0 || possibleMonstersFromRemaining < possibleMonstersFromOtherResources)
                            {
                                possibleMonstersFromOtherResources = possibleMonstersFromRemaining;
                                shortestResource = kvp.Key;
                            }
                        }
                    }

                    // Turns the extra monster count back into an amount of the scarcest resource,
                    // rounded up.
                    int possibleAdditionalResources = Mathf.CeilToInt(possibleMonstersFromOtherResources * costs[shortestResource]);
                    
                    if (possibleAdditionalResources > 0 && costs[Resources.Mana] > 0f)
                    {
                        // Three times that amount goes to ConvertResourcesToMana, and the mana
                        // obtained, divided by the per-monster mana cost and floored, becomes the
                        // extra count from conversion.
                        monsterManaCost = ResourceDefinition.ConvertResourcesToMana(possibleAdditionalResources * 3);
                        MaxProductionByConversion.Value = Mathf.FloorToInt(monsterManaCost / costs[Resources.Mana]);
                    }
                }
                
            }

            // Taken before the caps below, so HitMaxResources can tell whether the caps reduced
            // the count.
            int totalTrainable = this.MaxProductionByResources.Value + this.MaxProductionByConversion.Value;

            if (productionCosts != null)
            {
                this.CardLimit.Value = productionCosts.maxTroops;
            }
            else
            {
                this.CardLimit.Value = 0;
            }

            this.CurrentInCard.Value = (int)card.Stats[MileRa.Stats.TroopCount];
            // Limits the count to the room left on the card: its troop cap minus the troops it
            // already holds.
            maxTrainableMonsters = Mathf.Min(maxTrainableMonsters, this.CardLimit.Value - this.CurrentInCard.Value);

            //get base
            Squad squad = MonoSingleton<SquadState>.Instance.GetSquadContainingCard(card.InventoryId);
            if (squad != null)
            {
                this.CurrentInBase.Value = BaseState.CountMonstersInBase(squad.BaseId, true);
            }
            else
            {
                this.CurrentInBase.Value = 0;
            }

            this.ProductionQueueSize.Value = GameDefinitions.GlobalSettingAsInt(GlobalSettings.ProductionCap);

            int baseLimit = 0;
            if(card.SquadId != null)
            {
                Squad cardInSquad = MonoSingleton<SquadState>.Instance.Squads.TryGetWithDefault(card.SquadId);
                if(cardInSquad != null)
                {
                    Base baseAtSquad = MonoSingleton<BaseState>.Instance.GetBase(cardInSquad.BaseId);
                    if(baseAtSquad != null)
                    {
                        baseLimit = baseAtSquad.GetMaxTroops();
                    }
                }
            }

            this.BaseLimit.Value = baseLimit;
            // Applies the queue cap, then free base space, then a floor of 0. For example, 12
            // affordable, card room 8, queue 10 and base room 50 − 45 = 5 give 5.
            maxTrainableMonsters = Mathf.Min(this.ProductionQueueSize.Value, maxTrainableMonsters);
            maxTrainableMonsters = Mathf.Min(this.BaseLimit.Value - this.CurrentInBase.Value, maxTrainableMonsters);
            maxTrainableMonsters = Mathf.Max(maxTrainableMonsters, 0);

            //max troops in base
            if(maxTrainableMonsters <= this.MaxProductionByResources.Value)
            {
                this.MaxProductionByConversion.Value = 0;
                this.MaxProductionByResources.Value = Mathf.Min(maxTrainableMonsters, this.MaxProductionByResources.Value);
            }
            else
            {
                this.MaxProductionByConversion.Value = Mathf.Min(this.MaxProductionByConversion.Value, maxTrainableMonsters - this.MaxProductionByResources.Value);
            }

            this.MaxTrainableMonsters.Value = maxTrainableMonsters;
            this.MinTrainableMonsters.Value = this.MaxTrainableMonsters.Value > 0 ? 1 : 0;

            if (this.slider != null)
            {
                // When a slider exists it sets MonstersToTrain on every refresh, clamped to at
                // least 1 and at most the queue size.
                this.SetProductionCount(this.slider.normalizedValue);
            }

            bool inputChanged = false;

            // Pulls the -1 marker or an over-large request back into range. The input text is
            // rewritten only then, so typing is not overwritten on other ticks.
            if (this.MonstersToTrain.Value < 0)
            {
                this.MonstersToTrain.Value = this.MinTrainableMonsters.Value;
                inputChanged = true;
            }
            else if (this.MonstersToTrain.Value > this.ProductionQueueSize.Value)
            {
                this.MonstersToTrain.Value = this.ProductionQueueSize.Value;
                inputChanged = true;
            }

            if (this.numericalInput != null && inputChanged)
            {
                this.numericalInput.text = this.MonstersToTrain.Value.ToString();
            }

            //if max amount we can buy is the same as the max in the queue, have we hit the max?
            //we have to be trying to buy more than the max
            this.HitMaxResources.Value = ((totalTrainable == maxTrainableMonsters) && (this.MonstersToTrain.Value > maxTrainableMonsters));
        
            this.Prerequisites.Value.Clear();
            this.predictedResourceCosts.Clear();

            if(costs != null)
            {
                foreach (KeyValuePair<Resources, float> kvp in costs)
                {
                    if (this.MonstersToTrain.Value > 0)
                    {
                        if (kvp.Key == Resources.Mana && autoConvert)
                        {
                            //mana conversions are done from other resources, so we shouldn't base it off the value we want to buy at
                            predictedResourceCosts[kvp.Key] = Mathf.CeilToInt(Mathf.Min(this.MonstersToTrain.Value, this.MaxProductionByResources.Value) * costs[Resources.Mana]);
                        }
                        else
                        { 
                            predictedResourceCosts[kvp.Key] = Mathf.FloorToInt(kvp.Value * this.MonstersToTrain.Value);
                        }
                    }
                    else
                    {
                        predictedResourceCosts[kvp.Key] = 0;
                    }
                    
                    // Duration is left out of the prerequisites but kept in
                    // predictedResourceCosts.
                    if (kvp.Key != Resources.Duration)
                    {
                        //append to prereq
                        this.Prerequisites.Value.Add(new Prerequisite(kvp.Key, predictedResourceCosts[kvp.Key], false));
                    }
                }

                if (autoConvert)
                {
                    // Mana to convert is the requested count above the resource-affordable count
                    // times the per-monster mana cost, rounded up and floored at 0. For example, 7
                    // requested with 5 affordable at 20 mana gives 40.
                    int totalManaCost = Mathf.CeilToInt((this.MonstersToTrain.Value - this.MaxProductionByResources.Value) * costs[Resources.Mana]);
                    ConvertedMana.Value = Mathf.Max(0, totalManaCost);
                }
            }

            Prerequisites.MarkChanged();

            BindingUtils.Populate(ResourceCosts, predictedResourceCosts);
        }

        public void SetProductionCount(float normalisedNoOfMonsters)
        {
            // Scales the slider fraction to a count, truncating and then clamping; e.g. 0.33 × 20
            // = 6.6 gives 6.
            this.MonstersToTrain.Value = Mathf.Clamp((int)(normalisedNoOfMonsters * this.ProductionQueueSize.Value), 1, this.ProductionQueueSize.Value);
        }

        public void InputChanged()
        {
            if (this.numericalInput != null)
            {
                int valueFromInput = 0;

                // Text that does not parse is ignored. A parsed value is not clamped here; the
                // next Refresh clamps values above the queue size.
                if (int.TryParse(this.numericalInput.text, out valueFromInput))
                {
                    if (this.slider != null)
                    {
                        this.slider.value = (float)valueFromInput / (float)this.ProductionQueueSize.Value;
                    }
                    this.MonstersToTrain.Value = valueFromInput;
                }
            }
        }

        public void ProduceMonsters()
        {
            ProduceMonsters req = new ProduceMonsters();
            req.id = this.Item.InventoryId;
            req.count = this.MonstersToTrain.Value;
            // Troops beyond the resource-affordable count are sent as converted; the result is
            // never negative.
            req.convertedCount = Mathf.Max(this.MonstersToTrain.Value - this.MaxProductionByResources.Value, 0);

            // NetworkBusy stays set until the server acknowledges, while the prediction below is
            // applied at once using the costs from the latest Refresh.
            this.Item.NetworkBusy.Value = true;
            AckHandler handler = (int messageId, int status) => {
                this.Item.NetworkBusy.Value = false;
            };
            GameServer4X.Send(req, handler);

            //buy optimisically
            this.Item.PredictProduction(req, predictedResourceCosts);

            DialogSystem.Instance.CloseCurrentPage();
        }

        public void CancelProduction()
        {
            OptionallyLocalisedString message = new OptionallyLocalisedString(Strings.MENU_CANCEL_PRODUCTION_DESC);
            OptionallyLocalisedString title = new OptionallyLocalisedString(Strings.MENU_CANCEL_PRODUCTION);
            // Cancellation happens only through ConfirmCancelProduction, after the user confirms
            // the dialog.
            ConfirmationDialogParameters parameters = new ConfirmationDialogParameters(message, title, ConfirmCancelProduction, null);
            DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_confirmation, parameters));
        }

        private void ConfirmCancelProduction(System.Object options)
        {
            // The dialog's options argument is not used.
            this.Item.CancelProduction();
        }
    }
}
