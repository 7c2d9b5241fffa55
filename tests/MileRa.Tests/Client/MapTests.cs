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
    public class MapTests
    {
        /// <summary>
        /// What a page's scene holds beyond the scene builder's blank objects, given to the page's
        /// component as its scene loads (or at once when it is loaded).
        /// </summary>
        static void WhenLoaded<T>(GuiPageIdentifier page, System.Action<T> fill) where T : Component
        {
            System.Func<UnityEngine.SceneManagement.Scene, bool> filled = scene =>
            {
                T content = scene.IsValid() ? scene.GetRootGameObjects().Select(root => root.GetComponentInChildren<T>(true)).FirstOrDefault(c => c != null) : null;
                if (content != null)
                    fill(content);
                return content != null;
            };
            System.Action<UnityEngine.SceneManagement.Scene, UnityEngine.SceneManagement.LoadSceneMode> loading = null;
            loading = (scene, mode) =>
            {
                if (scene.name == page.ToString() && filled(scene))
                    UnityEngine.SceneManagement.SceneManager.sceneLoading -= loading;
            };
            if (!filled(UnityEngine.SceneManagement.SceneManager.GetSceneByName(page.ToString())))
                UnityEngine.SceneManagement.SceneManager.sceneLoading += loading;
        }

        static void SetField(object target, string field, object value)
        {
            target.GetType().GetField(field, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.FlattenHierarchy).SetValue(target, value);
        }

        static MapOverviewCache.OwnershipChunk.OwnershipKind Ownership(System.Collections.Generic.IEnumerable<MapOverviewCache.OwnershipChunk> chunks, int x, int y)
        {
            MapOverviewCache.OwnershipChunk chunk = chunks.First(c => c.GetRegion().xMin <= x && x < c.GetRegion().xMax && c.GetRegion().yMin <= y && y < c.GetRegion().yMax);
            var kinds = (MapOverviewCache.OwnershipChunk.OwnershipKind[][])typeof(MapOverviewCache.OwnershipChunk).GetField("data", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(chunk);
            return kinds[x - chunk.GetRegion().xMin][y - chunk.GetRegion().yMin];
        }

        static MapView OpenMap()
        {
            StandInClient.SignedIn();
            // The map's tile overlay shows the tile it is opened with.
            WhenLoaded<TileInfoDialog>(GuiPageIdentifier.s_overlay_map_tile_info, info => SetField(info, "refreshTileOnEnable", true));
            MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_main_map));
            return StandInClient.WaitFor<MapView>();
        }

        [Fact]
        public void TheMapShowsTheTilesAroundTheCityATapOpensTheTilesDetailsAndTheOverviewShowsOwnershipAndObjectives()
        {
            MapView map = OpenMap();
            Assert.True(StandInClient.Until(() => MapData.MainTileContainer.GetTile(14, 12) != null && MapData.MainTileContainer.GetTile(14, 12).BuildingType == Entities.FrontierBase));
            Assert.True(StandInClient.Until(() => !GlobalSpinner.Instance.SpinnerGroup.activeSelf));
            Assert.Equal(Terrains.Forest, MapData.MainTileContainer.GetTile(14, 12).Terrain);
            Assert.Equal(PlayerState.me.PlayerId, MapData.MainTileContainer.GetTile(11, 12).PlayerId);

            map.SelectTile(6, 9);
            TileInfoDialog info = StandInClient.WaitFor<TileInfoDialog>();
            Assert.True(OverlaySystem.Instance.IsOpen(GuiPageIdentifier.s_overlay_map_tile_info));
            Assert.Equal(Entities.Horde, info.Base.Value.Type);
            Assert.True(StandInClient.Until(() => MapData.MainTileContainer.GetTile(6, 9).IncomingAttackingSquadsCount == 1));

            var more = new GameObject("more", typeof(UnityEngine.UI.Button));
            more.AddComponent<DeploymentsMoreButtonHandler>();
            more.GetComponent<UnityEngine.UI.Button>().onClick.Invoke();
            MapOverviewDialog overview = StandInClient.WaitFor<MapOverviewDialog>();
            System.Collections.Generic.ICollection<MapOverviewCache.OwnershipChunk> chunks = null;
            Assert.False(MapOverviewCache.GetOwnershipForRegion(overview.CurrentRegion.Value, shown => chunks = shown));
            Assert.True(StandInClient.Until(() => chunks != null && chunks.Count > 0));
            Vector2 city = BaseState.Instance.City.Location;
            Assert.Equal(MapOverviewCache.OwnershipChunk.OwnershipKind.Self, Ownership(chunks, (int)city.x, (int)city.y));
            Assert.Equal(MapOverviewCache.OwnershipChunk.OwnershipKind.Enemy, Ownership(chunks, 16, 15));
            Assert.Equal(MapOverviewCache.OwnershipChunk.OwnershipKind.Free, Ownership(chunks, 20, 20));

            overview.SetSubPage(MapOverviewDialog.MapOverviewSubPage.Objectives);
            Assert.True(StandInClient.Until(() => !overview.RequestingContent.Value));
            Assert.Equal(new[] { "nest-1", "nest-2", "raider-city", "raider-outpost" }, overview.DetailContents.Value.Select(e => e.TileData.TileBase.baseId).OrderBy(id => id));
        }
    }
}
