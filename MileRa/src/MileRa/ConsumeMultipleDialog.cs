/*
 * Lets the player choose how many units of one resource to consume, using a slider bounded by the
 * amount passed in and, for speedups, by how many items the task still needs, and previews what
 * they yield. OnShow reads ConsumeMultipleDialogParameters and fills the task fields from the
 * first of Upgrade, ProducingCard or CraftingState that is set. It then calls Refresh, which
 * classifies the resource and resets the count to 1. Count changes go through
 * UpdateNumberToConsume into RefreshYield, which rebuilds CurrentYield and then sets CurrentTime.
 * For speedups, that setter projects the finish time, re-caps MaxCount and can close the dialog
 * once the task is over. Consume hands the chosen count to the caller's callback and closes the
 * page.
 */
using System;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Assertions;

using Lorsalio;
using Lorsalio.Localisation;

namespace MileRa
{

    /// <summary>
    /// Dialog for bulk consuming multiple resources at a time.
    /// </summary>
    public class ConsumeMultipleDialog : GuiPageContent
    {
        /// <summary>
        /// Kept false while OnShow fills the bindables, so the CurrentTime setter cannot close the
        /// dialog halfway through setup. It is set to true only as the last step of OnShow and
        /// cleared again in OnHide.
        /// </summary>
        private bool canAutoClose = false;

        
        /// <summary>
        /// When nothing is assigned in the inspector, Awake takes the first Slider found among the
        /// children.
        /// </summary>
        [SerializeField]
        private Slider slider;

        /// <summary>
        /// On show this holds the amount passed in, which Refresh copies into MaxCount. From the
        /// first UpdateNumberToConsume on, it is replaced by the same type with Amount equal to the
        /// chosen count.
        /// </summary>
        public readonly Bindable<ResourceAmount> CurrentResource    = new Bindable<ResourceAmount>();
        public readonly Bindable<int>            CurrentCount       = new Bindable<int>();
        public readonly Bindable<int>            MaxCount           = new Bindable<int>();
        /// <summary>
        /// Set by Refresh from the resource definition; it selects which one of the IsChest,
        /// IsPack, IsVIPTime, IsVIPXP or IsSpeedup flags is true, and how RefreshYield computes the
        /// yield.
        /// </summary>
        public readonly Bindable<ResourceClasses> ResourceClass     = new Bindable<ResourceClasses>();
        public readonly Bindable<bool>           IsPack             = new Bindable<bool>();
        public readonly Bindable<bool>           IsChest            = new Bindable<bool>();
        public readonly Bindable<bool>           IsVIPTime          = new Bindable<bool>();
        public readonly Bindable<bool>           IsVIPXP            = new Bindable<bool>();
        public readonly Bindable<bool>           IsSpeedup          = new Bindable<bool>();
        public readonly Bindable<bool>           HasYield           = new Bindable<bool>();
        public readonly Bindable<bool>           HasTask            = new Bindable<bool>();
        /// <summary>
        /// True when unboxing one unit gives Resources.Duration as its first entry.
        /// </summary>
        public readonly Bindable<bool>           YieldsDuration     = new Bindable<bool>();
        public readonly Bindable<string>         TaskName           = new Bindable<string>();
        public readonly Bindable<bool>           TaskEnded          = new Bindable<bool>();
        /// <summary>
        /// Defaults to 24 hours from now when no task is given, so the remaining-time maths in
        /// RefreshYield and RefreshMaxCount still gets a positive span.
        /// </summary>
        public readonly Bindable<DateTime>       TaskEndTime        = new Bindable<DateTime>();
        public readonly Bindable<DateTime>       TaskStartTime      = new Bindable<DateTime>();
        public readonly Bindable<ResourceAmount> CurrentYield       = new Bindable<ResourceAmount>();
        /// <summary>
        /// Only written for speedups: the current time plus CurrentYield.Amount read as seconds.
        /// </summary>
        public readonly Bindable<DateTime>       ProjectedCurrentTime = new Bindable<DateTime>();
        public readonly Bindable<VipLevelDefinition>     ProjectedVipLevel     = new Bindable<VipLevelDefinition>();
        public readonly Bindable<int>            ProjectedVipXpRemaining     = new Bindable<int>();
        public readonly Bindable<float>          ProjectedVipLevelProgress     = new Bindable<float>();

