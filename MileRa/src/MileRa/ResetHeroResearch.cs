/*
 * Lets the player reset hero research. A coroutine refreshes the cost, affordability and
 * eligibility every 0.2 seconds while the component is enabled. RequestReset runs a confirmation
 * dialog, then a requirement check, then a paid transaction and a server reset request. The check
 * works out how far the reign maximum and each entity type's instance maximum would fall if every
 * hero-research upgrade level were undone. It refuses the reset when the player holds more reign,
 * or more map bases of a type, than the lowered caps allow, and lists each shortfall in an
 * information dialog.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Lorsalio.Localisation;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using Lorsalio.Utils;
using Lorsalio.Websocket;
using UnityEngine;

namespace MileRa
{
    public class ResetHeroResearch : MonoBehaviour
    {
        /// <summary>
        /// Started in OnEnable and stopped in OnDisable.
        /// </summary>
        private Coroutine refreshCoroutine;

        /// <summary>
        /// Copied from the store item on every Refresh and charged by ConfirmRequestReset.
        /// </summary>
        private ResourceAmount resetCost;

        /// <summary>
        /// True from a successful transaction until the server callback arrives; while it is true,
        /// Refresh keeps CanReset false.
        /// </summary>
        public readonly Bindable<bool> AwaitingResponse = new Bindable<bool>();

        public readonly Bindable<bool> CanReset = new Bindable<bool>();

        /// <summary>
        /// Set on every Refresh for bindings; CanReset does not include it.
        /// </summary>
        public readonly Bindable<bool> CanAfford = new Bindable<bool>();

        public readonly Bindable<bool> OwnsHeroResearch = new Bindable<bool>();

        public enum HeroResetCondition
        {
            AllocatedReign,
            BuildingCap
        }

        public readonly Bindable<StoreItem> ResetItem = new Bindable<StoreItem>();

        /// <summary>
        /// Filled by RecalculateResetRequirements with one flag per condition and read back to
        /// build the cancellation message.
        /// </summary>
        public readonly DictionaryWithNew<HeroResetCondition, Bindable<bool>> ResetRequirementsMet = new DictionaryWithNew<HeroResetCondition, Bindable<bool>>();

        /// <summary>
        /// Reign maximum left once hero research is removed; shown in the reign shortfall message.
        /// </summary>
        private int reignMaxWhenReset;

        // Keeps track of which entities have a new Max after reset, for this.CanReset.
        private Dictionary<Entities, int> newEntityMaxAfterReset = new Dictionary<Entities, int>();

        /// <summary>
        /// Requirements are computed only after the player confirms, so they reflect the state at
        /// that moment rather than when the button was pressed.
        /// </summary>
        public void RequestReset()
        {
            if (CanReset)
            {
                AskToConfirmRequestReset(() =>
                {
                    CheckCanConfirmRequestReset(() =>
                    {
                        ConfirmRequestReset();
                    });
                });
            }
        }

        private void AskToConfirmRequestReset(Action onConfirm)
        {
            var title = new OptionallyLocalisedString(Strings.HERO_RESET_RESEARCH);
            var message = new OptionallyLocalisedString(Strings.MENU_HERO_RESET_RESEARCH_BODY);
            var parameters = new ConfirmationDialogParameters(message, title,
                onConfirm);
            DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_confirmation, parameters));
        }

        private void CheckCanConfirmRequestReset(Action onConfirm)
        {
            if (RecalculateResetRequirements())
            {
                onConfirm();
            }
            else
            {
                var title = new OptionallyLocalisedString(Strings.MENU_HERO_RESET_CANCELLED_TITLE);

                // Counts the reasons: one for reign plus one per entity type over its cap. With a
                // reign shortfall and two such types, bodyReasons is 3 and BuildFormat is asked
                // for 4 slots separated by newlines, the first taken by the header text.
                var bodyReasons = ResetRequirementsMet[HeroResetCondition.AllocatedReign].Value ? 0 : 1;
                bodyReasons += newEntityMaxAfterReset.Keys.Count;
                var body = new OptionallyLocalisedString(StringUtils.BuildFormat(bodyReasons + 1, Environment.NewLine) , false);
                body.AddParameter(new OptionallyLocalisedString(Strings.MENU_HERO_RESET_CANCELLED_BODY));

                if (!ResetRequirementsMet[HeroResetCondition.AllocatedReign].Value)
                {
                    var reignReason = new OptionallyLocalisedString(Strings.MENU_HERO_RESET_CANCELLED_REIGN_SHORTFALL);
                    reignReason.AddParameter(reignMaxWhenReset.ToString(), false);
                    body.AddParameter(reignReason);
                }

                if (!ResetRequirementsMet[HeroResetCondition.BuildingCap].Value)
                {
                    foreach (var entityInfo in newEntityMaxAfterReset)
                    {
                        var baseReason = new OptionallyLocalisedString(Strings.MENU_HERO_RESET_CANCELLED_BASE_OVER_CAP);
                        // Each over-cap entry gets the entity's Name label and the maximum it
                        // would have after the reset.
                        baseReason.AddParameter(GameDefinitions.Entities[entityInfo.Key].Labels[LabelTypes.Name].ToString(), true);
                        baseReason.AddParameter(entityInfo.Value.ToString(), false);
                        body.AddParameter(baseReason);
                    }
                }

                var parameters = new GeneralInfoDialogParameters(body, title);
                DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_general_info, parameters));
            }
        }

        /// <summary>
        /// CanReset is checked again here because it can change while the dialogs are open. A
        /// failed transaction changes nothing, and the server callback clears AwaitingResponse
        /// whatever its status.
        /// </summary>
        private void ConfirmRequestReset()
        {
            if (CanReset)
            {
                StoreBundleState.Instance.TryProcessTransaction(resetCost, (success, wentToStore) =>
                {
                    if (success)
                    {
                        AwaitingResponse.Value = true;
                        EntityState.Instance.ResetHeroResearch(callback: (int messageId, int status) =>
                        {
                            AwaitingResponse.Value = false;
                        });
                    }
                });
            }
        }

        /// <summary>
        /// Recalculates the hero reset requirements. Also returns if CanReset is true.
        /// </summary>
        private bool RecalculateResetRequirements()
        {
            // Both the flags and the over-cap map are cleared first, so reasons from an earlier
            // check do not carry over.
            BindingUtils.ClearValues(ResetRequirementsMet);

            bool resetHeroResearchMeetsRequirements = true;
            var belowBuildingCaps = true;

            // Find what the reign and base caps will be after resetting hero research. Calculated here rather than in Reset because 
            // CanReset is needed before calling Reset and the validation gets complicated.
            var maxEntitiesFromHeroResearch = new Dictionary<Entities, int>();
            newEntityMaxAfterReset.Clear();
            var reignMaxFromHeroResearch = 0;
            // Sums the effects of upgrade levels 1 through Level of each levelled hero-research
            // entity. Example: Level 3 with each upgrade adding 5 to the reign maximum gives
            // reignMaxFromHeroResearch 15.
            MonoSingleton<EntityState>.Instance.Entities.ForEach(e =>
            {
                if (e.Level > 0 && e.IsHeroResearch)
                {
                    for (int i = 1; i <= e.Level; i++)
                    {
                        e.Definition.Upgrades[i].Effects.ForEach(effectDefinition =>
                        {
                            if (effectDefinition.Type == MileRa.EffectTypes.MaxResourceAmount && effectDefinition.ResourceType == Resources.Reign)
                            {
                                reignMaxFromHeroResearch += effectDefinition.Delta;
                            }
                            if (effectDefinition.Type == MileRa.EffectTypes.MaxEntityInstances)
                            {
                                if (!maxEntitiesFromHeroResearch.ContainsKey(effectDefinition.EntityType))
                                    maxEntitiesFromHeroResearch[effectDefinition.EntityType] = 0;
                                maxEntitiesFromHeroResearch[effectDefinition.EntityType] += effectDefinition.Delta;
                            }
                        });
                    }
                }
            });

            // Example: a reign MaxAmount of 100 minus 15 from research gives 85, so a player
            // holding 90 reign fails the AllocatedReign condition.
            reignMaxWhenReset = GameDefinitions.Resources[Resources.Reign].MaxAmount - reignMaxFromHeroResearch;

            // Validate
            ResetRequirementsMet[HeroResetCondition.AllocatedReign].Value = PlayerState.me.GetResourceCurrentAmount(Resources.Reign) <= reignMaxWhenReset;
            if (!ResetRequirementsMet[HeroResetCondition.AllocatedReign].Value)
            {
                resetHeroResearchMeetsRequirements = false;
            }

            foreach (var heroResearchEntityMaxPair in maxEntitiesFromHeroResearch)
            {
                var entityType = heroResearchEntityMaxPair.Key;
                // Example: MaxInstances 5 minus 2 from research gives 3; owning 4 bases of that
                // type fails and records 3 in newEntityMaxAfterReset.
                var maximumAfterReset = GameDefinitions.Entities[entityType].MaxInstances - maxEntitiesFromHeroResearch[entityType];
                var belowMaxSupported = true;
                // Only Map entities are compared with owned base counts; every other category
                // passes.
                if (GameDefinitions.Entities[entityType].Category == EntityCategories.Map)
                {
                    // (Can't have more bases of a specific map than the user's reset max)
                    belowMaxSupported = MonoSingleton<BaseState>.Instance.GetAmountOfBaseType(entityType) <= maximumAfterReset;
                }

                if (!belowMaxSupported)
                {
                    resetHeroResearchMeetsRequirements = false;
                    belowBuildingCaps = false;
                    newEntityMaxAfterReset[entityType] = maximumAfterReset;
                }
            }

            ResetRequirementsMet[HeroResetCondition.BuildingCap].Value = belowBuildingCaps;

            // False when either condition fails; the flags record which one.
            return resetHeroResearchMeetsRequirements;
        }

        /// <summary>
        /// CanReset depends only on ownership and on no request being pending; the reign and cap
        /// requirements are checked later, inside RequestReset.
        /// </summary>
        public void Refresh()
        {
            ResetItem.Value = GameDefinitions.StoreItems[StoreItems.ResetHeroResearch];
            resetCost = ResetItem.Value.Cost;
            CanAfford.Value = PlayerState.me.GetResourceCurrentAmount(resetCost.Type) >= resetCost.Amount;
            // True when any entity's research category is marked HeroResearch; entities without a
            // definition count as false.
            OwnsHeroResearch.Value = MonoSingleton<EntityState>.Instance.Entities.Exists(e => (e.Definition != null ? GameDefinitions.ResearchCategories[e.Definition.ResearchCategory] : null)?.HeroResearch ?? false);

            CanReset.Value = !AwaitingResponse && OwnsHeroResearch;
        }

        private void OnEnable()
        {
            // Cleared on each enable, so a request still pending from before no longer holds
            // CanReset false.
            AwaitingResponse.Value = false;
            refreshCoroutine = StartCoroutine(RepeatRefresh());
        }
        private void OnDisable()
        {
            StopCoroutine(refreshCoroutine);
        }

        /// <summary>
        /// Refresh runs at once on enable and then every 0.2 seconds until OnDisable stops it; each
        /// loop creates a new WaitForSeconds.
        /// </summary>
        private IEnumerator RepeatRefresh()
        {
            while (true)
            {
                Refresh();
                yield return new WaitForSeconds(0.2f);
            }
        }
    }
}
