/*
 * Drives the client's UI through StandInClient and StandInServers: signing in, the city map,
 * building, research, monster production, the inventory, and hero-related dialogs. Each test signs
 * in, opens pages through MenuSystem or DialogSystem, and calls the views' handlers the way a
 * button press would. It then asserts on client state, waiting through StandInClient.Until where a
 * reply must arrive first. Several checks count servers.Received before and after an action to
 * show that a refused action sent nothing. Tests close all dialogs before moving on, because later
 * helpers read the currently open page.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Lorsalio;
using Lorsalio.UI;
using MileRa.StandIn;
using UnityEngine;
using UnityEngine.UI;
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

            // Reads a private field by reflection. If the field were renamed, GetField would
            // return null and the call would throw. The comparison uses a precision of three
            // decimals.
            float target = (float)typeof(LoadingPage).GetField("targetProgress", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(LoadingPage.Instance);
            Assert.Equal(1f, target, 3);
            Assert.True(CardInventoryState.Instance.IsUpToDate);
            Assert.Equal(2, CardInventoryState.Instance.GetCommanders().Count);
            Assert.True(CardInventoryState.Instance.GetMonsters().Count >= 2);
            Assert.True(EquipmentState.Instance.HeroEquipment.Count >= 2);
            Assert.NotEmpty(GiftState.Instance.SortedGifts);
            Assert.Contains(EntityState.Instance.Entities, e => e.Type == Entities.Castle);
        }

        [Fact]
        public void TheCityShowsTheBasesBuildingsAndTappingOneOpensItsInfo()
        {
            StandInClient.SignedIn();
            CityMapView city = OpenCity();

            // Only city-category entities above level 0 are expected on the map.
            var buildings = EntityState.Instance.Entities.Where(e => e.Definition.Category == EntityCategories.City && e.Level > 0).ToList();
            Assert.Contains(buildings, e => e.Type == Entities.Castle);
            // Each building must sit on the tile at its first location, matched by ID.
            Assert.True(StandInClient.Until(() => buildings.All(e => city.FindTile(e.Location[0]).Building.ID == e.ID)));

            CityTile castle = city.FindTile(Entities.Castle);
            castle.GetComponentInChildren<BuildingTileValidator>().OnSelected(true);
            CityBuildingInfoDialog info = StandInClient.WaitFor<CityBuildingInfoDialog>();
            // Both conditions must hold together: the context menu is open, and the dialog shows
            // the castle's building.
            Assert.True(StandInClient.Until(() => OverlaySystem.Instance.IsOpen(GuiPageIdentifier.s_overlay_city_context_menu) && info.Entity.Value == castle.Building));
        }

        [Fact]
        public void ABuildingIsBuiltFromTheListAndCancelledAndAnUpgradeIsSpedUpWhileOneThePlayerCannotAffordIsNotSent()
        {
            StandInServers servers = StandInClient.SignedIn();
            CityMapView city = OpenCity();
            // Wood is read before building, so both the cost and the refund after cancelling are
            // measured against this value.
            double wood = PlayerState.me.GetResourceCurrentAmountAsDouble(Resources.Wood);
            CityTile plot = city.FindFreeTiles(EntityPlacementTypes.Inner)[0];
            BuildingView building = Tap(plot);
            building.ShowBuild();
            CityBuildingListDialog list = StandInClient.WaitFor<CityBuildingListDialog>();
            var entries = list.GetComponentsInChildren<BuildingView>().Where(v => v.Item != null).ToList();
            // Views are sorted by name because the list's order is not asserted. The expected
            // array is already in that order.
            Assert.Equal(new[] { Entities.MonsterBarracks, Entities.Sawmill }, entries.Select(v => v.Item.Type).OrderBy(t => t.ToString()));
            entries.First(v => v.Item.Type == Entities.Sawmill).OnBuildingCreatePressed(false);
            // The test waits until the plot's building reports a real ID and a running upgrade,
            // then checks type and level below.
            Assert.True(StandInClient.Until(() => plot.Building != null && plot.Building.HasRealID && plot.Building.CurrentUpgrade != null));
            Entity sawmill = plot.Building;
            // The level is cast to Entities so that one Assert.Equal can compare type and level
            // together; level 1 becomes (Entities)1.
            Assert.Equal(new[] { Entities.Sawmill, (Entities)1 }, new[] { sawmill.Type, (Entities)sawmill.CurrentUpgrade.Level });
            AssertShownInProgress(plot);
            Assert.Equal(wood - 100, PlayerState.me.GetResourceCurrentAmountAsDouble(Resources.Wood));
            building = Tap(plot);
            building.RequestEntityCancelUpgrade();
            StandInClient.WaitFor<ConfirmationDialog>().OnOK();
            // After the confirmed cancel, the sawmill's ID maps to null and wood is back to its
            // starting value, so the 100 spent is fully returned.
            Assert.True(StandInClient.Until(() => EntityState.Instance.EntitiesById[sawmill.ID] == null && PlayerState.me.GetResourceCurrentAmountAsDouble(Resources.Wood) == wood));
            // Dialogs are closed so that the castle phase starts with no page left open.
            DialogSystem.Instance.CloseAllPages();

            CityTile castle = city.FindTile(Entities.Castle);
            int level = castle.Building.Level;
            building = Tap(castle);
            building.OnBuildingUpgradePressed(false);
            Assert.True(StandInClient.Until(() => castle.Building.CurrentUpgrade != null && castle.Building.HasRealID && !EntityState.Instance.IsDirty(castle.Building)));
            Assert.Equal(level + 1, castle.Building.CurrentUpgrade.Level);
            AssertShownInProgress(castle);
            // The sawmill's 100 was refunded, so the 400 drop from the starting wood is the castle
            // upgrade's cost alone.
            Assert.Equal(wood - 400, PlayerState.me.GetResourceCurrentAmountAsDouble(Resources.Wood));
            building = Tap(castle);
            building.ShowSpeedups();
            EntitySpeedupView item = null;
            // The lambda stores the view it finds in item, so item is set once Until succeeds.
            Assert.True(StandInClient.Until(() => (item = StandInClient.WaitFor<EntitySpeedupDialog>().GetComponentsInChildren<EntitySpeedupView>().FirstOrDefault(v => v.Item.Type == Resources.SpeedUp1)) != null));
            // The end time is read before the speedup so that the shift can be measured.
            System.DateTime end = castle.Building.CurrentUpgrade.EndTime;
            item.ConsumeItem();
            StandInClient.WaitFor<ConsumeMultipleDialog>().Consume();
            // Using SpeedUp1 through the multiple-consume dialog pulls the end time 300 s earlier,
            // and the level stays the same.
            Assert.True(StandInClient.Until(() => castle.Building.CurrentUpgrade != null && (end - castle.Building.CurrentUpgrade.EndTime).TotalSeconds == 300));
            Assert.Equal(level, castle.Building.Level);
            // SpeedUp5 is consumed without the multiple-consume step, and the upgrade finishes:
            // the level rises by one and no upgrade remains.
            Assert.True(StandInClient.Until(() => (item = StandInClient.WaitFor<EntitySpeedupDialog>().GetComponentsInChildren<EntitySpeedupView>().FirstOrDefault(v => v.Item.Type == Resources.SpeedUp5)) != null));
            item.ConsumeItem();
            Assert.True(StandInClient.Until(() => castle.Building.Level == level + 1 && castle.Building.CurrentUpgrade == null));
            DialogSystem.Instance.CloseAllPages();

            // The received count is captured before the unaffordable press. Equality afterwards
            // proves that no request went out.
            int received = servers.Received.Count;
            building = Tap(castle);
            // Passing true here leads to the gold flow dialog and the cannot-afford page instead
            // of an upgrade.
            building.OnBuildingUpgradePressed(true);
            StandInClient.WaitFor<GoldFlowDialog>();
            Assert.Equal(GuiPageIdentifier.s_dialog_cannot_afford, DialogSystem.Instance.CurrentlyOpenPage);
            Assert.Equal(received, servers.Received.Count);
            DialogSystem.Instance.CloseAllPages();
        }

        static CityMapView OpenCity()
        {
            // Switching the main menu page puts the city map view in place; the helper returns it
            // once it is found.
            MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_city_map));
            return StandInClient.WaitFor<CityMapView>();
        }

        /// <summary>
        /// The plot's level label shows its building's upgrade, running for the duration its
        /// definition gives that level.
        /// </summary>
        static void AssertShownInProgress(CityTile plot)
        {
            EntityUpgradeView label = null;
            // The label found must be the one showing the building's current upgrade object.
            Assert.True(StandInClient.Until(() => (label = plot.GetComponentsInChildren<EntityUpgradeView>().FirstOrDefault(v => v.Item == plot.Building.CurrentUpgrade)) != null));
            // The expected duration comes from the definition for the building's type at the level
            // being upgraded to.
            int duration = GameDefinitions.Entities[plot.Building.Type].Upgrades[plot.Building.CurrentUpgrade.Level].DurationSeconds;
            Assert.Equal(duration, (label.EndTime.Value - label.StartTime.Value).TotalSeconds);
        }

        /// <summary>
        /// A tap on the plot's building opens the context menu; its building view.
        /// </summary>
        static BuildingView Tap(CityTile plot)
        {
            // Waiting for the view's tile to equal this plot keeps the helper from returning a
            // view still bound to a previously tapped plot.
            plot.OnSelected(true);
            CityBuildingInfoDialog info = StandInClient.WaitFor<CityBuildingInfoDialog>();
            BuildingView view = info.GetComponent<BuildingView>();
            Assert.True(StandInClient.Until(() => OverlaySystem.Instance.IsOpen(GuiPageIdentifier.s_overlay_city_context_menu) && view.Item != null && view.Tile == plot));
            return view;
        }

        [Fact]
        public void ResearchListsTheDataAndAResearchIsStartedAndSpedUpWhileASecondOneWaitsAndTheNextLevelEndsAtItsEndTime()
        {
            StandInServers servers = StandInClient.SignedIn();
            MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_research_categories));
            ResearchCategoryPage page = StandInClient.WaitFor<ResearchCategoryPage>();
            // The categories arrive asynchronously, so the test waits until the value is non-null
            // before reading it.
            Assert.True(StandInClient.Until(() => page.ResearchCategoryDefinitions.Value != null));
            Assert.Equal(new[] { ResearchCategories.Economy, ResearchCategories.Undead }, page.ResearchCategoryDefinitions.Value.Select(c => c.Category).OrderBy(c => c.ToString()));

            ResearchCategoryView category = null;
            Assert.True(StandInClient.Until(() => (category = page.GetComponentsInChildren<ResearchCategoryView>().FirstOrDefault(v => v.Item.Category == ResearchCategories.Undead)) != null));
            category.OpenResearchTree();
            ResearchTreeDialog tree = StandInClient.WaitFor<ResearchTreeDialog>();
            List<ResearchView> nodes = null;
            // Each tier must show exactly one research view with an item, and there must be two
            // tiers. The order follows the tiers, giving attack and then defence.
            Assert.True(StandInClient.Until(() => (nodes = tree.GetComponentsInChildren<ResearchTreeTier>().Select(t => t.GetComponentsInChildren<ResearchView>().SingleOrDefault(v => v.Item != null)).ToList()).Count == 2 && nodes.All(v => v != null)));
            Assert.Equal(new[] { Entities.UndeadBasicAttack, Entities.UndeadBasicDefence }, nodes.Select(v => v.Item.Type));

            // nodes[1] is UndeadBasicDefence. Its level 1 costs 80 stone and runs for 180 s, as
            // asserted below.
            nodes[1].ShowDetail();
            ResearchDetailDialog detail = StandInClient.WaitFor<ResearchDetailDialog>();
            ResearchView research = detail.GetComponent<ResearchView>();
            double stone = PlayerState.me.GetResourceCurrentAmountAsDouble(Resources.Stone);
            research.OnRequestResearch(false);
            // The test waits until the detail's entity has an upgrade and is no longer IsFake
            // before reading the upgrade.
            Assert.True(StandInClient.Until(() => detail.Entity.Value.CurrentUpgrade != null && !detail.Entity.Value.IsFake));
            EntityUpgrade upgrade = detail.Entity.Value.CurrentUpgrade;
            Assert.Equal(1, upgrade.Level);
            Assert.Equal(180, (upgrade.EndTime - upgrade.StartTime).TotalSeconds);
            Assert.Equal(stone - 80, PlayerState.me.GetResourceCurrentAmountAsDouble(Resources.Stone));

            // While the defence research is running, requesting attack opens the speedup request
            // page and sends no message.
            int received = servers.Received.Count;
            nodes[0].OnRequestResearch(false);
            Assert.True(StandInClient.Until(() => DialogSystem.Instance.CurrentlyOpenPage == GuiPageIdentifier.s_dialog_speedup_request));
            Assert.Equal(received, servers.Received.Count);
            DialogSystem.Instance.CloseCurrentPage();

            research.ShowSpeedups();
            int speedups = PlayerState.me.GetResourceCurrentAmount(Resources.SpeedUp1);
            EntitySpeedupView item = null;
            Assert.True(StandInClient.Until(() => (item = StandInClient.WaitFor<EntitySpeedupDialog>().GetComponentsInChildren<EntitySpeedupView>().FirstOrDefault(v => v.Item.Type == Resources.SpeedUp1)) != null));
            item.ConsumeItem();
            // One SpeedUp1, with no multiple-consume step, finishes the 180 s level and leaves the
            // detail page open at level 1.
            Assert.True(StandInClient.Until(() => DialogSystem.Instance.CurrentlyOpenPage == GuiPageIdentifier.s_dialog_research_detail && detail.Entity.Value.Level == 1 && detail.Entity.Value.CurrentUpgrade == null));
            Assert.Equal(speedups - 1, PlayerState.me.GetResourceCurrentAmount(Resources.SpeedUp1));

            // Level 2 (5 s) ends at its end time, with no speedup.
            int spedUp = servers.Received.Count(m => m is Lorsalio.Server.RequestEntitySpeedup);
            // Speedup requests were counted just before this, so an unchanged count shows that
            // level 2 finished without one.
            research.OnRequestResearch(false);
            Assert.True(StandInClient.Until(() => detail.Entity.Value.CurrentUpgrade != null && detail.Entity.Value.CurrentUpgrade.Level == 2));
            Assert.True(StandInClient.Until(() => detail.Entity.Value.Level == 2 && detail.Entity.Value.CurrentUpgrade == null));
            Assert.Equal(spedUp, servers.Received.Count(m => m is Lorsalio.Server.RequestEntitySpeedup));
            DialogSystem.Instance.CloseAllPages();
        }

        [Fact]
        public void MonstersProducedInACardComeBackAsItsTroopsWhenSpedUpOrAtTheEndAndACancelledProductionReturnsItsCost()
        {
            StandInClient.SignedIn();
            // The goblin object read here is checked again in later waits, alongside fresh lookups
            // by the "card-goblin" key.
            Monster goblin = CardInventoryState.Instance.GetMonsters()["card-goblin"];
            CardDetailDialog dialog = OpenProduction(goblin);
            // The production and card views are read from the first dialog by reflection, and
            // every later reopening keeps using them.
            var production = (CardProductionView)typeof(CardDetailDialog).GetField("m_cardProductionView", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
            InputField count = StandInClient.Input(production, "numericalInput");
            // The entered count of 999 must come back equal to ProductionQueueSize, so the count
            // is capped at the queue size.
            count.text = "999";
            production.InputChanged();
            production.Refresh();
            Assert.Equal(production.ProductionQueueSize.Value, production.MonstersToTrain.Value);

            double wood = PlayerState.me.GetResourceCurrentAmountAsDouble(Resources.Wood);
            count.text = "5";
            production.InputChanged();
            production.ProduceMonsters();
            // Five monsters take 15 s, which is 3 s each, and cost 10 wood, which is 2 each.
            Assert.True(StandInClient.Until(() => (goblin.ProductionEndTime - goblin.ProductionStartTime).TotalSeconds == 15));
            Assert.Equal(5, goblin.TroopsInProduction);
            Assert.Equal(wood - 10, PlayerState.me.GetResourceCurrentAmountAsDouble(Resources.Wood));
            OpenProduction(CardInventoryState.Instance.GetMonsters()["card-goblin"]);
            production.CancelProduction();
            StandInClient.WaitFor<ConfirmationDialog>().OnOK();
            // Waiting for NetworkBusy to clear and for wood to return to its start shows that the
            // cancel refunded the full 10.
            Assert.True(StandInClient.Until(() => !goblin.NetworkBusy.Value && PlayerState.me.GetResourceCurrentAmountAsDouble(Resources.Wood) == wood));
            Assert.Equal(0, CardInventoryState.Instance.GetMonsters()["card-goblin"].TroopsInProduction);
            DialogSystem.Instance.CloseAllPages();

            // Troops are read before producing, so 120 and then 122 can be added on top.
            int troops = goblin.TroopCount;
            OpenProduction(CardInventoryState.Instance.GetMonsters()["card-goblin"]);
            count.text = "120";
            production.InputChanged();
            production.ProduceMonsters();
            Assert.True(StandInClient.Until(() => CardInventoryState.Instance.GetMonsters()["card-goblin"].TroopsInProduction == 120));
            OpenProduction(CardInventoryState.Instance.GetMonsters()["card-goblin"]);
            var card = (CardView)typeof(CardDetailDialog).GetField("m_cardView", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
            card.SpeedupProduction();
            CardSpeedupView item = null;
            // The wait stores the ProductionSpeedUp2 view in item, and the same view is consumed
            // twice below.
            Assert.True(StandInClient.Until(() => (item = StandInClient.WaitFor<EntitySpeedupDialog>().GetComponentsInChildren<CardSpeedupView>().FirstOrDefault(v => v.Item.Type == Resources.ProductionSpeedUp2)) != null));
            item.ConsumeItem();
            StandInClient.WaitFor<ConsumeMultipleDialog>().Consume();
            // 120 monsters at 3 s each is 360 s. A span of 60 s after the multiple-consume step
            // means 300 s were taken off.
            Assert.True(StandInClient.Until(() => (goblin.ProductionEndTime - goblin.ProductionStartTime).TotalSeconds == 360 - 300));
            Assert.Equal(120, CardInventoryState.Instance.GetMonsters()["card-goblin"].TroopsInProduction);
            // The second use, without the multiple-consume step, finishes the batch, so the 120
            // join the troop count.
            item.ConsumeItem();
            Assert.True(StandInClient.Until(() => CardInventoryState.Instance.GetMonsters()["card-goblin"].TroopsInProduction == 0));
            Assert.Equal(troops + 120, CardInventoryState.Instance.GetMonsters()["card-goblin"].TroopCount);

            // Two more (3 s each) join the troops at the production's end, with no speedup.
            OpenProduction(CardInventoryState.Instance.GetMonsters()["card-goblin"]);
            count.text = "2";
            production.InputChanged();
            production.ProduceMonsters();
            // The count is first seen at 2 and then at 0, and 122 over the start shows both
            // finished at the end.
            Assert.True(StandInClient.Until(() => CardInventoryState.Instance.GetMonsters()["card-goblin"].TroopsInProduction == 2));
            Assert.True(StandInClient.Until(() => CardInventoryState.Instance.GetMonsters()["card-goblin"].TroopsInProduction == 0));
            Assert.Equal(troops + 122, CardInventoryState.Instance.GetMonsters()["card-goblin"].TroopCount);
            DialogSystem.Instance.CloseAllPages();
        }

        /// <summary>
        /// The monster's production dialog, opened for the card as the inventory holds it now.
        /// </summary>
        static CardDetailDialog OpenProduction(Monster monster)
        {
            // The production dialog is opened with the monster as the inventory holds it when
            // called, so a replaced card object is picked up.
            DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_monster_production, new CardDetailDialogParameters(monster, false, false)));
            CardDetailDialog dialog = StandInClient.WaitFor<CardDetailDialog>();
            Assert.True(StandInClient.Until(() => DialogSystem.Instance.CurrentlyOpenPage == GuiPageIdentifier.s_dialog_monster_production));
            return dialog;
        }

        [Fact]
        public void TheInventoryListsTheItemsAndAPackThatWouldOverflowIsUsedOnlyOnceConfirmed()
        {
            StandInServers servers = StandInClient.SignedIn();
            MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_player_inventory));
            PlayerInventoryPage page = StandInClient.WaitFor<PlayerInventoryPage>();
            var player = page.GetComponent<PlayerView>();
            var inventory = page.GetComponentInChildren<ResourceInventoryListView>();
            Assert.True(StandInClient.Until(() => inventory.Views.Count > 0));
            var items = inventory.Views.Select(v => v.Item.Type).ToList();
            // The listed items must include these five; extra items are allowed.
            Assert.Subset(new HashSet<Resources>(items), new HashSet<Resources> { Resources.SpeedUp1, Resources.SpeedUp5, Resources.PackWood1, Resources.PackStone2, Resources.HeroRenameToken });
            // Wood is a resource, not an item, so it must not appear among the views.
            Assert.DoesNotContain(Resources.Wood, items);

            double wood = player.ResourceDictionary[Resources.Wood].Value.CurrentAmount;
            int received = servers.Received.Count;
            // Using the wood pack first shows the capacity warning, and the unchanged received
            // count shows that nothing was sent yet.
            inventory.Views.Single(v => v.Item.Type == Resources.PackWood1).UseItem();
            StoreWarnCapacityDialog warning = StandInClient.WaitFor<StoreWarnCapacityDialog>();
            Assert.Equal(received, servers.Received.Count);
            warning.ConfirmPurchase();
            StorePurchaseResultDialog result = StandInClient.WaitFor<StorePurchaseResultDialog>();
            // Confirming adds 100000 wood. The test waits for both the result dialog's list and
            // the player view's amount.
            Assert.True(StandInClient.Until(() => result.ResourcesGained.Value != null && player.ResourceDictionary[Resources.Wood].Value.CurrentAmount == wood + 100000));
            Assert.Equal(new[] { "Wood 100000" }, result.ResourcesGained.Value.Select(r => r.Type + " " + r.Amount));
            // The pack count is 0 afterwards, so the pack used was the player's last one.
            Assert.Equal(0, PlayerState.me.GetResourceCurrentAmount(Resources.PackWood1));
            Assert.False(PlayerState.me.NetworkBusy.Value);
            DialogSystem.Instance.CloseAllPages();
        }

        [Fact]
        public void TheHeroCommandersPrisonEntrenchmentAndShieldsChangeThroughTheirOwnDialogs()
        {
            StandInServers servers = StandInClient.SignedIn();
            // The views are created on new GameObjects and bound by setting Item, so their
            // properties can be read without opening any page.
            var profile = new GameObject("profile").AddComponent<PlayerView>();
            profile.Item = PlayerState.me;
            var hero = new GameObject("hero").AddComponent<HeroView>();
            hero.Item = profile.HeroInfo.Value;
            Assert.Equal(1, hero.HeroLevel.Value);
            Assert.Equal(HeroAvatars.Default, hero.HeroAvatar.Value.AvatarId);

            DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_avatar_select));
            AvatarSelectDialog avatars = StandInClient.WaitFor<AvatarSelectDialog>();
            HeroAvatarView avatar = null;
            Assert.True(StandInClient.Until(() => (avatar = avatars.GetComponentsInChildren<HeroAvatarView>().FirstOrDefault(v => v.Item != null && v.Item.AvatarId == HeroAvatars.Hero01)) != null));
            avatar.SelectAvatar();
            Assert.True(StandInClient.Until(() => profile.HeroInfo.Value.HeroAvatar == HeroAvatars.Hero01 && !PlayerState.me.NetworkBusy.Value));

            var rename = new GameObject("rename").AddComponent<RenameHero>();
            // The first rename uses up the only rename token, leaving 0 tokens.
            rename.SubmitName("Aldric");
            Assert.True(StandInClient.Until(() => profile.PlayerName.Value == "Aldric"));
            Assert.Equal(0, PlayerState.me.GetResourceCurrentAmount(Resources.HeroRenameToken));
            int received = servers.Received.Count;
            rename.SubmitName("Bertram");
            // The expected heading is built the same way the client would build it, so the
            // comparison holds in any language.
            string tokenRequired = new Lorsalio.Localisation.OptionallyLocalisedString(Strings.RENAME_TOKEN_REQUIRED).ToString();
            Assert.True(StandInClient.Until(() => DialogSystem.Instance.GetAllPageDatas().Any(d => d.parameters is GeneralInfoDialogParameters info && info.HeadingText.ToString() == tokenRequired)));
            Assert.Equal(received, servers.Received.Count);
            DialogSystem.Instance.CloseAllPages();

            var ark = new GameObject("ark").AddComponent<BaseView>();
            ark.Item = BaseState.Instance.GetBase("base-2");
            ark.Rename("Cloudrunner");
            Assert.True(StandInClient.Until(() => BaseState.Instance.GetBase("base-2").GetName() == "Cloudrunner"));
            var city = new GameObject("city").AddComponent<BaseView>();
            city.Item = BaseState.Instance.GetBase("base-1");
            received = servers.Received.Count;
            // Renaming base-1 to the name base-2 now carries sends nothing.
            city.Rename("Cloudrunner");
            Assert.Equal(received, servers.Received.Count);

            Monster goblin = CardInventoryState.Instance.GetMonsters()["card-goblin"];
            float attack = goblin.Stats[Stats.Attack];
            int points = (int)goblin.Stats[Stats.StatPoints];
            DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_card_details, new CardDetailDialogParameters(goblin, false, false)));
            var card = (CardView)typeof(CardDetailDialog).GetField("m_cardView", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(StandInClient.WaitFor<CardDetailDialog>());
            card.ShowCardStatsDialog();
            CardStatsView stats = StatPoints(GuiPageIdentifier.s_dialog_stat_points);
            // Adding 2 to attack and applying must take 2 from the stat points and add 2 to
            // attack.
            stats.ModifyPoints(Stats.Attack, 2);
            stats.ApplyStatPoints();
            Assert.True(StandInClient.Until(() => !goblin.NetworkBusy.Value && CardInventoryState.Instance.GetMonsters()["card-goblin"].Stats[Stats.StatPoints] == points - 2));
            Assert.Equal(attack + 2, CardInventoryState.Instance.GetMonsters()["card-goblin"].Stats[Stats.Attack]);
            DialogSystem.Instance.CloseAllPages();
            // The details dialog is reopened with the card as the inventory now holds it before
            // the reset.
            DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_card_details, new CardDetailDialogParameters(CardInventoryState.Instance.GetMonsters()["card-goblin"], false, false)));
            StandInClient.WaitFor<CardDetailDialog>();
            card.ShowCardResetDialog();
            stats = StatPoints(GuiPageIdentifier.s_dialog_reset_stat_points);
            int tokens = PlayerState.me.GetResourceCurrentAmount(Resources.CardStatsReset);
            // The soft reset restores the starting points and attack, and it costs one
            // CardStatsReset.
            stats.ResetStatPointsSoft();
            Assert.True(StandInClient.Until(() => !goblin.NetworkBusy.Value && CardInventoryState.Instance.GetMonsters()["card-goblin"].Stats[Stats.StatPoints] == points));
            Assert.Equal(attack, CardInventoryState.Instance.GetMonsters()["card-goblin"].Stats[Stats.Attack]);
            Assert.Equal(tokens - 1, PlayerState.me.GetResourceCurrentAmount(Resources.CardStatsReset));
            DialogSystem.Instance.CloseAllPages();

            var commander = new GameObject("commander").AddComponent<CardView>();
            // The commander is built locally. After hiring, the view's Item must equal the
            // inventory's entry for Gaius.
            commander.Item = new Commander(Commanders.Gaius);
            commander.HireCommander();
            Assert.True(StandInClient.Until(() => CardInventoryState.Instance.CommandersByType[Commanders.Gaius] != null && commander.Item == CardInventoryState.Instance.CommandersByType[Commanders.Gaius]));
            Assert.Equal(CommanderStates.Hired, commander.Item.CommanderState);
            commander.ReleaseCommander();
            // Releasing the commander clears the inventory's entry for that type.
            Assert.True(StandInClient.Until(() => CardInventoryState.Instance.CommandersByType[Commanders.Gaius] == null));

            DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_magic_prison));
            MagicPrisonDialog prison = StandInClient.WaitFor<MagicPrisonDialog>();
            // The potential captives filter must list the player before the capture, and the
            // current captives filter must list them after it.
            prison.FilterPotentialCaptives();
            HeroView captive = Prisoner(prison, "player-captive");
            Assert.True(captive.CanCaptureHero.Value);
            captive.CaptureHero();
            Assert.True(StandInClient.Until(() => PlayerState.me.HeroInfo.Captives.Contains("player-captive") && PlayerState.GetPlayer("player-captive").HeroInfo.HeroState == HeroStates.Captured));
            prison.FilterCurrentCaptives();
            captive = Prisoner(prison, "player-captive");
            captive.OpenShameDialog();
            ShameHeroDialog shame = StandInClient.WaitFor<ShameHeroDialog>();
            // The shame dialog's text input is filled directly, and SubmitName must rename the
            // captured player.
            StandInClient.Input(shame, "textInput").text = "Orlan the Meek";
            shame.SubmitName();
            Assert.True(StandInClient.Until(() => PlayerState.GetPlayer("player-captive").Name == "Orlan the Meek"));
            captive.SacrificeHero();
            StandInClient.WaitFor<ConfirmationDialog>().OnOK();
            // After the confirmed sacrifice, the player's hero state is Sacrificed and they are
            // removed from the captives.
            Assert.True(StandInClient.Until(() => PlayerState.GetPlayer("player-captive").HeroInfo.HeroState == HeroStates.Sacrificed && !PlayerState.me.HeroInfo.Captives.Contains("player-captive")));
            DialogSystem.Instance.CloseAllPages();

            DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_city_entrenchment));
            EntrenchmentDialogue entrenchment = StandInClient.WaitFor<EntrenchmentDialogue>();
            // The dialog's private PlayerView is read by reflection to follow the entrenchment
            // phase.
            var player = (PlayerView)typeof(EntrenchmentDialogue).GetField("player", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(entrenchment);
            entrenchment.OnActivateEntrenchmentButtonPressed();
            // Activating the entrenchment enters the Preparation phase, and a confirmed cancel
            // returns it to None.
            Assert.True(StandInClient.Until(() => !entrenchment.IsBusy.Value && player.EntrenchmentPhaseType.Value == EntrenchmentPhaseTypes.Preparation));
            entrenchment.OnCancelEntrenchmentButtonPressed();
            StandInClient.WaitFor<ConfirmationDialog>().OnOK();
            Assert.True(StandInClient.Until(() => !entrenchment.IsBusy.Value && player.EntrenchmentPhaseType.Value == EntrenchmentPhaseTypes.None));
            entrenchment.OnSetEntrenchmentTimeButtonPressed();
            // The scheduled date must equal the start the picker showed when confirmed.
            System.DateTime start = PickTime(18, 30);
            Assert.True(StandInClient.Until(() => !entrenchment.IsBusy.Value && player.IsEntrenchmentScheduled.Value));
            Assert.Equal(start, player.EntrenchmentScheduledDate.Value);

            entrenchment.OnActivateShieldButtonPressed();
            EntrenchmentShieldView shield = null;
            Assert.True(StandInClient.Until(() => (shield = StandInClient.WaitFor<EntrenchmentShieldDialog>().GetComponentsInChildren<EntrenchmentShieldView>().FirstOrDefault(v => v.Item.Type == Resources.EntrenchmentShield1)) != null));
            shield.ConsumeItem();
            // The time is picked before the warning is confirmed, so the picker is open before the
            // shield warning dialog.
            start = PickTime(7, 45);
            StandInClient.WaitFor<ShieldWarningDialog>().Confirm();
            Assert.True(StandInClient.Until(() => profile.IsShieldScheduled.Value));
            Assert.Equal(start, profile.ShieldScheduledDate.Value);
            // The first shield item gives a duration of one day and is used up, leaving 0.
            Assert.Equal(System.TimeSpan.FromDays(1), profile.ShieldResourceDuration.Value);
            Assert.Equal(0, PlayerState.me.GetResourceCurrentAmount(Resources.EntrenchmentShield1));

            DialogSystem.Instance.CloseAllPages();
        }

        /// <summary>
        /// The prison's row for the player: the view of that player's hero.
        /// </summary>
        static HeroView Prisoner(MagicPrisonDialog prison, string playerId)
        {
            HeroView hero = null;
            // A row counts only once its HeroView has loaded the hero of the player with the given
            // ID.
            Assert.True(StandInClient.Until(() => (hero = prison.GetComponentsInChildren<DeferredPlayerView>().Where(v => v.Item == playerId).Select(v => v.GetComponent<HeroView>()).FirstOrDefault(h => h.Item != null && h.Item.HeroPlayer.PlayerId == playerId)) != null));
            return hero;
        }

        /// <summary>
        /// The player turns the open time picker's wheels, once they show the time now, to the hour
        /// and minute given on the first of the month a year on, and confirms; the start it showed.
        /// </summary>
        static System.DateTime PickTime(int hour, int minute)
        {
            EntrenchmentTimeDialogue time = StandInClient.WaitFor<EntrenchmentTimeDialogue>();
            // The picker must first show a start within 2 minutes of the server's current time in
            // local time, so that the wheels are set after it has initialised.
            Assert.True(StandInClient.Until(() => System.Math.Abs((time.StartTime.Value - ServerTime.CurrentTime.ToLocalTime()).TotalMinutes) < 2));
            StandInClient.Input<ScrollRectVerticalSnap>(time, "hours").CurrentPage.Value = hour;
            StandInClient.Input<ScrollRectVerticalSnap>(time, "minutes").CurrentPage.Value = minute;
            StandInClient.Input<ScrollRectVerticalSnap>(time, "day").CurrentPage.Value = 0;
            // With day page 0 and year page 1, the expected start is the 1st of the current month
            // one year on. For a local date of 15 March in year Y and the values 18 and 30, that
            // is 1 March of Y+1 at 18:30.
            StandInClient.Input<ScrollRectVerticalSnap>(time, "year").CurrentPage.Value = 1;
            System.DateTime now = ServerTime.CurrentTime.ToLocalTime();
            Assert.True(StandInClient.Until(() => time.StartTime.Value == new System.DateTime(ServerTime.CurrentTime.Year + 1, now.Month, 1, hour, minute, 0)));
            // The chosen start must lie in the future, and the dialog must flag it neither as past
            // nor as invalid.
            Assert.True(time.StartTime.Value > System.DateTime.Now && !time.SelectedStartIsInThePast.Value && !time.SelectedStartIsInvalid.Value);
            // The start is read before confirming, so the caller gets the value the dialog showed.
            System.DateTime start = time.StartTime.Value;
            time.OnConfirmButtonPressed();
            return start;
        }

        /// <summary>
        /// The open stat points dialog's view of the card's stats.
        /// </summary>
        static CardStatsView StatPoints(GuiPageIdentifier dialog)
        {
            Assert.True(StandInClient.Until(() => DialogSystem.Instance.CurrentlyOpenPage == dialog));
            CardStatsView stats = null;
            // The view is searched for across all loaded objects and accepted only when its
            // enclosing GuiPage is the given dialog and its Item is set.
            Assert.True(StandInClient.Until(() => (stats = Object.FindObjectsOfType<CardStatsView>().FirstOrDefault(v => v.GetComponentInParent<GuiPage>().Identifier == dialog && v.Item != null)) != null));
            return stats;
        }
    }
}