        /// <summary>
        /// Write-only and ignored unless the resource is a speedup. Example: with a yield of 300,
        /// setting 10:00 projects 10:05. The end check compares the real time passed in, not the
        /// projected time, and closes the page only when a task exists and auto-close is enabled.
        /// </summary>
        public DateTime CurrentTime {
            set {
                if (IsSpeedup.Value) {
                    ProjectedCurrentTime.Value = value + new TimeSpan(0, 0, CurrentYield.Value.Amount);
                    RefreshMaxCount();
                    if (value > TaskEndTime.Value && HasTask.Value) {
                        TaskEnded.Value = true;
                        if (canAutoClose) DialogSystem.Instance.CloseCurrentPage( GuiPageIdentifier.s_dialog_consume_multiple );
                    }
                    
                }
            }
        }

        /// <summary>
        /// Taken from the parameters and possibly null, which is why Consume checks it before
        /// invoking.
        /// </summary>
        Action<int> consumedCallback;

        public void Awake()
        {
            if (slider == null)
            {
                slider = GetComponentInChildren<Slider>();
                Assert.IsNotNull(slider);
            }
        }

        public override void OnShow(GuiPageParameters parameters)
        {
            base.OnShow(parameters);
            // Cleared before any bindable is set, so a setter fired during setup cannot close the
            // page.
            canAutoClose = false;

            HasTask.Value = false;
            // Reset on every show so values from a previous task are not carried over when the new
            // parameters have no task.
            TaskEndTime.Value = ServerTime.CurrentTime + new TimeSpan(24, 0, 0);

            var dialogParams = parameters as ConsumeMultipleDialogParameters;
            if (dialogParams != null)
            {
                CurrentResource.Value = dialogParams.ResourceToConsume;
                consumedCallback = dialogParams.ConsumedCallback;
                // Only one task source is used, in the order Upgrade, ProducingCard,
                // CraftingState; later ones are ignored once an earlier one is non-null.
                if (dialogParams.Upgrade != null)
                {
                    TaskStartTime.Value = dialogParams.Upgrade.StartTime;
                    TaskEndTime.Value = dialogParams.Upgrade.EndTime;

                    if (dialogParams.Upgrade.Parent != null)
                    {
                        var entityDefinition = GameDefinitions.Entities[dialogParams.Upgrade.Parent.Type];
                        OptionallyLocalisedString localisedString = null;
                        // An upgrade to level 0 is shown as a demolition with only the building
                        // name; any other level shows the name and the target level.
                        if (dialogParams.Upgrade.Level == 0) {
                            localisedString = new OptionallyLocalisedString(Strings.CITY_DEMOLISHING_BUILDING);
                            localisedString.AddParameter( entityDefinition.Labels[LabelTypes.Name].ToString(), true);
                        } else {
                            localisedString = new OptionallyLocalisedString(Strings.BUILDING_LEVEL);
                            localisedString.AddParameter( entityDefinition.Labels[LabelTypes.Name].ToString(), true);
                            localisedString.AddParameter( dialogParams.Upgrade.Level.ToString( ), false );
                        }
                        TaskName.Value =  localisedString.ToString();
                    }
                    HasTask.Value = true;
                } else if (dialogParams.ProducingCard != null) {
                    TaskStartTime.Value = dialogParams.ProducingCard.ProductionStartTime;
                    TaskEndTime.Value = dialogParams.ProducingCard.ProductionEndTime;

                    // The card id is cast to the Monsters enum to find the monster definition
                    // whose name labels the task.
                    var monsterDef = GameDefinitions.Monsters[ (Monsters) dialogParams.ProducingCard.CardId  ];
                    var localisedString = new OptionallyLocalisedString(Strings.PRODUCING_MONSTER_AMOUNT);
                    localisedString.AddParameter( monsterDef.labels[ LabelTypes.Name ].ToString(), true);
                    localisedString.AddParameter( dialogParams.ProducingCard.TroopsInProduction.ToString(), false);
                    TaskName.Value =localisedString.ToString();
                    HasTask.Value = true;
                } else if (dialogParams.CraftingState != null) {
                    // A crafting job that has already ended does not count as a task, so HasTask
                    // stays false and TaskEndTime keeps the 24-hour default.
                    if (dialogParams.CraftingState.EndDate > ServerTime.CurrentTime)
                    {
                        TaskStartTime.Value = dialogParams.CraftingState.StartDate;
                        TaskEndTime.Value = dialogParams.CraftingState.EndDate;

                        var resourceDef = GameDefinitions.Resources[dialogParams.CraftingState.CurrentJob.Type];
                        if (resourceDef != null) {
                            TaskName.Value = StringTable.GetString( resourceDef.Label[ LabelTypes.Name ] );
                        }
                        HasTask.Value = true;
                    }
                }
                // Refresh has to run before CurrentTime is set, because the setter depends on
                // IsSpeedup and CurrentYield, which Refresh fills in. canAutoClose is turned on
                // last.
                Refresh();
                TaskEnded.Value = false;
                CurrentTime = ServerTime.CurrentTime;
                canAutoClose = true;
            }
        }

