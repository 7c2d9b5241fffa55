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
    }
}
