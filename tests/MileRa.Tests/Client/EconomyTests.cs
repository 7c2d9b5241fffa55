/*
 * Drives the client's economy pages end to end. Each test signs in with StandInClient.SignedIn,
 * opens a page through MenuSystem or DialogSystem and finds its component with
 * StandInClient.WaitFor. It then calls the methods the page's buttons would and checks both the
 * page's values and PlayerState or the other state singletons. Requests are counted from the
 * Received list of the StandInServers that SignedIn returns, so a refused action can be shown to
 * send nothing. Results of a request are checked through StandInClient.Until, settled values
 * directly, and four static helpers at the end share the steps that repeat.
 */
using System.Linq;
using Lorsalio.UI;
using MileRa.StandIn;
using UnityEngine;
using Xunit;

namespace MileRa.Tests.Client
{
    /// <summary>
    /// The store, cards, synthesis, crafting, equipment, the auction and VIP, driven through their
    /// pages against the stand-in servers.
    /// </summary>
    [Collection("Unity player")]
    public class EconomyTests
    {
        /// <summary>
        /// The stores in turn. The hub needs at least two featured bundles, and the gold and
        /// general stores list two bundles each. The wood pack is then bought twice, an
        /// unaffordable pack stops at the gold dialog, and the first gold bundle is refused until
        /// GameSession.MarkPaid records it.
        /// </summary>
        [Fact]
        public void StoresListTheirBundlesAGoldBundleIsBoughtTwiceAnUnaffordableOneOpensTheGoldDialogAndARealMoneyOneIsRefusedUntilPaid()
        {
            // The servers returned here are read later to count RequestStoreBundlePurchase
            // messages.
            StandInServers servers = StandInClient.SignedIn();
            MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_store_hub));
            StoreHubPage hub = StandInClient.WaitFor<StoreHubPage>();
            Assert.True(StandInClient.Until(() => hub.FeaturedBundles.Value.Count >= 2));

            MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_gold_store, new StorePageParameters(StoreBundleItemTypes.Gold)));
            StoreBundlesPage goldStore = StandInClient.WaitFor<StoreBundlesPage>();
            // Ids are sorted by their string form, so the check does not depend on the order the
            // page lists them in; the expected array is already in that order.
            Assert.Equal(new[] { StoreBundles.GoldPack1, StoreBundles.GoldPack2 }, goldStore.Bundles.Value.Select(b => b.StoreBundleId).OrderBy(b => b.ToString()));

            DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_general_store, new ItemStorePage.ItemStorePageParameters(ItemStorePage.ItemStoreTabs.Wood)));
            ItemStorePage generalStore = StandInClient.WaitFor<ItemStorePage>();
            Assert.Equal(new[] { StoreBundles.WoodPack1, StoreBundles.WoodPack2 }, generalStore.Bundles.Value.Select(b => b.StoreBundleId).OrderBy(b => b.ToString()));
            DialogSystem.Instance.CloseCurrentPage(GuiPageIdentifier.s_dialog_general_store);

            // Opened for the castle's upgrade, the store tracks how much of its cost is held; reopened
            // on the same tab with nothing pending, it shows no progress and flags no shortfall.
            Entity castle = EntityState.Instance.Entities.First(e => e.Type == Entities.Castle);
            // The castle passed as the second parameter is what ties this opening to the castle's
            // cost, unlike the plain Wood openings before and after it.
            DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_general_store, new ItemStorePage.ItemStorePageParameters(ItemStorePage.ItemStoreTabs.Wood, castle)));
            // Progress only has to become positive, so it is polled instead of read once.
            Assert.True(StandInClient.Until(() => generalStore.Progress.Value > 0));
            DialogSystem.Instance.CloseCurrentPage(GuiPageIdentifier.s_dialog_general_store);
            DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_general_store, new ItemStorePage.ItemStorePageParameters(ItemStorePage.ItemStoreTabs.Wood)));
            Assert.True(StandInClient.Until(() => DialogSystem.Instance.CurrentlyOpenPage == GuiPageIdentifier.s_dialog_general_store));
            // WaitFor runs again once the dialog is open, so the checks below read the reopened
            // page and not the reference taken earlier.
            generalStore = StandInClient.WaitFor<ItemStorePage>();
            Assert.Equal(0f, generalStore.Progress.Value);
            Assert.False(generalStore.HasShortfall[ItemStorePage.ItemStoreTabs.Wood].Value);
            DialogSystem.Instance.CloseCurrentPage(GuiPageIdentifier.s_dialog_general_store);

            // The card store's resource and gold tabs list the bundles' entries, which buy them.
            MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_card_store, new CardStorePageParameters(StoreBundleItemTypes.Resource)));
            CardStorePage store = StandInClient.WaitFor<CardStorePage>();
            // The same view is kept for both purchases and for the idle checks after them.
            StoreBundleView woodPack = Entry(store, StoreBundles.WoodPack1);
            // Both balances are read before the loop, so each pass compares against a running
            // total. After the second pass wood must be 2000 above the start and gold 100 below
            // it.
            int wood = PlayerState.me.GetResourceCurrentAmount(Resources.Wood), gold = PlayerState.me.GetResourceCurrentAmount(Resources.Gold);
            for (int bought = 1; bought <= 2; bought++)
            {
                woodPack.Purchase();
                StorePurchaseResultDialog result = StandInClient.WaitFor<StorePurchaseResultDialog>();
                // Only the wood balance is polled; once it matches, the gold deduction and the
                // dialog's gain of 1000 are compared directly.
                Assert.True(StandInClient.Until(() => PlayerState.me.GetResourceCurrentAmount(Resources.Wood) == wood + 1000 * bought));
                Assert.Equal(1000, result.ResourcesGained.Value.Single(r => r.Type == Resources.Wood).Amount);
                Assert.Equal(gold - 50 * bought, PlayerState.me.GetResourceCurrentAmount(Resources.Gold));
                DialogSystem.Instance.CloseCurrentPage(GuiPageIdentifier.s_dialog_store_purchase_results_page);
                // The next purchase starts only after the result dialog is gone and the view
                // reports no transaction in progress.
                Assert.True(StandInClient.Until(() => Object.FindObjectOfType<StorePurchaseResultDialog>() == null && !woodPack.AnyTransactionInProgress.Value));
            }

            // A rune, which the player can hold a thousand of, is bought without a capacity warning.
            int runes = PlayerState.me.GetResourceCurrentAmount(Resources.AllianceTeleportRune);
            // The rune count is compared right after the result dialog appears, without polling,
            // and must have risen by exactly one.
            Entry(store, StoreBundles.AllianceTeleportRunePack).Purchase();
            StandInClient.WaitFor<StorePurchaseResultDialog>();
            Assert.Equal(runes + 1, PlayerState.me.GetResourceCurrentAmount(Resources.AllianceTeleportRune));
            DialogSystem.Instance.CloseCurrentPage(GuiPageIdentifier.s_dialog_store_purchase_results_page);
            Assert.True(StandInClient.Until(() => Object.FindObjectOfType<StorePurchaseResultDialog>() == null && !woodPack.AnyTransactionInProgress.Value));

            // Counted before the unaffordable purchase, so the equality below shows that the
            // client sent no purchase request for it.
            int requests = servers.Received.Count(m => m is Lorsalio.Server.RequestStoreBundlePurchase);
            Entry(store, StoreBundles.WoodPack2).Purchase();
            Assert.True(StandInClient.Until(() => DialogSystem.Instance.CurrentlyOpenPage == GuiPageIdentifier.s_dialog_cannot_afford));
            // The cannot-afford page holds a GoldFlowDialog, and its ResourceType names gold as
            // the missing resource.
            Assert.Equal(Resources.Gold, StandInClient.WaitFor<GoldFlowDialog>().ResourceType.Value);
            Assert.Equal(requests, servers.Received.Count(m => m is Lorsalio.Server.RequestStoreBundlePurchase));
            StandInClient.WaitFor<GoldFlowDialog>().CloseDialog();

            // With the gold filter on, the card store lists the gold bundles, so Entry can find
            // GoldPack1.
            store.FilterGold(true);
            StoreBundleView goldPack = Entry(store, StoreBundles.GoldPack1);
            gold = PlayerState.me.GetResourceCurrentAmount(Resources.Gold);
            goldPack.Purchase();
            // The purchase asks for confirmation before anything is sent.
            Confirm();
            // The refusal is found by scanning the parameters of every open dialog for a general
            // info text that contains the bundle's key.
            Assert.True(StandInClient.Until(() => DialogSystem.Instance.GetAllPageDatas().Any(d => d.parameters is GeneralInfoDialogParameters info && info.InfoText.ToString().Contains("gold_bundle_1"))));
            StandInClient.WaitFor<GeneralInfoDialog>();
            DialogSystem.Instance.CloseCurrentPage(GuiPageIdentifier.s_dialog_general_info);
            // The refused purchase leaves the gold balance unchanged.
            Assert.Equal(gold, PlayerState.me.GetResourceCurrentAmount(Resources.Gold));

            // MarkPaid takes the player id and the bundle id cast to int. After it, the same view
            // and confirmation must add exactly 500 gold, both in PlayerState and in the result
            // dialog.
            GameSession.MarkPaid(PlayerState.me.PlayerId, (int)StoreBundles.GoldPack1);
            goldPack.Purchase();
            Confirm();
            Assert.True(StandInClient.Until(() => PlayerState.me.GetResourceCurrentAmount(Resources.Gold) == gold + 500));
            Assert.Equal(500, StandInClient.WaitFor<StorePurchaseResultDialog>().ResourcesGained.Value.Single(r => r.Type == Resources.Gold).Amount);
            DialogSystem.Instance.CloseCurrentPage(GuiPageIdentifier.s_dialog_store_purchase_results_page);
            Assert.True(StandInClient.Until(() => Object.FindObjectOfType<StorePurchaseResultDialog>() == null));
        }

        /// <summary>
        /// VIP state in three steps. A bought time item extends the end date, an XP item raises the
        /// level, and the level-up's rewards are claimed from the city map.
        /// </summary>
        [Fact]
        public void VipPageShowsTheVipStateAndItsTimeXpAndRewardsUpdateIt()
        {
            StandInServers servers = StandInClient.SignedIn();
            MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_vip));
            VipPage page = StandInClient.WaitFor<VipPage>();
            Assert.Contains(page.VipItems.Value, r => r.Type == Resources.VipTime1);
            Assert.Contains(page.VipItems.Value, r => r.Type == Resources.VipXp1);
            // The signed-in player must already have a VIP level of at least one and an end date
            // past a fixed threshold.
            Assert.True(PlayerState.me.VipState.XpLevel >= 1 && PlayerState.me.VipState.EndDate > new System.DateTime(2024, 1, 1));

            // The page's item views show the items of its list.
            var time = page.GetComponentsInChildren<VipTimeItemView>().Single(v => v.Item.Type == Resources.VipTime1);
            int gold = PlayerState.me.GetResourceCurrentAmount(Resources.Gold);
            // The expected end is one hour after the later of server time and the old end date. An
            // expired VIP therefore restarts from now, while an active one is extended, and five
            // seconds are taken off as a margin. With an expired VIP this gives now plus 3595
            // seconds.
            System.DateTime end = new[] { ServerTime.CurrentTime, PlayerState.me.VipState.EndDate }.Max().AddHours(1).AddSeconds(-5);
            time.PurchaseItem();
            // The wait needs both the new end date and the view's BuyingOrUsing flag cleared.
            Assert.True(StandInClient.Until(() => PlayerState.me.VipState.EndDate >= end && !time.BuyingOrUsing.Value));
            Assert.True(PlayerState.me.VipState.IsVip);
            Assert.Contains(servers.Received, m => m is Lorsalio.Server.RequestResourcePurchase p && p.resourceType == (int)Resources.VipTime1);
            // The expected charge is the view's own PremiumCost amount and is not fixed in the
            // test.
            Assert.Equal(gold - time.PremiumCost.Value.Amount, PlayerState.me.GetResourceCurrentAmount(Resources.Gold));
            // The bought item was used at once: with none left, using one sends nothing.
            int extensions = servers.Received.Count(m => m is Lorsalio.Server.RequestVipTimeExtension);
            time.ConsumeItem();
            // BuyingOrUsing is already false straight after the call, so the view never entered a
            // request.
            Assert.False(time.BuyingOrUsing.Value);
            Assert.Equal(extensions, servers.Received.Count(m => m is Lorsalio.Server.RequestVipTimeExtension));

            var xp = page.GetComponentsInChildren<VipXpItemView>().Single(v => v.Item.Type == Resources.VipXp1);
            // The level is projected for 500 XP before the item is used. Afterwards VipState.Xp
            // must equal the projected Xp minus xpToNextLevel.
            VipLevelDefinition expected = VipStateView.ProjectVipLevel(500, out int xpToNextLevel);
            // Read before the item is used, because the rewards dialog must report it as the old
            // level.
            int oldLevel = PlayerState.me.VipLevel;
            xp.ConsumeItem();
            Assert.True(StandInClient.Until(() => PlayerState.me.VipState.XpLevel == expected.Level && PlayerState.me.VipState.Xp == expected.Xp - xpToNextLevel));
            // An uncollected reward level has to exist for the rewards dialog to appear in the
            // city.
            Assert.True(PlayerState.me.VipState.RewardLevelAvailable > PlayerState.me.VipState.RewardLevelCollected);

            // Back in the city, the level-up's interstitial opens the rewards dialog, whose Claim collects the level's rewards.
            int wood = PlayerState.me.GetResourceCurrentAmount(Resources.Wood);
            // Every dialog is closed first, so the rewards dialog found next must have been opened
            // by the move to the city map.
            DialogSystem.Instance.CloseAllPages();
            MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_city_map));
            VipRewardsDialog rewards = StandInClient.WaitFor<VipRewardsDialog>();
            Assert.Equal(GuiPageIdentifier.s_dialog_vip_rewards, DialogSystem.Instance.CurrentlyOpenPage);
            Assert.Equal(expected.Level, rewards.NewLevel.Value);
            Assert.Equal(oldLevel, rewards.OldLevel.Value);
            // The 500 wood listed here is the amount the final balance check expects to be added.
            Assert.Contains(rewards.Rewards.Value, r => r.ResourceType == Resources.Wood && r.Delta == 500);
            rewards.ClaimRewards();
            Assert.True(StandInClient.Until(() => PlayerState.me.VipState.RewardLevelCollected == expected.Level && !rewards.BusyClaiming.Value));
            // DialogSystem.Empty shows that claiming also closed the rewards dialog.
            Assert.True(StandInClient.Until(() => PlayerState.me.GetResourceCurrentAmount(Resources.Wood) == wood + 500 && DialogSystem.Instance.Empty));
        }

        /// <summary>
        /// The card inventory: a card's detail dialog, the favourite tab, discarding a card for
        /// souls, then a draw pack's previews and its two drawn cards.
        /// </summary>
        [Fact]
        public void TheInventoryListsTheCardsWhichOpenFavouriteAndDiscardWhileAPackPreviewsAndDrawsItsCards()
        {
            StandInClient.SignedIn();
            InventoryPage inventory = OpenInventory();
            // Returns null when no visible view carries the id, so the same lambda checks both
            // that a card is listed and that it is gone.
            System.Func<string, CardView> listed = id => inventory.currentVisibleCards.Value.FirstOrDefault(v => v.Item.InventoryId == id);
            Assert.True(StandInClient.Until(() => listed("card-liche") != null && listed("card-goblin-2") != null));

            listed("card-liche").ShowInformationDialog();
            // WaitFor sits inside Until, so the lookup repeats until the dialog's child CardView
            // carries the liche card.
            Assert.True(StandInClient.Until(() => StandInClient.WaitFor<CardDetailDialog>().GetComponentInChildren<CardView>().Item.InventoryId == "card-liche"));
            DialogSystem.Instance.CloseCurrentPage(GuiPageIdentifier.s_dialog_card_details);

            CardView goblin = listed("card-goblin-2");
            goblin.SetFavourite(true);
            // NetworkBusy clearing marks the favourite request as finished before the tab changes.
            Assert.True(StandInClient.Until(() => !goblin.Item.NetworkBusy.Value));
            Object.FindObjectOfType<SquadConstructionPage>().ShowFavouriteTab();
            // SequenceEqual requires the goblin to be the only card on the favourite tab.
            Assert.True(StandInClient.Until(() => inventory.currentVisibleCards.Value.Select(v => v.Item.InventoryId).SequenceEqual(new[] { "card-goblin-2" })));
            // Back on the monster tab, listed can find the other cards again.
            Object.FindObjectOfType<SquadConstructionPage>().ShowMonsterTab();

            int souls = PlayerState.me.GetResourceCurrentAmount(Resources.Souls);
            Assert.True(StandInClient.Until(() => listed("card-goblin-4") != null));
            // The discard only goes ahead through the confirmation that follows.
            listed("card-goblin-4").DiscardCard(false);
            Confirm();
            // Removal is checked both in the visible list and in CardInventoryState, whose indexer
            // is expected to give null for the discarded id.
            Assert.True(StandInClient.Until(() => listed("card-goblin-4") == null && CardInventoryState.Instance.GetMonsters()["card-goblin-4"] == null));
            // The gain is the Common rarity's DiscardValue from GameDefinitions, so the check
            // holds whatever that value is.
            Assert.True(StandInClient.Until(() => PlayerState.me.GetResourceCurrentAmount(Resources.Souls) == souls + GameDefinitions.Rarities[Rarities.Common].DiscardValue));

            MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_card_store, new CardStorePageParameters(StoreBundleItemTypes.DrawPack)));
            CardStorePage cardStore = StandInClient.WaitFor<CardStorePage>();
            // The draw-pack tab must show exactly two bundle views.
            Assert.True(StandInClient.Until(() => cardStore.GetComponentsInChildren<StoreBundleView>().Length == 2));
            StoreBundleView pack = Entry(cardStore, StoreBundles.FirstCardPack);
            // The previews are read only after LoadingCards clears, and they must come in this
            // order.
            Assert.True(StandInClient.Until(() => !pack.LoadingCards.Value));
            Assert.Equal(new[] { Monsters.GoblinTrooperUC, Monsters.Liche }, pack.CardPreviews.Value.Select(c => (Monsters)c.CardId));

            int monsters = CardInventoryState.Instance.GetMonsters().Count;
            pack.Purchase();
            CardDrawRevealOverlay draw = StandInClient.WaitFor<CardDrawRevealOverlay>();
            Assert.True(StandInClient.Until(() => draw.CardsLoaded.Value));
            Assert.Equal(2, draw.NumberOfCardsPurchased.Value);
            // The inventory is counted directly as soon as the overlay has loaded and reports two
            // cards, and it must have grown by two.
            Assert.Equal(monsters + 2, CardInventoryState.Instance.GetMonsters().Count);
            draw.RevealAll();
            // RevealAll must bring the revealed count up to both purchased cards.
            Assert.True(StandInClient.Until(() => draw.NumberOfCardsRevealed.Value == 2));
            OverlaySystem.Instance.HidePage(GuiPageIdentifier.s_overlay_card_draw_animation);
        }

        /// <summary>
        /// Crafting. A head recipe is started, refused a second time and cancelled, then restarted
        /// and sped up to completion. A material is then fused and a tunic is worn and taken off.
        /// </summary>
        [Fact]
        public void ARecipeIsCraftedCancelledAndSpedUpMaterialsAreFusedAndEquipmentIsWornAndTakenOff()
        {
            StandInServers servers = StandInClient.SignedIn();
            // The second argument reads the level-1 recipe. Starting a job spends one, and
            // cancelling returns it.
            int recipes = PlayerState.me.GetResourceCurrentAmount(Resources.RecipeHeadTier1A, 1);
            // Counted before Craft, so the check below can show that its double press sent a
            // single StartCrafting.
            int sent = servers.Received.Count(m => m is Lorsalio.Server.StartCrafting);
            Craft();
            // The view is built on a new GameObject and given the player's crafting state, so
            // progress, speedup and cancel can be driven without a page.
            var job = new GameObject("Job").AddComponent<CraftingStateView>();
            job.Item = PlayerState.me.CraftingState;
            Assert.True(job.IsCrafting.Value && job.JobProgress.Value < 1);
            // The job must last exactly 600 seconds from its StartDate.
            Assert.Equal(PlayerState.me.CraftingState.StartDate.AddSeconds(600), PlayerState.me.CraftingState.EndDate);
            // The recipe count drops by one as soon as crafting has started.
            Assert.Equal(recipes - 1, PlayerState.me.GetResourceCurrentAmount(Resources.RecipeHeadTier1A, 1));
            job.SpeedupCrafting();
            // Only the job name in the speedup dialog is checked before the dialog is closed.
            Assert.True(StandInClient.Until(() => StandInClient.WaitFor<EntitySpeedupDialog>().CraftingJobName.Value == "Helm recipe"));
            DialogSystem.Instance.CloseCurrentPage(GuiPageIdentifier.s_dialog_speedup);

            int requests = servers.Received.Count(m => m is Lorsalio.Server.StartCrafting);
            // Craft presses the button twice; the second press waits on the first request.
            Assert.Equal(sent + 1, requests);
            // A new crafting page on the same slot tries again while the job runs. It must show
            // the already-crafting dialog and leave the request count unchanged.
            MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_crafting, new CraftingPageParameters { Slot = EquipmentSlots.Head }));
            StandInClient.WaitFor<CraftingPage>().StartCrafting();
            Assert.True(StandInClient.Until(() => DialogSystem.Instance.CurrentlyOpenPage == GuiPageIdentifier.s_dialog_already_crafting));
            Assert.Equal(requests, servers.Received.Count(m => m is Lorsalio.Server.StartCrafting));
            DialogSystem.Instance.CloseCurrentPage(GuiPageIdentifier.s_dialog_already_crafting);
            StandInClient.WaitFor<CraftingPage>().GoBack();
            // GoBack counts as leaving once the menu's current page is no longer the crafting
            // page.
            Assert.True(StandInClient.Until(() => MenuSystem.Instance.CurrentlyOpenPage != GuiPageIdentifier.s_menu_crafting));

            job.CancelCrafting();
            Confirm();
            // Cancelling ends the job, with EndDate at or before server time, and brings the
            // recipe count back to its value before the first Craft.
            Assert.True(StandInClient.Until(() => PlayerState.me.CraftingState.EndDate <= ServerTime.CurrentTime && PlayerState.me.GetResourceCurrentAmount(Resources.RecipeHeadTier1A, 1) == recipes));

            Craft();
            // Helms and the end date are read before any speedup, so each speedup's effect can be
            // measured.
            int helms = EquipmentState.Instance.GetEquipmentByResourceType(Resources.EquipmentHeadTier1A).Count;
            System.DateTime endDate = PlayerState.me.CraftingState.EndDate;
            job.SpeedupCrafting();
            CraftingSpeedupView speedup = null;
            // The assignment inside the lambda keeps the found view for the next line, and Until
            // repeats the search until the dialog lists a SpeedUp1 view.
            Assert.True(StandInClient.Until(() => (speedup = StandInClient.WaitFor<EntitySpeedupDialog>().GetComponentsInChildren<CraftingSpeedupView>().FirstOrDefault(v => v.Item.Type == Resources.SpeedUp1)) != null));
            speedup.ConsumeItem();
            // Using the item goes through a ConsumeMultipleDialog, whose Consume sends the
            // request.
            StandInClient.WaitFor<ConsumeMultipleDialog>().Consume();
            // One SpeedUp1 must take exactly 300 seconds off the end date. The last request must
            // carry amount 1, and no helm may appear yet.
            Assert.True(StandInClient.Until(() => (endDate - PlayerState.me.CraftingState.EndDate).TotalSeconds == 300));
            Assert.Equal(1, servers.Received.OfType<Lorsalio.Server.SpeedupCrafting>().Last().amount);
            Assert.Equal(helms, EquipmentState.Instance.GetEquipmentByResourceType(Resources.EquipmentHeadTier1A).Count);
            Assert.True(StandInClient.Until(() => (speedup = StandInClient.WaitFor<EntitySpeedupDialog>().GetComponentsInChildren<CraftingSpeedupView>().FirstOrDefault(v => v.Item.Type == Resources.SpeedUp4)) != null));
            // SpeedUp4 is used with no ConsumeMultipleDialog step. It must finish the job, adding
            // one helm and leaving EndDate no later than server time.
            speedup.ConsumeItem();
            Assert.True(StandInClient.Until(() => EquipmentState.Instance.GetEquipmentByResourceType(Resources.EquipmentHeadTier1A).Count == helms + 1));
            Assert.True(StandInClient.Until(() => PlayerState.me.CraftingState.EndDate <= ServerTime.CurrentTime));

            // Level-2 and level-1 counts of the material are read before fusing.
            int fused = PlayerState.me.GetResourceCurrentAmount(Resources.CraftMaterial1, 2), unfused = PlayerState.me.GetResourceCurrentAmount(Resources.CraftMaterial1, 1);
            DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_crafting_material_info, new CraftingMaterialInfoDialogParameters { Material = new ResourceAmount(Resources.CraftMaterial1, 1, 1) }));
            CraftingMaterialInfoDialog fusion = StandInClient.WaitFor<CraftingMaterialInfoDialog>();
            fusion.DoFusion();
            // SendRequestAndCloseDialog is called only after the fuse delay set off by DoFusion
            // has ended.
            Assert.True(StandInClient.Until(() => !fusion.InFuseDelay.Value));
            fusion.SendRequestAndCloseDialog();
            Assert.True(StandInClient.Until(() => Object.FindObjectOfType<CraftingMaterialInfoDialog>() == null));
            Assert.Equal(fused + 1, PlayerState.me.GetResourceCurrentAmount(Resources.CraftMaterial1, 2));
            // Level-1 material falls by the NumberRequiredToFuse the dialog reports, and level-2
            // material rises by one.
            Assert.Equal(unfused - fusion.NumberRequiredToFuse.Value, PlayerState.me.GetResourceCurrentAmount(Resources.CraftMaterial1, 1));

            MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_crafting_equipment, new CraftingEquipmentPageParameters { Slot = EquipmentSlots.Torso }));
            CraftingEquipmentPage equipment = StandInClient.WaitFor<CraftingEquipmentPage>();
            // The page lists the slot's equipment, and the piece its list scrolls to is selected.
            Assert.True(StandInClient.Until(() => equipment.currentSelectedEquipment.Value != null && equipment.currentSelectedEquipment.Value.EquipmentObjectId == "equipment-tunic"));
            // The torso slot's list must hold the tunic and nothing else.
            Assert.Equal(new[] { "equipment-tunic" }, equipment.GetComponentInChildren<EquipmentResourceInventoryListView>().Items.Select(i => i.EquipmentObjectId));
            equipment.EquipItem();
            Assert.True(StandInClient.Until(() => equipment.CurrentlyEquipped.Value != null && equipment.CurrentlyEquipped.Value.EquipmentObjectId == "equipment-tunic"));
            equipment.UnequipItem();
            // Unequipping must leave the page with nothing equipped in the slot.
            Assert.True(StandInClient.Until(() => equipment.CurrentlyEquipped.Value == null));
        }

        /// <summary>
        /// The auction house. Tabs and search are checked, then a card is put up with a reserve,
        /// bid on and bought out by a second player, and another card is listed and withdrawn.
        /// </summary>
        [Fact]
        public void TheAuctionTabsListTheAuctionsAndFollowACardPutUpBidOnBoughtOutAndAnotherRemoved()
        {
            StandInServers servers = StandInClient.SignedIn();
            MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_auction_house));
            AuctionPage auction = StandInClient.WaitFor<AuctionPage>();
            // Waits until AuctionState is idle and the page has stopped loading. Every tab switch
            // and listing step calls it before reading entries.
            System.Action settled = () => Assert.True(StandInClient.Until(() => AuctionState.Instance.Status == GameServer4X.Status.Idle && !auction.IsLoading.Value));
            // Selects the tab whose AuctionTabTypeData carries the view, settles, and returns only
            // the entries that hold a monster.
            System.Func<AuctionPage.AuctionView, AuctionEntry[]> tab = view =>
            {
                auction.GetComponentsInChildren<AuctionTabTypeData>().Single(t => t.PageType == view).OnToggleChange(true);
                settled();
                return auction.GetComponentsInChildren<AuctionEntry>().Where(e => e.Monster.Value != null).ToArray();
            };
            Assert.True(tab(AuctionPage.AuctionView.AllAuctions).Length >= 2);
            // A search that matches no monster or skill name leaves the sell tab empty.
            Assert.NotEmpty(tab(AuctionPage.AuctionView.Sell));
            auction.Search("zzz");
            // Because tab sits inside Until, each retry selects the Sell tab again and reads its
            // entries afresh.
            Assert.True(StandInClient.Until(() => tab(AuctionPage.AuctionView.Sell).Length == 0));
            // Clearing the search restores the full listing for the steps that follow.
            auction.Search(string.Empty);

            auction.SetActiveCard("card-goblin-3");
            DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_auction_set_reserve));
            AuctionSetReserveDialog reserve = StandInClient.WaitFor<AuctionSetReserveDialog>();
            reserve.SetReserve("a lot");
            // A reserve that is not a number leaves ValidReserve false; "200" is then set and
            // confirmed.
            Assert.False(reserve.ValidReserve.Value);
            reserve.SetReserve("200");
            reserve.OnConfirm();
            DialogSystem.Instance.CloseCurrentPage(GuiPageIdentifier.s_dialog_auction_set_reserve);
            settled();
            AuctionEntry selling = tab(AuctionPage.AuctionView.CurrentlySelling).Single();
            Assert.Equal(200, selling.Reserve.Value);
            // While the card is up for auction it is gone from the inventory.
            Assert.Null(CardInventoryState.Instance.GetMonsters()["card-goblin-3"]);

            // A second account signs in to the same servers, and the using block disposes of it
            // when done.
            using (OtherPlayer buyer = OtherPlayer.SignIn(servers, "auction-buyer"))
            {
                buyer.Send(new Lorsalio.Server.RequestAuctionSearch());
                // The buyer finds the auction by its reserve of 200, the only one with that
                // reserve.
                string auctionId = buyer.WaitFor<Lorsalio.Server.AuctionResult>().auctions.Single(a => a.reserve == 200).id;
                // Send's result is expected to be 0 for the bid here and for the buyout below.
                Assert.Equal(0, buyer.Send(new Lorsalio.Server.RequestAuctionBid { auctionId = auctionId, bid = 250 }));
                // The seller's entry, read again through tab, must count the buyer's bid.
                Assert.Equal(1, tab(AuctionPage.AuctionView.CurrentlySelling).Single().Bids.Value);

                int silver = PlayerState.me.GetResourceCurrentAmount(Resources.Silver);
                Assert.Equal(0, buyer.Send(new Lorsalio.Server.RequestAuctionBuyout { auctionId = auctionId }));
                // The buyer must receive card-goblin-3 in an inventory update.
                buyer.WaitFor<Lorsalio.Server.UpdateInventoryState>(m => m.cardsAdded.Any(c => c.id == "card-goblin-3"));
                // The seller gains 200 silver, the reserve, and not the 250 that was bid.
                Assert.True(StandInClient.Until(() => PlayerState.me.GetResourceCurrentAmount(Resources.Silver) == silver + 200));
                Assert.Empty(tab(AuctionPage.AuctionView.CurrentlySelling));
            }

            auction.SetActiveCard("card-goblin-5");
            // CreateAuctionEntry lists the second card directly at 100, without the reserve
            // dialog.
            auction.CreateAuctionEntry(100);
            settled();
            tab(AuctionPage.AuctionView.CurrentlySelling).Single().CancelSale();
            // Cancelling the sale must return the card to the inventory and empty the selling tab.
            Assert.True(StandInClient.Until(() => CardInventoryState.Instance.GetMonsters()["card-goblin-5"] != null));
            Assert.Empty(tab(AuctionPage.AuctionView.CurrentlySelling));
        }

        /// <summary>
        /// Synthesis of the liche's first skill. A goblin sacrifice is refused, a liche copy fails
        /// once and the retry raises the skill level.
        /// </summary>
        [Fact]
        public void ASynthesisChosenInTheSelectionShowsItsChanceFailsIntoItsAnimationAndItsRetrySucceeds()
        {
            StandInServers servers = StandInClient.SignedIn();
            InventoryPage inventory = OpenInventory();
            Monster liche = CardInventoryState.Instance.GetMonsters()["card-liche"];
            // Read first, because the successful retry must raise the skill by exactly one level.
            int level = liche.Skills[0].Entity.Level;
            // The card's skill, tapped: its synthesis selection.
            DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_synthesis_selection, new SynthesisSelectDialogParameters(liche, liche.Skills[0])));
            SynthesisSelectDialog selection = StandInClient.WaitFor<SynthesisSelectDialog>();
            // The chance values are compared only after the selection's chance request has
            // succeeded.
            Assert.True(StandInClient.Until(() => selection.activationChanceState.Value == RequestState.Success));
            Assert.True(selection.activationNextLevelChance.Value > selection.activationChance.Value);
            selection.SelectEnhance();
            DialogSystem.Instance.CloseCurrentPage(GuiPageIdentifier.s_dialog_synthesis_selection);
            SynthesisPage synthesis = SynthesisPage.Instance;
            // Choosing Enhance and closing the selection must leave the synthesis page waiting for
            // a sacrifice.
            Assert.True(StandInClient.Until(() => synthesis.isActiveAndEnabled && synthesis.Stage.Value == SynthesisStage.SelectSacrifice));

            int requests = servers.Received.Count(m => m is Lorsalio.Server.Synthesis);
            // A new CardView is dropped on the sacrifice handler. The view found under the handler
            // afterwards is then given the goblin card.
            synthesis.SacrificeDropHandler.Drop(new GameObject("Goblin").AddComponent<CardView>().gameObject, Vector2.zero);
            synthesis.SacrificeDropHandler.GetComponentInChildren<CardView>().Item = CardInventoryState.Instance.GetMonsters()["card-goblin-2"];
            synthesis.Enhance(false);
            // With the goblin as sacrifice, Enhance shows a general info dialog and sends no
            // Synthesis request.
            StandInClient.WaitFor<GeneralInfoDialog>();
            Assert.Equal(requests, servers.Received.Count(m => m is Lorsalio.Server.Synthesis));
            DialogSystem.Instance.CloseCurrentPage(GuiPageIdentifier.s_dialog_general_info);

            Assert.True(StandInClient.Until(() => inventory.currentVisibleCards.Value.Any(v => v.Item.InventoryId == "card-liche-2")));
            // The liche copy from the inventory is dropped instead, and this Enhance reaches the
            // server.
            synthesis.SacrificeDropHandler.Drop(inventory.currentVisibleCards.Value.First(v => v.Item.InventoryId == "card-liche-2").gameObject, Vector2.zero);
            synthesis.Enhance(false);
            SynthesisAnimationPage animation = StandInClient.WaitFor<SynthesisAnimationPage>();
            Assert.False(animation.Success.Value);
            // The first attempt with the copy fails and offers a retry.
            Assert.True(animation.CanRetry.Value);

            animation.RetrySynthesis();
            // The retry must succeed and clear CanRetry; the skill then gains a level and the copy
            // is used up.
            Assert.True(StandInClient.Until(() => animation.Success.Value && !animation.CanRetry.Value));
            Assert.Equal(level + 1, liche.Skills[0].Entity.Level);
            Assert.Null(CardInventoryState.Instance.GetMonsters()["card-liche-2"]);
        }

        /// <summary>
        /// The crafting page for the head slot with the player's resources, its recipe chosen and
        /// its materials filled in, crafting.
        /// </summary>
        static CraftingPage Craft()
        {
            // Builds the crafting state that the test above relies on, and returns the page once a
            // job is running.
            MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_crafting, new CraftingPageParameters { Slot = EquipmentSlots.Head }));
            CraftingPage crafting = StandInClient.WaitFor<CraftingPage>();
            var resources = new System.Collections.Generic.List<ResourceInventoryInfo>();
            // The player's held resources are copied into a list through the enumerator, taking
            // each entry's Value, and then handed to the page.
            for (var held = PlayerState.me.GetResourcesEnumerator(); held.MoveNext();)
            {
                resources.Add(held.Current.Value);
            }
            crafting.SetPlayerResources = resources;
            // The chosen object is the player's level-1 head recipe, and there must be at least
            // one of it.
            crafting.SetCurrentObject = PlayerState.me.GetNonZeroResourceAtLevel(Resources.RecipeHeadTier1A, 1);
            crafting.FinaliseRecipeChoice();
            // The page must be ReadyToCraft before StartCrafting is pressed.
            Assert.Equal(CraftingPageState.ReadyToCraft, crafting.State.Value);
            crafting.StartCrafting();
            // Pressing twice is what the StartCrafting count in the crafting test depends on.
            crafting.StartCrafting();
            // Returns only once the player has a crafting state that ends after server time.
            Assert.True(StandInClient.Until(() => PlayerState.me.CraftingState != null && PlayerState.me.CraftingState.EndDate > ServerTime.CurrentTime));
            return crafting;
        }

        /// <summary>
        /// The card inventory page.
        /// </summary>
        static InventoryPage OpenInventory()
        {
            MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_card_inventory_page));
            return StandInClient.WaitFor<InventoryPage>();
        }

        /// <summary>
        /// The confirmation dialog's OK button: its action, then the dialog closes.
        /// </summary>
        static void Confirm()
        {
            // OnOK runs the confirmed action before the dialog is closed by its identifier.
            StandInClient.WaitFor<ConfirmationDialog>().OnOK();
            DialogSystem.Instance.CloseCurrentPage(GuiPageIdentifier.s_dialog_confirmation);
        }

        /// <summary>
        /// The entry the card store lists for the bundle.
        /// </summary>
        static StoreBundleView Entry(CardStorePage store, StoreBundles bundle)
        {
            // Polls first, so an entry that appears late is still found; Single then fails if the
            // bundle is listed more than once.
            Assert.True(StandInClient.Until(() => store.GetComponentsInChildren<StoreBundleView>().Any(v => v.Item.StoreBundleId == bundle)));
            return store.GetComponentsInChildren<StoreBundleView>().Single(v => v.Item.StoreBundleId == bundle);
        }
    }
}
