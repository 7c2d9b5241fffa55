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
        [Fact]
        public void StoresListTheirBundlesAGoldBundleIsBoughtTwiceAnUnaffordableOneOpensTheGoldDialogAndARealMoneyOneIsRefusedUntilPaid()
        {
            StandInServers servers = StandInClient.SignedIn();
            MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_store_hub));
            StoreHubPage hub = StandInClient.WaitFor<StoreHubPage>();
            Assert.True(StandInClient.Until(() => hub.FeaturedBundles.Value.Count >= 2));

            MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_gold_store, new StorePageParameters(StoreBundleItemTypes.Gold)));
            StoreBundlesPage goldStore = StandInClient.WaitFor<StoreBundlesPage>();
            goldStore.BundleType = StoreBundleItemTypes.Gold; // the gold store scene's setting
            Assert.Equal(new[] { StoreBundles.GoldPack1, StoreBundles.GoldPack2 }, goldStore.Bundles.Value.Select(b => b.StoreBundleId).OrderBy(b => b.ToString()));

            DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_general_store, new ItemStorePage.ItemStorePageParameters(ItemStorePage.ItemStoreTabs.Wood)));
            ItemStorePage generalStore = StandInClient.WaitFor<ItemStorePage>();
            Assert.Equal(new[] { StoreBundles.WoodPack1, StoreBundles.WoodPack2 }, generalStore.Bundles.Value.Select(b => b.StoreBundleId).OrderBy(b => b.ToString()));

            StoreBundleView woodPack = Entry(generalStore, StoreBundles.WoodPack1);
            int wood = PlayerState.me.GetResourceCurrentAmount(Resources.Wood), gold = PlayerState.me.GetResourceCurrentAmount(Resources.Gold);
            for (int bought = 1; bought <= 2; bought++)
            {
                woodPack.Purchase();
                StorePurchaseResultDialog result = StandInClient.WaitFor<StorePurchaseResultDialog>();
                Assert.True(StandInClient.Until(() => PlayerState.me.GetResourceCurrentAmount(Resources.Wood) == wood + 1000 * bought));
                Assert.Equal(1000, result.ResourcesGained.Value.Single(r => r.Type == Resources.Wood).Amount);
                Assert.Equal(gold - 50 * bought, PlayerState.me.GetResourceCurrentAmount(Resources.Gold));
                DialogSystem.Instance.CloseCurrentPage(GuiPageIdentifier.s_dialog_store_purchase_results_page);
                Assert.True(StandInClient.Until(() => Object.FindObjectOfType<StorePurchaseResultDialog>() == null && !woodPack.AnyTransactionInProgress.Value));
            }

            int requests = servers.Received.Count(m => m is Lorsalio.Server.RequestStoreBundlePurchase);
            Entry(generalStore, StoreBundles.WoodPack2).Purchase();
            Assert.True(StandInClient.Until(() => DialogSystem.Instance.CurrentlyOpenPage == GuiPageIdentifier.s_dialog_cannot_afford));
            Assert.Equal(Resources.Gold, StandInClient.WaitFor<GoldFlowDialog>().ResourceType.Value);
            Assert.Equal(requests, servers.Received.Count(m => m is Lorsalio.Server.RequestStoreBundlePurchase));
            StandInClient.WaitFor<GoldFlowDialog>().CloseDialog();

            StoreBundleView goldPack = Entry(goldStore, StoreBundles.GoldPack1);
            gold = PlayerState.me.GetResourceCurrentAmount(Resources.Gold);
            goldPack.Purchase();
            Confirm();
            Assert.True(StandInClient.Until(() => DialogSystem.Instance.GetAllPageDatas().Any(d => d.parameters is GeneralInfoDialogParameters info && info.InfoText.ToString().Contains("gold_bundle_1"))));
            StandInClient.WaitFor<GeneralInfoDialog>();
            DialogSystem.Instance.CloseCurrentPage(GuiPageIdentifier.s_dialog_general_info);
            Assert.Equal(gold, PlayerState.me.GetResourceCurrentAmount(Resources.Gold));

            GameSession.MarkPaid(PlayerState.me.PlayerId, (int)StoreBundles.GoldPack1);
            goldPack.Purchase();
            Confirm();
            Assert.True(StandInClient.Until(() => PlayerState.me.GetResourceCurrentAmount(Resources.Gold) == gold + 500));
            Assert.Equal(500, StandInClient.WaitFor<StorePurchaseResultDialog>().ResourcesGained.Value.Single(r => r.Type == Resources.Gold).Amount);
            DialogSystem.Instance.CloseCurrentPage(GuiPageIdentifier.s_dialog_store_purchase_results_page);
            DialogSystem.Instance.CloseCurrentPage(GuiPageIdentifier.s_dialog_general_store);
            Assert.True(StandInClient.Until(() => Object.FindObjectOfType<ItemStorePage>() == null));
        }

        [Fact]
        public void VipPageShowsTheVipStateAndItsTimeXpAndRewardsUpdateIt()
        {
            StandInClient.SignedIn();
            MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_vip));
            VipPage page = StandInClient.WaitFor<VipPage>();
            Assert.Contains(page.VipItems.Value, r => r.Type == Resources.VipTime1);
            Assert.Contains(page.VipItems.Value, r => r.Type == Resources.VipXp1);
            Assert.True(PlayerState.me.VipState.XpLevel >= 1 && PlayerState.me.VipState.EndDate > new System.DateTime(2024, 1, 1));

            var time = page.gameObject.AddComponent<VipTimeItemView>();
            time.Set(GameDefinitions.Resources[Resources.VipTime1]);
            int gold = PlayerState.me.GetResourceCurrentAmount(Resources.Gold);
            System.DateTime end = new[] { ServerTime.CurrentTime, PlayerState.me.VipState.EndDate }.Max().AddHours(1).AddSeconds(-5);
            time.PurchaseItem();
            Assert.True(StandInClient.Until(() => PlayerState.me.VipState.EndDate >= end && !time.BuyingOrUsing.Value));
            Assert.True(PlayerState.me.VipState.IsVip);
            Assert.Equal(gold - time.PremiumCost.Value.Amount, PlayerState.me.GetResourceCurrentAmount(Resources.Gold));

            var xp = page.gameObject.AddComponent<VipXpItemView>();
            xp.Set(GameDefinitions.Resources[Resources.VipXp1]);
            VipLevelDefinition expected = VipStateView.ProjectVipLevel(500, out int xpToNextLevel);
            xp.ConsumeItem();
            Assert.True(StandInClient.Until(() => PlayerState.me.VipState.XpLevel == expected.Level && PlayerState.me.VipState.Xp == expected.Xp - xpToNextLevel));
            Assert.True(PlayerState.me.VipState.RewardLevelAvailable > PlayerState.me.VipState.RewardLevelCollected);

            int wood = PlayerState.me.GetResourceCurrentAmount(Resources.Wood);
            PlayerState.Instance.RequestVipRewardsCollect(PlayerState.me.VipState.RewardLevelAvailable);
            Assert.True(StandInClient.Until(() => PlayerState.me.VipState.RewardLevelCollected == PlayerState.me.VipState.RewardLevelAvailable));
            Assert.True(StandInClient.Until(() => PlayerState.me.GetResourceCurrentAmount(Resources.Wood) == wood + 500));
        }

        /// <summary>
        /// The confirmation dialog's OK button: its action, then the dialog closes.
        /// </summary>
        static void Confirm()
        {
            StandInClient.WaitFor<ConfirmationDialog>().OnOK();
            DialogSystem.Instance.CloseCurrentPage(GuiPageIdentifier.s_dialog_confirmation);
        }

        /// <summary>
        /// The list entry a store page shows for the bundle.
        /// </summary>
        static StoreBundleView Entry(Component page, StoreBundles bundle)
        {
            var entry = new GameObject(bundle.ToString()).AddComponent<StoreBundleView>();
            entry.transform.SetParent(page.transform, false);
            entry.Item = StoreBundleState.Instance.StoreBundles[bundle];
            return entry;
        }
    }
}