        public override void OnHide(GuiPageParameters parameters)
        {
            canAutoClose = false;
            base.OnHide(parameters);
        }

        /// <summary>
        /// Does nothing when there is no resource or its type has no definition; the dialog then
        /// keeps its previous flags and counts.
        /// </summary>
        private void Refresh()
        {
            if (CurrentResource.Value != null)
            {
                if (GameDefinitions.Resources.ContainsKey(CurrentResource.Value.Type))
                {
                    // The maximum starts as the amount passed in; for speedups, RefreshMaxCount
                    // can lower it later.
                    MaxCount.Value = CurrentResource.Value.Amount;
                    CurrentCount.Value = 1;

                    var resourceDefinition = GameDefinitions.Resources[CurrentResource.Value.Type];
                   
                    // All class flags are cleared before the switch so at most one stays true.
                    // Classes not listed leave every flag false.
                    IsChest.Value = false;
                    IsPack.Value = false;
                    IsVIPTime.Value = false;
                    IsVIPXP.Value = false;
                    IsSpeedup.Value = false;

                    // Unboxes a single unit only to find the first yielded type, independent of
                    // the count chosen later.
                    var unboxed = ResourceEffectDefinition.Unbox(CurrentResource.Value.Type, 1);
                    YieldsDuration.Value = unboxed.Length > 0 && unboxed[ 0 ].Type == Resources.Duration;
                    ResourceClass.Value = resourceDefinition.Class;

                    switch (ResourceClass.Value)
                    {
                        case ResourceClasses.LootPack:
                            IsChest.Value = true;
                            break;
                        case ResourceClasses.Pack:
                            IsPack.Value = true;
                            break;
                        case ResourceClasses.VipTime:
                            IsVIPTime.Value = true;
                            break;
                        case ResourceClasses.VipXp:
                            IsVIPXP.Value = true;
                            break;
                        case ResourceClasses.ProductionSpeedUp:
                        case ResourceClasses.ProductionSpeedUpPercent:
                        case ResourceClasses.SpeedUp:
                            IsSpeedup.Value = true;
                            break;
                    }
                    // Provisional value; RefreshYield overwrites it straight afterwards.
                    HasYield.Value = !IsChest.Value;

                    // The slider is reset to the range 1 to MaxCount, and the count is set to 1
                    // explicitly below so the yield is computed even if the slider is absent.
                    if ( slider != null ) {
                        slider.minValue = 1;
                        slider.maxValue = MaxCount.Value;
                        slider.wholeNumbers = true;
                        slider.value = 1;
                    }
                    UpdateNumberToConsume(1);
                }
            }
        }

        public void OnSliderValueChanged(float value)
        {
            // Clamps the slider value to the range 1 to MaxCount, and the cast drops any fraction.
            // Example: MaxCount 5 and value 7 gives 5; value 0 gives 1. If MaxCount is 0, the
            // result is 0.
            int numberToConsume = (int)Mathf.Min(MaxCount.Value, Mathf.Max(1, value));
            UpdateNumberToConsume(numberToConsume);
        }

        private void UpdateNumberToConsume(int numberToConsume)
        {
            CurrentCount.Value = numberToConsume;
            if (CurrentResource.Value != null)
            {
                // Overwrites the amount with the chosen count and keeps the type; after this the
                // owned total is no longer held here.
                CurrentResource.Value = new ResourceAmount(CurrentResource.Value.Type, numberToConsume,0,0);
                RefreshYield();
            }
        }

