/*
 * Exercises the client's map features by driving its UI objects and global state singletons
 * directly: tile details, the ownership overview, teleports, bases, land, arks, squad marches,
 * battle reports, bookmarks and the squad page. Each test signs in through StandInClient and opens
 * a page with MenuSystem or DialogSystem. It then takes the page component with WaitFor, calls its
 * handler methods instead of tapping, and asserts on the resulting values once Until reports that
 * the expected condition came true. Small static helpers open pages, wait for confirmations, find
 * bookmark rows by name and read private fields by reflection. Dispose resets the UI between
 * tests, and the shared "Unity player" collection keeps xUnit from running these tests in
 * parallel.
 */
using System.Linq;
using Lorsalio;
using Lorsalio.UI;
using MileRa.StandIn;
using UnityEngine;
using Xunit;

namespace MileRa.Tests.Client
{
    /// <summary>
    /// The world map, squads, battles, reports, bookmarks, teleport and bases against the stand-in's
    /// map (stubs/Servers/Map.cs and the data file's "map" part).
    /// </summary>
    [Collection("Unity player")]
    public class MapTests : System.IDisposable
    {
        /// <summary>
        /// Each test leaves no dialog, tile or snapshot overlay open for the next.
        /// </summary>
        public void Dispose()
        {
            // Dialogs and the two overlays live in separate systems, so both are cleared:
            // otherwise a tile info or region snapshot overlay left by one test would still be
            // open when the next test selects a tile.
            DialogSystem.Instance.CloseAllPages(true);
            OverlaySystem.Instance.HidePage(GuiPageIdentifier.s_overlay_map_tile_info);
            OverlaySystem.Instance.HidePage(GuiPageIdentifier.s_overlay_region_snapshot_view);
            // Two frames let the player loop act on the closes before the next test starts opening
            // pages.
            PlayerLoop.RunFrames(2);
        }

        /// <summary>
        /// Finds the first chunk whose region holds the point, with xMin and yMin inclusive and
        /// xMax and yMax exclusive. It then indexes that chunk's private grid by the offset from
        /// the chunk's corner, x first. For example, in a chunk starting at (10, 10), tile (16, 15)
        /// is read from kinds[6][5]. First throws if no chunk covers the point, which fails the
        /// test.
        /// </summary>
        static MapOverviewCache.OwnershipChunk.OwnershipKind Ownership(System.Collections.Generic.IEnumerable<MapOverviewCache.OwnershipChunk> chunks, int x, int y)
        {
            MapOverviewCache.OwnershipChunk chunk = chunks.First(c => c.GetRegion().xMin <= x && x < c.GetRegion().xMax && c.GetRegion().yMin <= y && y < c.GetRegion().yMax);
            // The grid is private, so it is read through reflection with Instance | NonPublic. If
            // the field is renamed, GetField returns null and GetValue throws.
            var kinds = (MapOverviewCache.OwnershipChunk.OwnershipKind[][])typeof(MapOverviewCache.OwnershipChunk).GetField("data", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(chunk);
            return kinds[x - chunk.GetRegion().xMin][y - chunk.GetRegion().yMin];
        }

        /// <summary>
        /// Signs in, opens the main map and returns its view only after tile (14, 12) has arrived
        /// with a base on it. Callers can therefore select tiles and read map data knowing the
        /// first map content has loaded.
        /// </summary>
        static MapView OpenMap()
        {
            StandInClient.SignedIn();
            MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_main_map));
            MapView map = StandInClient.WaitFor<MapView>();
            // The null check comes first because the tile may not exist yet; && stops before
            // TileBase is read on a missing tile.
            Assert.True(StandInClient.Until(() => map.GetTile(14, 12) != null && map.GetTile(14, 12).Tile.TileBase != null));
            return map;
        }

