using System.Linq;
using System.Reflection;
using Lorsalio;
using MileRa.StandIn;
using Xunit;

namespace MileRa.Tests.Client
{
    /// <summary>
    /// The city group against the stand-in: the login's loading shares, the city's buildings,
    /// research, units, items and the hero.
    /// </summary>
    [Collection("Unity player")]
    public class CityTests
    {
        [Fact]
        public void LoginSendsEveryLoadingShareSoTheProgressIsFullAndTheCardsAreReady()
        {
            StandInClient.AtLoginPage();

            StandInClient.SignInAsGuest();

            float target = (float)typeof(LoadingPage).GetField("targetProgress", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(LoadingPage.Instance);
            Assert.Equal(1f, target, 3);
            Assert.True(CardInventoryState.Instance.IsUpToDate);
            Assert.Equal(2, CardInventoryState.Instance.GetCommanders().Count);
            Assert.Equal(2, CardInventoryState.Instance.GetMonsters().Count);
            Assert.Equal(2, EquipmentState.Instance.HeroEquipment.Count);
            Assert.NotEmpty(GiftState.Instance.SortedGifts);
            Assert.Contains(EntityState.Instance.Entities, e => e.Type == Entities.Castle && e.Level == 1);
        }
    }
}