        private void RefreshYield()
        {
            // Chests are never unboxed here, so they always end with HasYield false.
            ResourceAmount[] unboxed = null;
            if (!IsChest.Value)
            {
                unboxed = ResourceEffectDefinition.Unbox(CurrentResource.Value.Type, CurrentCount.Value);
            }

            if (unboxed == null || unboxed.Length == 0)
            {
                HasYield.Value = false;
                return;
            }

            Resources yieldType = unboxed[0].Type;
            int yieldAmount = unboxed[0].Amount;
            switch (ResourceClass.Value)
            {
                case ResourceClasses.LootPack:
                    HasYield.Value = false;
                    break;
                case ResourceClasses.ProductionSpeedUpPercent:
                    // Each item cuts the remaining time by a fixed percent of what is left, so n
                    // items save remaining × (1 − (1 − p)^n). Example: 10% items, 3600 s left and
                    // 2 items give 1 − 0.9² = 0.19, so 684 s.
                    int percentSpeedup = ResourceEffectDefinition.Unbox(CurrentResource.Value.Type, 1)[0].Amount;
                    double remainingSeconds = (TaskEndTime.Value - ServerTime.CurrentTime).TotalSeconds;
                    float percentageRemaining = 1f - percentSpeedup / 100f;
                    yieldAmount = (int)( remainingSeconds * (1f - Mathf.Pow( percentageRemaining, CurrentCount.Value ) ) );
                    break;
                case ResourceClasses.VipXp:
                    // The VIP projection is given the unboxed XP amount; progress is 1 minus the
                    // remaining XP over the projected level's Xp. Example: Xp 1000 and 250
                    // remaining give 0.75.
                    yieldType = Resources.VipXp1;
                    int xpRemaining = 0;
                    ProjectedVipLevel.Value = VipStateView.ProjectVipLevel( yieldAmount, out xpRemaining );
                    ProjectedVipXpRemaining.Value = xpRemaining;
                    ProjectedVipLevelProgress.Value = 1f - xpRemaining / (float) ProjectedVipLevel.Value.Xp;
                    HasYield.Value = true;
                    break;
                default:
                    HasYield.Value = true;
                    break;
            }
            // CurrentYield is stored before CurrentTime is set, so the projected time uses the new
            // yield.
            CurrentYield.Value = new ResourceAmount(yieldType, yieldAmount, 0, 0);
            CurrentTime = ServerTime.CurrentTime;
        }

        /// <summary>
        /// calculate max amount to stop over speeding
        ///
        /// It's okay because we don't need to consume more than we need to speed up.
        /// </summary>
        private void RefreshMaxCount()
        {
            if (IsSpeedup.Value)
            {
                TimeSpan timeRemaining = TaskEndTime.Value - ServerTime.CurrentTime;
                int numberOfSpeedupsRequired = ResourceEffectDefinition.GetNumberOfSpeedupsRequired(CurrentResource.Value.Type, timeRemaining);
                // Reads the owned count from PlayerState, because CurrentResource.Amount holds the
                // chosen count by now. The cap is the smaller of that count and the number of
                // speedups needed for the remaining time.
                int maxAmount = Mathf.Min(PlayerState.me.GetResourceCurrentAmount(CurrentResource.Value.Type), Mathf.CeilToInt(numberOfSpeedupsRequired));
                if (maxAmount != MaxCount.Value)
                {
                    MaxCount.Value = maxAmount;
                    slider.maxValue = MaxCount.Value;
                    if (slider.value > slider.maxValue)
                    {
                        slider.value = slider.maxValue;
                    }
                }
            }
        }

        /// <summary>
        /// The callback receives the chosen count before the page is closed.
        /// </summary>
        public void Consume()
        {
            if (consumedCallback != null) consumedCallback.Invoke(CurrentCount.Value);
            DialogSystem.Instance.CloseCurrentPage( GuiPageIdentifier.s_dialog_consume_multiple );
        }

        /// <summary>
        /// Plus and Minus move the slider instead of CurrentCount. The count is only changed
        /// through OnSliderValueChanged and UpdateNumberToConsume, and both buttons stop at the 1
        /// to MaxCount range.
        /// </summary>
        public void Plus()
        {
            if (CurrentCount.Value < MaxCount.Value)
            {
                slider.value = CurrentCount.Value + 1;
            }
        }

        public void Minus()
        {
            if (CurrentCount.Value > 1)
            {
                slider.value = CurrentCount.Value - 1;
            }
        }
    }

    /// <summary>
    /// Parameter class for the ConsumeMultipleDialog
    /// </summary>
    public class ConsumeMultipleDialogParameters : GuiPageParameters
    {
        /// <summary>
        /// Only the resource and callback are set by the constructor. Upgrade, ProducingCard and
        /// CraftingState are optional fields set afterwards, and OnShow uses only the first one
        /// that is non-null.
        /// </summary>
        public readonly ResourceAmount ResourceToConsume;
        public readonly Action<int> ConsumedCallback;
        public EntityUpgrade Upgrade;
        public Card ProducingCard;
        public CraftingState CraftingState;

        public ConsumeMultipleDialogParameters(ResourceAmount resource,Action<int> callback)
        {
            ResourceToConsume = resource;
            ConsumedCallback = callback;
        }
    }
}