        /// <summary>
        /// The tile info dialog is fetched once and then reused: selecting a second tile while it
        /// is open updates the same object. The overview is opened from a handler on a new button
        /// rather than from the map's own UI.
        /// </summary>
        [Fact]
        public void TheMapShowsTheTilesAroundTheCityATapOpensTheTilesDetailsAndTheOverviewShowsOwnershipAndObjectives()
        {
            MapView map = OpenMap();
            // The map data container is checked here as well as the view in OpenMap, because the
            // test asserts on the data's building type and terrain.
            Assert.True(StandInClient.Until(() => MapData.MainTileContainer.GetTile(14, 12) != null && MapData.MainTileContainer.GetTile(14, 12).BuildingType == Entities.FrontierBase));
            // The spinner going inactive marks the end of loading, so the terrain and owner checks
            // below see settled data.
            Assert.True(StandInClient.Until(() => !GlobalSpinner.Instance.SpinnerGroup.activeSelf));
            Assert.Equal(Terrains.Forest, MapData.MainTileContainer.GetTile(14, 12).Terrain);
            // Tile (11, 12) belonging to the player is what the base, reinforce and release tests
            // later build on.
            Assert.Equal(PlayerState.me.PlayerId, MapData.MainTileContainer.GetTile(11, 12).PlayerId);

            map.SelectTile(16, 15);
            TileInfoDialog info = StandInClient.WaitFor<TileInfoDialog>();
            // One condition waits for both the dialog's player and the child TileView's occupancy,
            // since either may update after the other.
            Assert.True(StandInClient.Until(() => info.Player.Value != null && info.Player.Value.Name == "Rook" && info.GetComponentInChildren<TileView>().OccupiedBy.Value == TileStates.Enemy));

            // No second WaitFor: the overlay must stay open and the same info object must switch
            // to the nest, both asserted below.
            map.SelectTile(6, 9);
            Assert.True(OverlaySystem.Instance.IsOpen(GuiPageIdentifier.s_overlay_map_tile_info));
            Assert.True(StandInClient.Until(() => info.Base.Value != null && info.Base.Value.ServerId == "nest-1"));
            // The nest at (6, 9) has exactly one squad marching on it.
            Assert.True(StandInClient.Until(() => MapData.MainTileContainer.GetTile(6, 9).IncomingAttackingSquadsCount == 1));

            // The overview is reached by invoking onClick on a new Button object carrying
            // DeploymentsMoreButtonHandler; the WaitFor that follows shows the dialog it opened.
            var more = new GameObject("more", typeof(UnityEngine.UI.Button));
            more.AddComponent<DeploymentsMoreButtonHandler>();
            more.GetComponent<UnityEngine.UI.Button>().onClick.Invoke();
            MapOverviewDialog overview = StandInClient.WaitFor<MapOverviewDialog>();
            System.Collections.Generic.ICollection<MapOverviewCache.OwnershipChunk> chunks = null;
            // The call's false result is asserted, and the chunks arrive later through the
            // callback. The next Until waits for a non-empty collection.
            Assert.False(MapOverviewCache.GetOwnershipForRegion(overview.CurrentRegion.Value, shown => chunks = shown));
            Assert.True(StandInClient.Until(() => chunks != null && chunks.Count > 0));
            Vector2 city = BaseState.Instance.City.Location;
            // The city's float location is cast to int before the chunk lookup; casting truncates
            // toward zero.
            Assert.Equal(MapOverviewCache.OwnershipChunk.OwnershipKind.Self, Ownership(chunks, (int)city.x, (int)city.y));
            Assert.Equal(MapOverviewCache.OwnershipChunk.OwnershipKind.Enemy, Ownership(chunks, 16, 15));
            // Tile (25, 5) has no owner, so the three checks cover self, enemy and free ownership.
            Assert.Equal(MapOverviewCache.OwnershipChunk.OwnershipKind.Free, Ownership(chunks, 25, 5));
            // A region 20 wide (0..19) takes in the chunk that covers its far side, where 16, 15 lies.
            chunks = null;
            // Unlike the first call, this callback copies what it is handed with ToList, and the
            // returned bool is not checked.
            MapOverviewCache.GetOwnershipForRegion(new Lorsalio.Grid.Region(0, 19, 0, 19), shown => chunks = shown.ToList());
            Assert.True(StandInClient.Until(() => chunks != null));
            Assert.Equal(MapOverviewCache.OwnershipChunk.OwnershipKind.Enemy, Ownership(chunks, 16, 15));

            // Switching sub-page starts a content request. Waiting for RequestingContent to drop
            // ensures DetailContents holds the objectives before it is read.
            overview.SetSubPage(MapOverviewDialog.MapOverviewSubPage.Objectives);
            Assert.True(StandInClient.Until(() => !overview.RequestingContent.Value));
            // The base ids are sorted before comparing, so the assertion fixes the exact set of
            // four objectives, not their order.
            Assert.Equal(new[] { "nest-1", "nest-2", "raider-city", "raider-outpost" }, overview.DetailContents.Value.Select(e => e.TileData.TileBase.baseId).OrderBy(id => id));
        }

        [Fact]
        public void ATeleportToAnOccupiedTileIsRefusedAndOneToFreeLandMovesTheCity()
        {
            MapView map = OpenMap();
            Assert.True(StandInClient.Until(() => MapData.MainTileContainer.GetTile(14, 12) != null && MapData.MainTileContainer.GetTile(14, 12).TileBase != null));
            Vector2 city = BaseState.Instance.City.Location;
            // The target is (20, 20) unless the city already stands there, in which case it is
            // (22, 22). For a city at (20, 20), the target is (22, 22), so the teleport always
            // moves the city.
            var target = city == new Vector2(20, 20) ? new Vector2(22, 22) : new Vector2(20, 20);
            // The rune count is read beforehand so the test can check that exactly one rune is
            // spent.
            int runes = PlayerState.me.GetResourceCurrentAmount(Resources.AdvancedTeleportRune);

            // Tile (14, 12) has a base, so its validation list must hold an unsatisfied
            // LandNotBuiltOn rule and AllValid must be false.
            map.SelectTile(14, 12);
            StandInClient.WaitFor<TileInfoDialog>().ShowTeleportDialog();
            TeleportDialog teleport = StandInClient.WaitFor<TeleportDialog>();
            Assert.True(StandInClient.Until(() => !teleport.Loading.Value));
            Assert.False(teleport.AllValid.Value);
            Assert.Contains(teleport.ValidationList.Value, r => !r.isSatisfied && r.ruleType == (int)TeleportRuleTypes.LandNotBuiltOn);
            // Confirming while a rule fails must leave the teleport dialog open, which the next
            // assertion checks before closing it.
            teleport.ConfirmTeleport(true);
            Assert.True(DialogSystem.Instance.PageIsOpen(GuiPageIdentifier.s_dialog_teleport));
            DialogSystem.Instance.CloseCurrentPage(GuiPageIdentifier.s_dialog_teleport);

            // The teleport variable is reused rather than fetched again. The wait on TileLocation
            // matching the target keeps the test from reading validation left over from the first
            // tile.
            map.SelectTile((int)target.x, (int)target.y);
            StandInClient.WaitFor<TileInfoDialog>().ShowTeleportDialog();
            Assert.True(StandInClient.Until(() => !teleport.Loading.Value && teleport.TileLocation.Value == target));
            Assert.True(teleport.AllValid.Value);
            teleport.ConfirmTeleport(true);
            // Both BaseState's city and the player's CityLocation must follow the move.
            Assert.True(StandInClient.Until(() => BaseState.Instance.City.Location == target && PlayerState.me.CityLocation == target));
            Assert.True(StandInClient.Until(() => PlayerState.me.GetResourceCurrentAmount(Resources.AdvancedTeleportRune) == runes - 1));
            // The target tile becomes the city, and the old location must no longer show one.
            Assert.True(StandInClient.Until(() => MapData.MainTileContainer.GetTile((int)target.x, (int)target.y).BuildingType == Entities.City));
            Assert.NotEqual(Entities.City, MapData.MainTileContainer.GetTile((int)city.x, (int)city.y).BuildingType);

            // An alliance teleport from the alliance's own button, with no alliance teleport rune held.
            if (PlayerState.me.Alliance == null)
            {
                // An alliance is created only when the player has none. The wait needs both the
                // callback's success flag and the player's Alliance being set.
                bool created = false;
                AllianceState.Instance.CreateAlliance("Far Travellers", PlayerState.me.PlayerId, success => created = success);
                Assert.True(StandInClient.Until(() => created && PlayerState.me.Alliance != null));
            }
            // An AllianceView on a bare object, given the player's alliance, starts the alliance
            // teleport without the alliance page.
            var alliance = new GameObject("alliance").AddComponent<AllianceView>();
            alliance.Item = PlayerState.me.Alliance;
            alliance.InitiateAllianceTeleport();
            InvalidTeleportDialog invalid = StandInClient.WaitFor<InvalidTeleportDialog>();
            Assert.True(DialogSystem.Instance.PageIsOpen(GuiPageIdentifier.s_dialog_teleport_invalid));
            // The rune shown arrives after the dialog opens, so the test waits for it before
            // checking its type.
            Assert.True(StandInClient.Until(() => invalid.Rune.Value != null));
            Assert.Equal(Resources.AllianceTeleportRune, invalid.Rune.Value.Type);
            // The unsatisfied rule ids are compared as a sequence of ints, so TeleportItemRequired
            // must be the only failing rule.
            Assert.Equal(new[] { (int)TeleportRuleTypes.TeleportItemRequired }, invalid.ValidationList.Value.Where(r => !r.isSatisfied).Select(r => r.ruleType));
            // PlayerInAlliance is satisfied because of the alliance ensured above.
            Assert.Contains(invalid.ValidationList.Value, r => r.isSatisfied && r.ruleType == (int)TeleportRuleTypes.PlayerInAlliance);
        }

