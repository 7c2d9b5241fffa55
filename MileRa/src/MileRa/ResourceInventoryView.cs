/*
 * Shows one inventory entry and drives the flow for using it. Refresh copies amounts, rates, class
 * flags and linked equipment from the resource definition into bindables. It runs again on player
 * resource updates and, for ticking resources, once a second from a coroutine. The instance
 * UseItem wraps the static UseItem with a blocking spinner and the UsingItem flag. The static path
 * either consumes the item, sometimes after an amount dialog and a capacity warning, or uses it as
 * a non-consumable. ConfirmConsumeItem records a transaction and sends the request, and
 * GenericConsumeResourceResult shows what was gained.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Lorsalio.Localisation;
using Lorsalio.Server;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using Lorsalio.Utils;
using UnityEngine;
using StringTable = Lorsalio.Localisation.StringTable;

namespace MileRa
{
    public class ResourceInventoryView : ItemView<ResourceInventoryInfo>, IComparable<ResourceInventoryView>
    {
        /// <summary>
        /// Handle of the one-second refresh loop; null means no loop is running, which StartTicking
        /// checks so it never starts a second one.
        /// </summary>
        protected Coroutine refreshCoroutine;
        /// <summary>
        /// Holds the type from the last UseItem call so the later consumed callback reports the
        /// right pack.
        /// </summary>
        private Resources consumedChestType;

        public readonly Bindable<int> CurrentAmount = new Bindable<int>();
        public readonly Bindable<int> Level = new Bindable<int>();
        public readonly Bindable<int> MaxAmount = new Bindable<int>();
        public readonly Bindable<int> Headroom = new Bindable<int>();
        public readonly Bindable<ResourceClasses> Class = new Bindable<ResourceClasses>();
        public readonly Bindable<int> HourlyResourceRate = new Bindable<int>();
        public readonly Bindable<int> CityResourceRate = new Bindable<int>();
        public readonly Bindable<int> MapResourceRate = new Bindable<int>();
        public readonly Bindable<int> BonusResourceRate = new Bindable<int>();
        public readonly Bindable<int> AllianceResourceRate = new Bindable<int>();
        public readonly Bindable<bool> Usable = new Bindable<bool>();
        public readonly Bindable<bool> Consumable = new Bindable<bool>();
        public readonly Bindable<bool> IsLootChest = new Bindable<bool>();
        public readonly Bindable<bool> UsingItem = new Bindable<bool>();
        public readonly Bindable<bool> HasMaximum = new Bindable<bool>();
        public readonly Bindable<string> ResourceName = new Bindable<string>();
        public readonly Bindable<Equipment> EquipmentObject = new Bindable<Equipment>();
        public readonly Bindable<Resources> ResourceType = new Bindable<Resources>();
        public readonly Bindable<Resources> ConsumedChestType = new Bindable<Resources>();

        /// <summary>
        /// A single instance reused by every yield of the refresh loop.
        /// </summary>
        protected WaitForSeconds timeBetweenRefreshes = new WaitForSeconds(1.0f);

        protected override void OnEnable()
        {
            base.OnEnable();

            Initialise();
        }

        protected override void OnDisable()
        {
            // Removes the handler added in Initialise and stops the loop. Clearing the handle lets
            // StartTicking start the loop again on the next enable.
            PlayerState._onUpdatePlayerResources -= Refresh;

            base.OnDisable();
            if (refreshCoroutine != null)
            {
                StopCoroutine(refreshCoroutine);
                refreshCoroutine = null;
            }
        }

        /// <summary>
        /// Subscribes to player resource updates and starts ticking; subclasses can override this
        /// setup.
        /// </summary>
        protected virtual void Initialise()
        {
            PlayerState._onUpdatePlayerResources += Refresh;
            StartTicking();
        }

        public override void Refresh()
        {
            base.Refresh();

            // With no item, only the equipment, image and label values are cleared; the other
            // bindables keep their last values.
            if (Item == null)
            {
                EquipmentObject.Value = null;
                BindingUtils.ClearValues(Images);
                BindingUtils.ClearValues(Labels);
                return;
            }

            // Starting the loop here covers an item assigned after OnEnable, when StartTicking had
            // no item to check.
            StartTicking();

            ConsumedChestType.Value = Item.Type;
            ResourceType.Value = Item.Type;
            var definition = GameDefinitions.Resources[Item.Type];
            Class.Value = definition.Class;
            CurrentAmount.Value = (int)Item.CurrentAmount;
            Level.Value = Item.Level;
            MaxAmount.Value = definition.MaxAmount;
            // HasMaximum is true for a MaxAmount of 0 or more and false for -1.
            HasMaximum.Value = MaxAmount.Value > -1;
            ResourceName.Value = StringTable.GetString(definition.Label[LabelTypes.Name]);
            CityResourceRate.Value = definition.CityResourceRate;
            MapResourceRate.Value = definition.MapResourceRate;

            // The bonus percentage becomes a fraction applied to the city rate. A city rate of 120
            // with a 25 percent bonus gives 30.
            var bonusFactor = .01f * ResourceDefinition.GetCityProductionBonusPercentage(Item.Type);
            BonusResourceRate.Value = Mathf.RoundToInt(CityResourceRate.Value * bonusFactor);
            HourlyResourceRate.Value = definition.HourlyResourceRate;
            AllianceResourceRate.Value = Mathf.FloorToInt(definition.AllianceBonusRate);
            IsLootChest.Value = definition.Class == ResourceClasses.LootPack;
            Consumable.Value = GameDefinitions.ResourceClasses[definition.Class].Consumable;
            // Besides consumables, usable covers the non-consumable kinds that
            // TryUseNonConsumableItem handles: draw tickets, crafting materials and crafting
            // recipes.
            Usable.Value = Consumable.Value || definition.LootCategory == LootCategories.DrawTickets || definition.Class == ResourceClasses.CraftingMaterial || definition.Class == ResourceClasses.CraftingRecipe;

            PopulateImages(definition.Images);
            BindingUtils.PopulateStrings(Labels, definition.Label);

            // Equipment is chosen in this order: a real item by its equipment id; then a
            // placeholder for hero equippables at the entry's level; then a placeholder for a
            // recipe's output at level 1; otherwise none.
            if (!string.IsNullOrEmpty(Item.EquipmentObjectId))
            {
                EquipmentObject.Value = EquipmentState.Instance.GetEquipmentById(Item.EquipmentObjectId);
            }
            else if (Class.Value == ResourceClasses.HeroEquippable)
            {
                EquipmentObject.Value = EquipmentState.Instance.GetFakeEquipment(Item.Type, Item.Level);
            }
            else
            {
                var result = CraftingRecipeDefinition.GetOutputItemResource(Item.Type);
                if (result != null)
                {
                    EquipmentObject.Value = EquipmentState.Instance.GetFakeEquipment(result.Type, 1);
                }
                else
                {
                    EquipmentObject.Value = null;
                }
            }

            ResourceView.ProcessLabels(Labels, Item.Type);
        }

        public void ShowItemDetails()
        {
            var type = Item.Type;
            // Only crafting recipes and hero equippables open a dialog; other classes do nothing.
            if (GameDefinitions.Resources[type].Class == ResourceClasses.CraftingRecipe || GameDefinitions.Resources[type].Class == ResourceClasses.HeroEquippable)
            {
                var parameters = new CraftingEquipmentRecipeInfoDialogParameters();
                parameters.ItemInfo = Item;
                DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_crafting_equipment_recipe_info, parameters));
            }
        }

        public void UseItem()
        {
            // The type is saved now because the consumed callback runs only after the server
            // responds.
            consumedChestType = Item.Type;
            // Uses one unit with no fixed amount. The first callback begins a blocking spinner and
            // the last ends it, so both must keep running on every completed path.
            UseItem(new ResourceAmount(Item.Type, 1, Item.Level), null,
            () =>
            {
                GlobalSpinner.Instance.BeginSpinnerBlocking();
                UsingItem.Value = true;
            },
            (result) =>
            {
                GenericConsumeResourceResult(consumedChestType, result);
            },
            () =>
            {
                GlobalSpinner.Instance.EndSpinnerBlocking();
                UsingItem.Value = false;
            });
        }
        /// <summary>
        /// No pack does nothing. Owning none runs only the completion callback. A consumable other
        /// than the alliance teleport rune is consumed, either by a fixed amount or through an
        /// amount dialog. Anything else goes to TryUseNonConsumableItem.
        /// </summary>
        public static void UseItem(ResourceAmount pack, int? fixedAmount, Action didRequestCallback, Action<ConsumeResourcesResult> consumedCallback, Action requestCompleteCallback)
        {
            if (pack == null) { return; }

            var packType = pack.Type;
            var currentAmount = PlayerState.me.GetResourceCurrentAmount(packType);
            if (currentAmount <= 0)
            {
                DoCallback(requestCompleteCallback);
                return;
            }

            // Owning exactly one unit forces an amount of 1, so the amount dialog is skipped.
            if (currentAmount == 1) { fixedAmount = 1; }

            var def = GameDefinitions.Resources[packType];
            var canConsume = GameDefinitions.ResourceClasses[def.Class].Consumable;
            // The alliance teleport rune always takes the non-consumable path, where it starts
            // teleport mode instead of being consumed.
            var isAllianceTeleport = packType == Resources.AllianceTeleportRune;

            if (canConsume && !isAllianceTeleport)
            {
                if (fixedAmount != null)
                {
                    TryConsumeItem(packType, fixedAmount.Value, didRequestCallback, consumedCallback, requestCompleteCallback);
                }
                else
                {
                    // The dialog offers up to the owned amount, and the chosen number is passed to
                    // TryConsumeItem with the same callbacks.
                    var rp = new ConsumeMultipleDialogParameters(new ResourceAmount(packType, currentAmount), (number) =>
                    {
                        TryConsumeItem(packType, number, didRequestCallback, consumedCallback, requestCompleteCallback);
                    });
                    DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_consume_multiple, rp));
                }
            }
            else
            {
                TryUseNonConsumableItem(pack, didRequestCallback, requestCompleteCallback);
            }
        }

        /// <summary>
        /// If consuming would overflow storage, a capacity warning is shown and confirming it
        /// continues; otherwise consumption goes ahead at once.
        /// </summary>
        private static void TryConsumeItem(Resources packType, int amount, Action didRequestCallback, Action<ConsumeResourcesResult> consumedCallback, Action requestCompleteCallback)
        {
            var resourceAmounts = new ResourceAmount[] { new ResourceAmount(packType, amount) };
            if (PlayerState.Instance.ResourcesWillCauseOverflow(resourceAmounts))
            {
                var parameters = new StoreWarnCapacityDialogParameters(() => ConfirmConsumeItem(resourceAmounts, didRequestCallback, consumedCallback, requestCompleteCallback));
                DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_store_warn_capacity, parameters));
            }
            else
            {
                ConfirmConsumeItem(resourceAmounts, didRequestCallback, consumedCallback, requestCompleteCallback);
            }
        }

        /// <summary>
        /// Only the first entry of resourceAmounts is processed.
        /// </summary>
        private static void ConfirmConsumeItem(ResourceAmount[] resourceAmounts, Action didRequestCallback, Action<ConsumeResourcesResult> consumedCallback, Action requestCompleteCallback)
        {
            if (resourceAmounts.Length == 0 || resourceAmounts[0] == null) { return; }

            var resource = GameDefinitions.Resources[resourceAmounts[0].Type];
            // The amount is recorded in a transaction on the player state before any request is
            // sent.
            var transaction = new DictionaryWithDefault<Resources, int>(EnumComparers.ResourcesComparer);
            transaction[resourceAmounts[0].Type] = resourceAmounts[0].Amount;
            PlayerState.me.ProcessTransaction(transaction);

            // VIP time and VIP XP have their own server requests; every other class uses the
            // generic consume request.
            switch (resource.Class)
            {
                case ResourceClasses.VipTime:
                    {
                        var request = new VipTimeExtension(resourceAmounts[0].Type, resourceAmounts[0].Amount);
                        PlayerState.Instance.RequestVipTimeExtension(request, (messageId, status) => DoCallback(requestCompleteCallback));
                        break;
                    }
                case ResourceClasses.VipXp:
                    {
                        var request = new VipXpIncrease(resourceAmounts[0].Type, resourceAmounts[0].Amount);
                        PlayerState.Instance.RequestVipXpIncrease(request, (messageId, status) => DoCallback(requestCompleteCallback));
                        break;
                    }
                default:
                    {
                        // The consumed callback is subscribed only for this request and removed in
                        // the response handler, so later consumes do not call it.
                        GameServer4X._onResourcesConsumed += consumedCallback;
                        PlayerState.Instance.RequestConsumeResources(resourceAmounts, (messageId, status) =>
                        {
                            GameServer4X._onResourcesConsumed -= consumedCallback;
                            DoCallback(requestCompleteCallback);
                        });
                    }
                    break;
            }
            // didRequestCallback runs right after the request is sent, without waiting for a
            // response.
            DoCallback(didRequestCallback);
        }

        public static void TryUseNonConsumableItem(ResourceAmount item, Action didRequestCallback = null, Action requestCompletedCallback = null)
        {
            if (item == null) { return; }

            // Every recognised branch counts as used and runs the completion callback, including a
            // recipe with no output equipment; unrecognised items leave it uncalled.
            bool hasUsedItem = true;
            var itemType = item.Type;
            var def = GameDefinitions.Resources[itemType];

            if (def.Class == ResourceClasses.CraftingMaterial)
            {
                DoCallback(didRequestCallback);

                var parameters = new CraftingMaterialInfoDialogParameters();
                parameters.Material = item;
                DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_crafting_material_info, parameters));
            }
            else if (def.Class == ResourceClasses.CraftingRecipe)
            {
                DoCallback(didRequestCallback);

                var parameters = new CraftingPageParameters();
                var itemEquipment = CraftingRecipeDefinition.GetOutputItemEquipment(item.Type);
                if (itemEquipment != null)
                {
                    parameters.Slot = itemEquipment.Slot;
                    parameters.Recipe = new ResourceInventoryInfo(item.Type, item.Level);
                    MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_crafting, parameters));
                }
            }
            else if (def.LootCategory == LootCategories.DrawTickets)
            {
                DoCallback(didRequestCallback);

                var storeBundle = MonoSingleton<StoreBundleState>.Instance.PurchasableBundleByResource(itemType);
                if (storeBundle != StoreBundles.None)
                {
                    StoreBundleView.ShowDetailsDialog(storeBundle);
                }
            }
            else if (def.Class == ResourceClasses.ConsumableTeleportRune)
            {
                DoCallback(didRequestCallback);

                if (def.Type == Resources.AllianceTeleportRune)
                {
                    TeleportState.Instance.InitiateTeleportModeRequest(Teleports.AllianceTeleport);
                }
            }
            else
            {
                hasUsedItem = false;
            }

            if (hasUsedItem)
            {
                DoCallback(requestCompletedCallback);
            }
        }

        /// <summary>
        /// Collects positive amounts other than the pack itself and one fixed type value. A loot
        /// pack then shows the loot chest dialog, and any other pack shows the purchase results
        /// dialog. Nothing is shown if no such amount was gained or the pack type is not defined.
        /// </summary>
        public static void GenericConsumeResourceResult(Resources packType, ConsumeResourcesResult result)
        {
            if (result.resources.Count == 0) { return; }

            var isNormal = false;
            var resourcesGained = new List<ResourceAmount>();
            var galaxyMapCoordCount = 0;
            for (int i = 0; i < result.resources.Count; i++)
            {
                if (result.resources[i].amount > 0 && result.resources[i].type != (int)packType && result.resources[i].type != -1080827021)
                {
                    isNormal = true;
                    resourcesGained.Add(new ResourceAmount(result.resources[i]));
                    galaxyMapCoordCount++;
                }
            }

            if (GameDefinitions.Resources.ContainsKey(packType) && isNormal)
            {
                var def = GameDefinitions.Resources[packType];
                if (def.Class == ResourceClasses.LootPack)
                {
                    var lootChestResult = new LootChestRewardDialogParameters();
                    lootChestResult.LootChestType = packType;
                    lootChestResult.LootGained = resourcesGained;
                    DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_loot_chest_reward, lootChestResult));
                }
                else
                {
                    DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_store_purchase_results_page, new StorePurchaseResultDialogParameters(resourcesGained)));
                }
            }
        }

        /// <summary>
        /// These overloads let every callback parameter above be null.
        /// </summary>
        private static void DoCallback(Action<ConsumeResourcesResult> callback, ConsumeResourcesResult result = null)
        {
            if (callback != null) { callback(result); }
        }

        private static void DoCallback(Action callback)
        {
            if (callback != null) { callback(); }
        }

        public void ShowHelp()
        {
            // Mana uses the Leader member level; every other resource uses HarvestMaster.
            var parameters = new AllianceTradingHelpDialogParameters(PlayerState.me.Alliance, Item.Type == Resources.Mana ? AllianceMemberLevels.Leader : AllianceMemberLevels.HarvestMaster, Item.Type);
            DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_alliance_trading_help, parameters));
        }
        #region Utils
        /// <summary>
        /// Refreshes once per timeBetweenRefreshes until OnDisable stops it.
        /// </summary>
        private IEnumerator RefreshInSeconds()
        {
            while (true)
            {
                yield return timeBetweenRefreshes;
                Refresh();
            }
        }

        protected void StartTicking()
        {
            if (Item == null) { return; }

            var def = GameDefinitions.Resources[Item.Type];
            // Mana always ticks, whatever its definition's Tick flag says.
            var tick = def.Tick || Item.Type == Resources.Mana;

            if (refreshCoroutine == null && tick)
            {
                refreshCoroutine = StartCoroutine(RefreshInSeconds());
            }
        }
        #endregion

        #region Comparisons
        /// <summary>
        /// Ordering is delegated to the items, so both views need an item.
        /// </summary>
        public int CompareTo(ResourceInventoryView other)
        {
            return Item.CompareTo(other.Item);
        }
        #endregion
    }
}