        [Fact]
        public void ASecondBaseIsBuiltAndDemolishedLandIsReleasedAndTheArkIsDeployedAndReturned()
        {
            MapView map = OpenMap();
            // Tile (11, 12) must be loaded and owned before building on it. The wood amount is
            // read now to check the cost.
            Assert.True(StandInClient.Until(() => MapData.MainTileContainer.GetTile(11, 12) != null && MapData.MainTileContainer.GetTile(11, 12).PlayerId == PlayerState.me.PlayerId));
            int wood = PlayerState.me.GetResourceCurrentAmount(Resources.Wood);

            // The base list's row for a frontier base on the tile, as MapBaseListDialog makes it.
            var option = new GameObject("frontier base").AddComponent<BaseView>();
            // The row gets a new Base built from the frontier base definition plus the target
            // tile, and ShowDetails opens the build dialog that BuildBase is called on.
            option.Item = new Base(GameDefinitions.Entities[Entities.FrontierBase]);
            option.MapTile = MapData.MainTileContainer.GetTile(11, 12);
            option.ShowDetails();
            StandInClient.WaitFor<MapBaseBuildDialog>().BuildBase();
            // Exactly one frontier base at (11, 12) is required, so a duplicate build would fail
            // this check.
            Assert.True(StandInClient.Until(() => BaseState.Instance.GetBases(b => b.Type == Entities.FrontierBase && b.Location == new Vector2(11, 12)).Count == 1));
            // Building takes exactly 100 wood: for example, 500 before must become 400.
            Assert.True(StandInClient.Until(() => PlayerState.me.GetResourceCurrentAmount(Resources.Wood) == wood - 100));
            // Indexing [0] is safe here only because the wait above proved that such a base
            // exists.
            Base built = BaseState.Instance.GetBases(b => b.Type == Entities.FrontierBase)[0];
            DialogSystem.Instance.CloseAllPages();

            // The map tile must also show the frontier base before it is selected, so the dialog
            // reports the built base.
            Assert.True(StandInClient.Until(() => MapData.MainTileContainer.GetTile(11, 12).BuildingType == Entities.FrontierBase));
            map.SelectTile(11, 12);
            TileInfoDialog info = StandInClient.WaitFor<TileInfoDialog>();
            Assert.True(StandInClient.Until(() => info.Base.Value != null && info.Base.Value.ServerId == built.ServerId));
            // Demolishing asks for confirmation, which Confirm accepts and then closes.
            info.DemolishBase();
            Confirm();
            Assert.True(StandInClient.Until(() => BaseState.Instance.GetBase(built.ServerId) == null));

            // OwnLand is sorted by X, then Y. Tile (11, 12) is skipped because demolition left it
            // empty and it would otherwise qualify.
            Tile land = OwnLand().First(t => t.X != 11 || t.Y != 12);
            map.SelectTile(land.X, land.Y);
            StandInClient.WaitFor<TileInfoDialog>().ReleaseLand();
            Confirm();
            // A released tile has a null owner.
            Assert.True(StandInClient.Until(() => MapData.MainTileContainer.GetTile(land.X, land.Y).PlayerId == null));

            // After the release, the first empty tile the player owns is the landing site.
            Tile landing = OwnLand().First();
            map.SelectTile(landing.X, landing.Y);
            StandInClient.WaitFor<TileInfoDialog>().DeployArk();
            ArkSelectDialog arks = StandInClient.WaitFor<ArkSelectDialog>();
            // Single asserts that the player has exactly one ark to deploy.
            Assert.True(arks.ValidTarget.Value);
            Base ark = arks.Arks.Value.Single();
            arks.DeployArk(ark);
            // The ark must appear in ArkMapState's deployments and be Deploying in BaseState
            // before the map is checked.
            Assert.True(StandInClient.Until(() => ArkMapState.Instance.Deployments.ContainsKey(ark.ServerId) && BaseState.Instance.GetBase(ark.ServerId).ArkState == ArkStates.Deploying));
            // Only once the ark shows on the tile can the dialog see it, as ContainsOwnArk below
            // requires.
            Assert.True(StandInClient.Until(() => MapData.MainTileContainer.GetTile(landing.X, landing.Y).BuildingType == Entities.Ark));
            map.SelectTile(landing.X, landing.Y);
            info = StandInClient.WaitFor<TileInfoDialog>();
            Assert.True(StandInClient.Until(() => info.ContainsOwnArk.Value));
            info.ReturnArkToBase();
            Assert.True(StandInClient.Until(() => BaseState.Instance.GetBase(ark.ServerId).ArkState == ArkStates.Returning));
            // A returning ark's deployment ends at the city's current location.
            Assert.Equal(BaseState.Instance.City.Location, ArkMapState.Instance.Deployments[ark.ServerId].EndLocation);

            // The unit transfer page of the demolished base, which BaseState no longer has, leaves
            // the map without an error.
            DialogSystem.Instance.CloseAllPages();
            // Error and exception log messages are collected while the transfer page opens.
            // GetBase returns null for the demolished base here, as checked earlier, so the page
            // is handed a null base.
            var errors = new System.Collections.Generic.List<string>();
            Application.LogCallback log = (message, stack, type) => { if (type == LogType.Error || type == LogType.Exception) errors.Add(message); };
            Application.logMessageReceived += log;
            DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_unit_transfer, new UnitTransferMenuParameters(BaseState.Instance.GetBase(built.ServerId))));
            // The page must open and the main menu must move away from the map; the log handler is
            // removed before Assert.Empty so later messages are not counted.
            Assert.True(StandInClient.Until(() => DialogSystem.Instance.PageIsOpen(GuiPageIdentifier.s_dialog_unit_transfer) && MenuSystem.Instance.CurrentlyOpenPage != GuiPageIdentifier.s_menu_main_map));
            Application.logMessageReceived -= log;
            Assert.Empty(errors);

            // With no other base to take squads, next and previous keep the page as it is.
            DialogSystem.Instance.CloseAllPages();
            // The city is the player's only base now that the frontier base is gone, so no other
            // base can receive squads.
            DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_unit_transfer, new UnitTransferMenuParameters(BaseState.Instance.City)));
            UnitTransferMenu transfer = StandInClient.WaitFor<UnitTransferMenu>();
            Assert.Equal(0, transfer.OtherBasesCount.Value);
            // Next and previous on an empty list must leave ToBase null rather than picking a
            // base.
            transfer.NextBase();
            transfer.PreviousBase();
            Assert.Null(transfer.ToBase.Value);
        }

        /// <summary>
        /// The player's land with nothing built on it.
        /// </summary>
        static System.Collections.Generic.IEnumerable<Tile> OwnLand()
        {
            // Copies the whole tile container, then keeps the player's tiles with no building,
            // ordered by X and then Y so First is deterministic. The filter runs lazily over the
            // copied list, so later map changes do not affect it, but PlayerState.me is read when
            // enumeration happens.
            var tiles = new System.Collections.Generic.List<Tile>();
            MapData.MainTileContainer.CopyContentsToList(tiles);
            return tiles.Where(t => t.PlayerId == PlayerState.me.PlayerId && t.BuildingType == Entities.None).OrderBy(t => t.X).ThenBy(t => t.Y);
        }

        [Fact]
        public void ASquadSentToAttackATileMarchesOnTheMapAndIsRecalledOneSentToReinforceComesHomeByItselfAndAnIncomingSquadShowsItsDetails()
        {
            MapView map = OpenMap();
            // Picks the first real, idle squad that has cards. First throws if there is none. Gold
            // is read now to check the cost of the quick return.
            Squad squad = SquadState.Instance.Squads.Values.First(s => s.RealSquad && s.State == SquadStates.Idle && s.SquadCards.Count > 0);
            int gold = PlayerState.me.GetResourceCurrentAmount(Resources.Gold);

            // The land under the level 2 nest, above the player's horde level, is attackable though
            // the nest is not.
            map.SelectTile(4, 16);
            TileInfoDialog nest = StandInClient.WaitFor<TileInfoDialog>();
            Assert.True(StandInClient.Until(() => nest.Base.Value != null && nest.Base.Value.ServerId == "nest-2"));
            nest.AttackLand();
            Assert.True(StandInClient.Until(() => DialogSystem.Instance.PageIsOpen(GuiPageIdentifier.s_dialog_squad_selection)));
            // The selection dialog's private tileInfo is read to confirm the land counts as
            // attackable.
            Assert.True(GetField<LightweightTileInfo>(StandInClient.WaitFor<SquadSelectDialog>(), "tileInfo").Attackable.Value);
            DialogSystem.Instance.CloseAllPages();

            map.SelectTile(14, 12);
            TileInfoDialog info = StandInClient.WaitFor<TileInfoDialog>();
            Assert.True(StandInClient.Until(() => info.Base.Value != null && info.Base.Value.ServerId == "raider-outpost"));
            // The outpost at (14, 12) is attacked with the chosen squad. The squad must be
            // Deploying towards x 14 and the selection dialog must close.
            info.AttackObjective();
            SquadSelectDialog select = StandInClient.WaitFor<SquadSelectDialog>();
            select.SelectSquad(squad);
            Assert.True(select.CanSendSquad.Value);
            select.ConfirmAction();
            Assert.True(StandInClient.Until(() => squad.State == SquadStates.Deploying && !DialogSystem.Instance.PageIsOpen(GuiPageIdentifier.s_dialog_squad_selection)));
            Assert.Equal(14, squad.Destination.x);
            MobileSquadView marker = null;
            // The lambda assigns marker as it searches, so the squad's map marker is kept once the
            // wait succeeds.
            Assert.True(StandInClient.Until(() => (marker = Object.FindObjectsOfType<MobileSquadView>().FirstOrDefault(v => v.Item != null && v.Item.SquadId == squad.SquadId)) != null));
            // The squad is some way out when it is recalled, so it has a way back to hurry.
            Assert.True(StandInClient.Until(() => ServerTime.CurrentTimeMS - squad.CurrentTask.startTime >= 1000));

            marker.ViewSquadOverview();
            SquadView overview = StandInClient.WaitFor<SquadOverviewDialog>().GetComponentInChildren<SquadView>();
            // Quick return while deploying must open no confirmation. The squad must first be
            // cancelled into Returning, and only then does a confirmed quick return bring it Idle
            // for exactly 50 gold.
            overview.OnQuickReturn();
            Assert.False(DialogSystem.Instance.PageIsOpen(GuiPageIdentifier.s_dialog_confirmation));
            overview.OnCancel();
            Confirm();
            Assert.True(StandInClient.Until(() => squad.State == SquadStates.Returning));
            overview.OnQuickReturn();
            Confirm();
            Assert.True(StandInClient.Until(() => squad.State == SquadStates.Idle && PlayerState.me.GetResourceCurrentAmount(Resources.Gold) == gold - 50));

            // Sent to reinforce the player's land and recalled at once, the squad is soon home.
            DialogSystem.Instance.CloseAllPages();
            // The same squad now reinforces the player's tile at (11, 12); the squad overview is
            // opened through DialogSystem with the squad as parameter.
            map.SelectTile(11, 12);
            StandInClient.WaitFor<TileInfoDialog>().ReinforceTile();
            select = StandInClient.WaitFor<SquadSelectDialog>();
            select.SelectSquad(squad);
            select.ConfirmAction();
            Assert.True(StandInClient.Until(() => squad.State == SquadStates.Reinforcing && !DialogSystem.Instance.PageIsOpen(GuiPageIdentifier.s_dialog_squad_selection)));
            Assert.Equal(11, squad.Destination.x);
            DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_squad_overview, new SquadOverviewDialogParameters(squad)));
            overview = StandInClient.WaitFor<SquadOverviewDialog>().GetComponentInChildren<SquadView>();
            // The wait on Item == squad makes sure the view is bound before OnCancel acts on it.
            Assert.True(StandInClient.Until(() => overview.Item == squad));
            overview.OnCancel();
            Confirm();
            Assert.True(StandInClient.Until(() => squad.State == SquadStates.Idle));
            DialogSystem.Instance.CloseAllPages();

            // An overview opened by squad id alone loads a squad that is not the player's, here
            // with two cards.
            DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_squad_overview, new SquadOverviewDialogParameters("march-raider-1")));
            SquadView enemy = StandInClient.WaitFor<SquadOverviewDialog>().GetComponentInChildren<SquadView>();
            Assert.True(StandInClient.Until(() => enemy.Item != null && enemy.Item.SquadCards.Count == 2));
        }

        [Fact]
        public void ANestFightPlaysItsBattleAndTheInboxListsItsReportWhoseLogOpensAndATilesHistoryListsItsBattles()
        {
            StandInClient.SignedIn();
            MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_city_map));
            // The nest building is on the city map, so this test opens the city map directly
            // instead of using OpenMap.
            CityTile nest = StandInClient.WaitFor<CityMapView>().FindTile(CityTiles.MonsterNest2A);
            Assert.True(StandInClient.Until(() => nest.Building != null && nest.Building.Type == Entities.MonsterNest2));
            // Selecting the tile opens the building dialog, whose BuildingView must be bound to
            // this tile before ShowAttack.
            nest.OnSelected(true);
            BuildingView building = StandInClient.WaitFor<CityBuildingInfoDialog>().GetComponent<BuildingView>();
            Assert.True(StandInClient.Until(() => building.Item != null && building.Tile == nest));
            building.ShowAttack();
            SquadSelectDialog select = StandInClient.WaitFor<SquadSelectDialog>();
            Squad squad = SquadState.Instance.Squads.Values.First(s => s.RealSquad && s.State == SquadStates.Idle && s.SquadCards.Count > 0);
            select.SelectSquad(squad);
            select.ConfirmAction();
            BattlePage battle = StandInClient.WaitFor<BattlePage>();
            // The wait needs the battle to belong to the signed-in player and the spinner to be
            // gone, so the play state below is read after loading.
            Assert.True(StandInClient.Until(() => battle.AttackerPlayerId.Value == PlayerState.me.PlayerId && !GlobalSpinner.Instance.SpinnerGroup.activeSelf));
            // Play is pressed only if playback has not started by itself; pressing it while
            // already playing is avoided.
            if (!battle.IsPlaying.Value)
                battle.OnPlayPressed();
            Assert.True(StandInClient.Until(() => battle.PlaybackProgressScale.Value > 0));
            // The id of the last monster nest log is kept to find its report row. Cast is needed
            // because the log dictionary's values are not typed as BattleLog, and Last throws if
            // there is no nest log.
            string nestLog = BattleLogState.Instance.BattleLogs.Values.Cast<BattleLog>().Last(l => l.BattleType == BattleTypes.MonsterNest).Id;

            MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_report_inbox));
            ReportInboxPage inbox = StandInClient.WaitFor<ReportInboxPage>();
            BattleLogReportView row = null;
            // Rows that are not battle log reports are skipped by the is check. The lambda keeps
            // the matching row once the inbox stops being busy.
            Assert.True(StandInClient.Until(() => !inbox.IsBusy.Value && (row = Object.FindObjectsOfType<BattleLogReportView>().FirstOrDefault(v => v.Item is BattleLogReport && ((BattleLogReport)v.Item).battleLogId == nestLog)) != null));
            Assert.True(inbox.ReportCount.Value >= 3);
            Assert.Equal(BattleReportContextTypes.Player, inbox.BattleReportContextTypeSelection.Value);
            // The row must sit under the inbox's private battleLogParent, read by reflection.
            Assert.Equal(GetField<RectTransform>(inbox, "battleLogParent"), row.transform.parent);
            row.RequestViewDetails();
            BattleLogDisplayDialog log = StandInClient.WaitFor<BattleLogDisplayDialog>();
            Assert.True(StandInClient.Until(() => log.battleLog.Value != null && log.battleLog.Value.Id == nestLog));
            DialogSystem.Instance.CloseAllPages();

            // The map-location filter lists the battles at the location typed in.
            StandInClient.Input(inbox, "battleReportLocationXInput").text = "6";
            StandInClient.Input(inbox, "battleReportLocationYInput").text = "9";
            inbox.OnBattleReportMapLocationButtonPressed();
            // SequenceEqual demands exactly battle-1 and nothing else. The cast throws if any
            // shown row is not a battle log report.
            Assert.True(StandInClient.Until(() => !inbox.IsBusy.Value && inbox.ReportCount.Value == 1 && Object.FindObjectsOfType<BattleLogReportView>().Select(v => ((BattleLogReport)v.Item).battleLogId).SequenceEqual(new[] { "battle-1" })));

            MapView map = OpenMap();
            map.SelectTile(6, 9);
            TileInfoDialog info = StandInClient.WaitFor<TileInfoDialog>();
            Assert.True(StandInClient.Until(() => info.Base.Value != null && info.Base.Value.ServerId == "nest-1"));
            // The nest tile's own history must list the same single battle.
            info.ShowBattleHistory();
            BattleHistoryDialog history = StandInClient.WaitFor<BattleHistoryDialog>();
            Assert.True(StandInClient.Until(() => !history.IsBusy.Value && history.Reports.Value != null && history.Reports.Value.Count == 1));
            Assert.Equal("battle-1", ((BattleLogReport)history.Reports.Value[0]).battleLogId);
        }

        [Fact]
        public void ATileIsBookmarkedRenamedAndRemovedAndSnapshotsOpenAgainFromTheBookmarkPage()
        {
            MapView map = OpenMap();
            map.SelectTile(16, 15);
            TileInfoDialog info = StandInClient.WaitFor<TileInfoDialog>();
            // The raider city can be bookmarked, while the nest, already among the bookmarks,
            // cannot.
            Assert.True(StandInClient.Until(() => info.Base.Value != null && info.Base.Value.ServerId == "raider-city" && info.Bookmarkable.Value));
            // The nest, which the login's bookmarks hold, is not bookmarked a second time.
            map.SelectTile(6, 9);
            Assert.True(StandInClient.Until(() => info.Base.Value != null && info.Base.Value.ServerId == "nest-1"));
            Assert.False(info.Bookmarkable.Value);
            // Bookmarking a tile that cannot be bookmarked must not open the naming dialog.
            info.BookmarkTile();
            Assert.False(DialogSystem.Instance.PageIsOpen(GuiPageIdentifier.s_dialog_set_bookmark_name));
            map.SelectTile(16, 15);
            Assert.True(StandInClient.Until(() => info.Base.Value != null && info.Base.Value.ServerId == "raider-city" && info.Bookmarkable.Value));
            info.BookmarkTile();
            SetBookmarkNameDialog naming = StandInClient.WaitFor<SetBookmarkNameDialog>();
            // The count is taken before naming so the check below proves exactly one bookmark was
            // added.
            int count = BookmarkState.Instance.Bookmarks.Count;
            // An empty name is confirmed first. Because the count later grows by exactly one, this
            // confirm added no bookmark of its own.
            naming.NewBookmarkName.text = "";
            naming.ConfirmName();
            naming.NewBookmarkName.text = "Rook's keep";
            naming.ConfirmName();
            Assert.True(StandInClient.Until(() => BookmarkState.Instance.Bookmarks.Values.Any(b => b.bookmarkName == "Rook's keep")));
            Assert.Equal(count + 1, BookmarkState.Instance.Bookmarks.Count);
            // The tile can no longer be bookmarked once it holds a bookmark.
            Assert.True(StandInClient.Until(() => !info.Bookmarkable.Value));
            // Sharing it into the chat room shown is confirmed by a toast with the share's title
            // over its message.
            Assert.True(StandInClient.Until(() => ChatState.Instance.LoginCompleted));
            ChatState.Instance.ShowRoom("room-kingdom");
            naming.ShareDirectToChat();
            ToastMessage shared = null;
            // Drains the toast queue and keeps the last toast; if the queue was empty, shared
            // stays null and the next line throws.
            for (ToastMessage next; (next = ToastSystem.Instance.ProcessToastQueue()) != null;) shared = next;
            Assert.Equal(NotificationTypes.BookmarkShared, shared.Type);
            // The title and message are compared as strings built from the same localisation keys,
            // so the check holds in any language.
            Assert.Equal(new Lorsalio.Localisation.OptionallyLocalisedString(Strings.TOAST_BOOKMARK_SHARED).ToString(), shared.Title.ToString());
            Assert.Equal(new Lorsalio.Localisation.OptionallyLocalisedString(Strings.TOAST_BOOKMARK_SHARED_MESSAGE).ToString(), shared.Message.ToString());
            DialogSystem.Instance.CloseAllPages();

            MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_bookmark_page));
            Assert.True(StandInClient.Until(() => Entry("Rook's keep") != null));
            // Renaming and then deleting go through the bookmark page's rows. The deletion wait
            // needs both the state and the row to be gone.
            Entry("Rook's keep").RequestRenameBookmark();
            RenameBookmarkDialog renaming = StandInClient.WaitFor<RenameBookmarkDialog>();
            renaming.NewBookmarkName.text = "Rook's castle";
            renaming.ConfirmRename();
            DialogSystem.Instance.CloseAllPages();
            Assert.True(StandInClient.Until(() => Entry("Rook's castle") != null));
            Entry("Rook's castle").RequestDeleteBookmark();
            Confirm();
            Assert.True(StandInClient.Until(() => !BookmarkState.Instance.Bookmarks.Values.Any(b => b.bookmarkName == "Rook's castle") && Entry("Rook's castle") == null));

            // Opens the battle report for battle-1 and bookmarks it as a snapshot once bookmarking
            // is enabled.
            DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_battle_report, new BattleLogDisplayDialogParameters("battle-1")));
            BattleLogDisplayDialog log = StandInClient.WaitFor<BattleLogDisplayDialog>();
            Assert.True(StandInClient.Until(() => log.BookmarkEnabled.Value));
            log.BookmarkBattleLog();
            Snapshot(BookmarkTypes.BattleLogSnapshot, "Nest battle");
            Entry("Nest battle").RequestViewBookmark();
            // Viewing the bookmark must reopen the battle report on the same log, matched by its
            // hash.
            Assert.True(StandInClient.Until(() => DialogSystem.Instance.CurrentlyOpenPage == GuiPageIdentifier.s_dialog_battle_report && log.battleLog.Value != null && log.battleLog.Value.LogHash == "battle-hash-1"));
            DialogSystem.Instance.CloseAllPages();

            // The commander card is looked up by inventory id. After the bookmark is viewed, the
            // dialog's private m_cardView must show that card.
            Card linus = CardInventoryState.Instance.GetCommanders()["card-linus"];
            DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_card_details, new CardDetailDialogParameters(linus)));
            CardDetailDialog details = StandInClient.WaitFor<CardDetailDialog>();
            Assert.True(StandInClient.Until(() => details.Bookmarkable.Value));
            details.BookmarkCard();
            Snapshot(BookmarkTypes.CustomMonsterSnapshot, "Linus");
            Entry("Linus").RequestViewBookmark();
            Assert.True(StandInClient.Until(() => DialogSystem.Instance.CurrentlyOpenPage == GuiPageIdentifier.s_dialog_card_details && GetField<CardView>(details, "m_cardView").Item.CardId == linus.CardId));
            DialogSystem.Instance.CloseAllPages();

            Squad shown = SquadState.Instance.Squads["squad-1"];
            // The squad page is opened on squad-1, confirmed through the private currentSquadId
            // before its page is bookmarked.
            SquadConstructionPage squads = OpenSquadPage(new SquadConstructionPageParameters(CardTypes.Monster, shown.SquadId, shown.BaseId));
            Assert.Equal(shown.SquadId, GetField<string>(squads, "currentSquadId"));
            squads.BookmarkCurrentPage();
            Snapshot(BookmarkTypes.UnitConfigSnapshot, "Squad Config");
            Entry("Squad Config").RequestViewBookmark();
            SquadView snapshotSquad = StandInClient.WaitFor<SquadOverviewDialog>().GetComponentInChildren<SquadView>();
            // The snapshot opens as a squad overview of a squad that is not real but has the same
            // card count as the original.
            Assert.True(StandInClient.Until(() => snapshotSquad.Item != null && snapshotSquad.Item.SquadCards.Count == shown.SquadCards.Count && !snapshotSquad.Item.RealSquad));
            DialogSystem.Instance.CloseAllPages();

            map = OpenMap();
            // The snapshot button is used on a bare Button object; SnapshotRegion opens the naming
            // prompt that Snapshot fills in.
            new GameObject("snapshot", typeof(UnityEngine.UI.Button)).AddComponent<SnapshotRegionOverlayButton>().SnapshotRegion();
            Snapshot(BookmarkTypes.MapSnapshot, "Home region");
            Entry("Home region").RequestViewBookmark();
            Assert.True(StandInClient.Until(() => MenuSystem.Instance.CurrentlyOpenPage == GuiPageIdentifier.s_menu_main_map && OverlaySystem.Instance.IsOpen(GuiPageIdentifier.s_overlay_region_snapshot_view)));
            // The loaded map page's parameters show that it was opened in bookmark view mode with
            // the saved region, which includes the raider outpost.
            var snapshot = (MapViewPageParameters)GuiPageLoader.Instance.GetLoadedPage(GuiPageIdentifier.s_menu_main_map).PageParameters;
            Assert.True(snapshot.BookmarkViewMode);
            Assert.Contains(snapshot.BookmarkMapRegion.fullTiles, t => t.bases.Any(b => b.baseId == "raider-outpost"));
            // Closing the snapshot must send the player back to the bookmark page it came from.
            StandInClient.WaitFor<RegionSnapshotOverlay>().CloseRegionSnapshot();
            Assert.True(StandInClient.Until(() => MenuSystem.Instance.CurrentlyOpenPage == GuiPageIdentifier.s_menu_bookmark_page));
        }

        /// <summary>
        /// The snapshot just taken is bookmarked under the name in the prompt it opened, and the
        /// bookmark page lists it.
        /// </summary>
        static void Snapshot(BookmarkTypes type, string name)
        {
            // Waits for the naming prompt and for it to be the current page before typing. Once
            // the bookmark of that type and name exists, the helper closes dialogs and opens the
            // bookmark page, leaving it open so callers can view the new row through Entry.
            SetBookmarkNameDialog naming = StandInClient.WaitFor<SetBookmarkNameDialog>();
            Assert.True(StandInClient.Until(() => DialogSystem.Instance.CurrentlyOpenPage == GuiPageIdentifier.s_dialog_set_bookmark_name));
            naming.NewBookmarkName.text = name;
            naming.ConfirmName();
            Assert.True(StandInClient.Until(() => BookmarkState.Instance.Bookmarks.Values.Any(b => b.type == type && b.bookmarkName == name)));
            DialogSystem.Instance.CloseAllPages();
            MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_bookmark_page));
            Assert.True(StandInClient.Until(() => Entry(name) != null));
        }

        static BookmarkEntryView Entry(string name)
        {
            // Unity's FindObjectsOfType returns only active objects. Null means no shown row has
            // the name, which callers use to wait for a row to appear or disappear.
            return Object.FindObjectsOfType<BookmarkEntryView>().FirstOrDefault(e => e.Item != null && e.Item.bookmarkName == name);
        }

        [Fact]
        public void TheSquadPageListsTheCardsAndACommanderPutInASquadIsSaved()
        {
            // The servers object is kept so the test can inspect the ConfigureSquads requests the
            // client sends.
            StandInServers servers = StandInClient.SignedIn();
            SquadConstructionPage page = OpenSquadPage();
            Assert.Contains(Object.FindObjectOfType<InventoryPage>().currentVisibleCards.Value, v => v.Item != null && v.Item.InventoryId == "card-liche");
            // The page's configurators are private and are read by reflection; squad-1's
            // configurator is found through its ConfigurableSquad.
            var configurators = GetField<System.Collections.Generic.List<SquadConfigurator>>(page, "squadConfigurators");
            Squad first = SquadState.Instance.Squads["squad-1"];
            // Its squad shows the goblin's troops as present, none in production.
            SquadView firstView = configurators.First(c => c.ConfigurableSquad.Value == first).GetComponent<SquadView>();
            // Squad-1 shows 100 troops present and none in production.
            Assert.True(StandInClient.Until(() => firstView.CurrentTroops.Value == 100 && firstView.TroopsInProduction.Value == 0));
            string commander = first.SquadCards[SquadGridTypes.Commander];
            // Putting the squad's own commander back into its commander slot must be refused.
            Assert.False(configurators.First(c => c.ConfigurableSquad.Value == first).UpdateSquadSlot(SquadGridTypes.Commander, CardInventoryState.Instance.GetCommanders()[commander]));

            // Takes a commander that no squad holds; First throws if every commander is in a
            // squad.
            string other = CardInventoryState.Instance.GetCommanders().Keys.First(id => SquadState.Instance.GetSquadContainingCard(id) == null);
            // A leader's skill takes the leader's level from the server, not its definition's.
            Assert.Equal(2, CardInventoryState.Instance.GetCommanders()["card-podromus"].Skills[0].Entity.Level);
            // Squad-2 gets the free commander now, but the save is only checked once the page is
            // left.
            configurators.First(c => c.ConfigurableSquad.Value.SquadId == "squad-2").UpdateSquadSlot(SquadGridTypes.Commander, CardInventoryState.Instance.GetCommanders()[other]);
            // The squad's monster, its slot's card released on the inventory, leaves the squad once
            // the loss of its extra troops is confirmed.
            string monster = first.SquadCards[SquadGridTypes.FrontTop];
            // The FrontTop slot's card view must be the squad's monster before it is dragged out.
            CardView slotCard = Slot(configurators.First(c => c.ConfigurableSquad.Value == first), SquadGridTypes.FrontTop).GetComponentInChildren<CardView>();
            Assert.Equal(monster, slotCard.Item.InventoryId);
            InputDropHandler inventoryDrop = GetField<InputDropHandler>(page, "inventoryDropHandler");
            // The inventory's drop handler must be among the places the slot card can be dragged
            // to; then the card is dropped on it.
            Assert.Contains(inventoryDrop, slotCard.GetComponent<CardDragHandler>().DragArea.GetComponentsInChildren<InputDropHandler>());
            inventoryDrop.Drop(slotCard.gameObject, slotCard.transform.position);
            Confirm();
            // After confirming the troop loss, a request must save squad-1 with cards but without
            // the monster; Status Idle and no modified configurator show the save finished.
            Assert.True(StandInClient.Until(() => servers.Received.OfType<Lorsalio.Server.ConfigureSquads>().Any(c => c.squads.Any(q => q.squadId == "squad-1" && q.cards.Count > 0 && q.cards.All(card => card.inventoryId != monster)))));
            Assert.True(StandInClient.Until(() => SquadState.Instance.Status == GameServer4X.Status.Idle && configurators.All(c => !c.IsSquadModified())));
            // The inventory lists it again; its card released on another slot the squad's commander
            // opens takes that slot.
            InventoryPage inventory = Object.FindObjectOfType<InventoryPage>();
            CardView inventoryCard = null;
            // The lambda keeps the monster's inventory card once it is listed again.
            Assert.True(StandInClient.Until(() => (inventoryCard = inventory.currentVisibleCards.Value.FirstOrDefault(v => v.Item != null && v.Item.InventoryId == monster)) != null));
            SquadConfigurator squad = configurators.First(c => c.ConfigurableSquad.Value.SquadId == "squad-1");
            Assert.Null(Slot(squad, SquadGridTypes.FrontTop).GetComponentInChildren<CardView>());
            // FrontTop is empty now, and FrontMiddle must accept the card before it is dropped
            // there.
            Assert.Contains(Slot(squad, SquadGridTypes.FrontMiddle), inventoryCard.GetComponent<CardDragHandler>().DragArea.GetComponentsInChildren<InputDropHandler>());
            Slot(squad, SquadGridTypes.FrontMiddle).Drop(inventoryCard.gameObject, inventoryCard.transform.position);
            Assert.True(StandInClient.Until(() => Slot(squad, SquadGridTypes.FrontMiddle).GetComponentInChildren<CardView>() != null && Slot(squad, SquadGridTypes.FrontMiddle).GetComponentInChildren<CardView>().Item.InventoryId == monster));
            // Leaving the page saves its squads.
            MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_city_map));
            Assert.True(StandInClient.Until(() => servers.Received.OfType<Lorsalio.Server.ConfigureSquads>().Any(c => c.squads.Any(q => q.squadId == "squad-2" && q.cards.Any(card => card.inventoryId == other)))));
            Assert.True(StandInClient.Until(() => servers.Received.OfType<Lorsalio.Server.ConfigureSquads>().Any(c => c.squads.Any(q => q.squadId == "squad-1" && q.cards.Any(card => card.inventoryId == monster && card.squadGridType == (int)SquadGridTypes.FrontMiddle)))));
            Assert.True(StandInClient.Until(() => SquadState.Instance.Status == GameServer4X.Status.Idle));
            Assert.Equal(other, SquadState.Instance.Squads["squad-2"].SquadCards[SquadGridTypes.Commander]);
            Assert.Equal(monster, SquadState.Instance.Squads["squad-1"].SquadCards[SquadGridTypes.FrontMiddle]);
            // No request may ever have saved squad-1 with no cards while the monster moved between
            // slots.
            Assert.DoesNotContain(servers.Received.OfType<Lorsalio.Server.ConfigureSquads>(), c => c.squads.Any(q => q.squadId == "squad-1" && q.cards.Count == 0));
        }

        /// <summary>
        /// The squad page, once its squads and cards are shown.
        /// </summary>
        static SquadConstructionPage OpenSquadPage(GuiPageParameters parameters = null)
        {
            // Parameters default to null, opening the page on its default squad. The page is
            // returned only once its setup is complete and the inventory allows refreshing.
            MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_card_inventory_page, parameters));
            SquadConstructionPage page = StandInClient.WaitFor<SquadConstructionPage>();
            Assert.True(StandInClient.Until(() => page.SetUpComplete.Value && InventoryPage.RefreshEnabled));
            return page;
        }

        /// <summary>
        /// The drop target of a place of the squad's grid, on its squad of the page.
        /// </summary>
        static SquadDropHandler Slot(SquadConfigurator squad, SquadGridTypes place)
        {
            // First throws if the squad has no drop handler for that grid place.
            return squad.GetComponentsInChildren<SquadDropHandler>().First(slot => slot.SquadGridType.Value == place);
        }

        static T GetField<T>(object target, string field)
        {
            // Looks up the field on the runtime type only, so private fields declared on a base
            // class are not found and GetValue then throws. The cast throws if T does not match.
            return (T)target.GetType().GetField(field, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(target);
        }

        static void Confirm()
        {
            // Accepts the pending confirmation, then closes the confirmation page explicitly so
            // that it does not stay open over later dialogs.
            StandInClient.WaitFor<ConfirmationDialog>().OnOK();
            DialogSystem.Instance.CloseCurrentPage(GuiPageIdentifier.s_dialog_confirmation);
        }
    }
}
