/*
 * Shows map overview entries as list rows and keeps each row's displayed values current. The list
 * view filters out destination entries and picks a prefab per entry type. Each row's Refresh sets
 * its bindables from the entry, with a switch on the entry type, and then calls RefreshLiveData.
 * RefreshLiveData fills timers, descriptions and health bars, and decides whether a one-second
 * coroutine should keep calling it again. The tile subclass adds tile statistics on top of the
 * base Refresh and replaces the live refresh with a despawn timer. View, MoveTo and SelectItem
 * pass the entry's data or location on to dialogs and the map.
 */
using Lorsalio;
using Lorsalio.Localisation;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using System;
using System.Collections;
using UnityEngine;
using Lorsalio.Utils;

namespace MileRa
{
    /// <summary>
    /// List of map overview rows, deciding which entries appear and which prefab builds each row.
    /// </summary>
    public class MapOverviewDetailListView : DynamicListView<MapOverviewDetailView, MapOverviewDetailEntry>
    {
        /// <summary>
        /// Destination entries exist only as map markers and are never listed.
        /// </summary>
        public override bool IncludeItem(MapOverviewDetailEntry item)
        {
            if(item.Type == MapOverviewDetailEntry.EntryType.UnitDestination || item.Type == MapOverviewDetailEntry.EntryType.ArkDestination)
            {
                return false;
            } else
            {
                // Every type other than the two destination types is left to the base list view's
                // filter.
                return base.IncludeItem(item);
            }
        }

        /// <summary>
        /// Any non-null entry is resolved here and never reaches the base implementation.
        /// </summary>
        protected override UnityEngine.Object GetPrefabForItem(MapOverviewDetailEntry item)
        {
            if (item != null)
            {
                // Tile entries use the first specialised prefab when one is present, otherwise the
                // default view.
                if (item.Type == MapOverviewDetailEntry.EntryType.Tile && specialisedViewPrefabs.Length > 0)
                {
                    return specialisedViewPrefabs[0].gameObject;
                }

                return ViewPrefab.gameObject;
            }
            else
            {
                // A null entry falls through to the base implementation, which picks its prefab.
                return base.GetPrefabForItem(item);
            }
        }
    }

    /// <summary>
    /// One row of the map overview list, bound to a MapOverviewDetailEntry held in Item.
    /// </summary>
    public class MapOverviewDetailView : ItemView<MapOverviewDetailEntry>
    {
        /// <summary>
        /// These bindables are what the row's UI binds to. Refresh and RefreshLiveData write them
        /// from the current Item.
        /// </summary>
        public readonly Bindable<MapOverviewDetailEntry.EntryType> Type = new Bindable<MapOverviewDetailEntry.EntryType>();
        public readonly Bindable<int> Index = new Bindable<int>();
        public readonly Bindable<string> Name = new Bindable<string>();
        public readonly Bindable<string> Status = new Bindable<string>();
        public readonly Bindable<string> Description = new Bindable<string>();
        public readonly Bindable<Vector2> Location = new Bindable<Vector2>();
        public readonly Bindable<bool> CanView = new Bindable<bool>();
        public readonly Bindable<bool> CanMoveTo = new Bindable<bool>();
        public readonly Bindable<bool> CanQuickReturn = new Bindable<bool>();
        public readonly Bindable<Squad> SquadItem = new Bindable<Squad>();

        public readonly Bindable<bool> IsMoveable = new Bindable<bool>();
        public readonly Bindable<bool> IsCity = new Bindable<bool>();
        public readonly Bindable<Color> TintColour = new Bindable<Color>();
        public readonly Bindable<bool> HasDestination = new Bindable<bool>();
        public readonly Bindable<bool> UsesHealthBar = new Bindable<bool>();
        public readonly Bindable<float> HealthBarFill = new Bindable<float>();

        /// <summary>
        /// True when the map's last known location equals this entry's location.
        /// </summary>
        public readonly Bindable<bool> MapCurrentlyOnThis = new Bindable<bool>();

        /// <summary>
        /// The sprite key is computed once from a fixed asset name and reused by every bookmark
        /// row.
        /// </summary>
        static readonly int bookmarkSpriteCrc = CRCUtils.GenerateInt("bookmark_map");
        /// <summary>
        /// Order matters here: shared defaults first, then the per-type switch, then the action
        /// flags, and last RefreshLiveData, which can overwrite Status and Description and starts
        /// or stops the timer.
        /// </summary>
        public override void Refresh()
        {
            if (Item != null)
            {
                #region [Default View Values]
                // Type is stored before anything else because the colour lookup and the switch
                // both read Type.Value, not Item.Type.
                Type.Value = Item.Type;
                Location.Value = Item.LiveLocation;
                Name.Value = Item.Name;

                // Shown one-based.
                Index.Value = Item.Index + 1;

                // Reset here because views are reused for different items, and the switch below
                // only sets what applies to each type.
                Status.Value = string.Empty;
                Description.Value = string.Empty;
                HasDestination.Value = false;
                IsCity.Value = false;
                CanQuickReturn.Value = false;

                // The tint only changes when a colour is defined for the type. Otherwise the row
                // keeps whatever tint it already had.
                var detailColour = MapOverviewDialog.GetDetailColour(Type.Value);
                if (detailColour != null)
                {
                    TintColour.Value = detailColour.Value;
                }
                #endregion

                switch (Type.Value)
                {
                    case MapOverviewDetailEntry.EntryType.Ark:
                    case MapOverviewDetailEntry.EntryType.Base:
                        if (Item.BaseData != null)
                        {
                            // A base's own name replaces the entry name.
                            Name.Value = Item.BaseData.GetName();
                            // A base still under construction uses the definition of what is being
                            // built rather than its own type.
                            EntityDefinition def = GameDefinitions.Entities[
                                Item.BaseData.scaffoldingType != Entities.None ? Item.BaseData.scaffoldingType : Item.BaseData.Type];
                            Images[ImageTypes.Icon].Value = BundleRegistry.LoadAsset<Sprite>(def.Images[ImageTypes.Main]);
                            // The destination flag follows whether the base is currently moving.
                            HasDestination.Value = Item.BaseData.IsMoving();

                            IsCity.Value = Item.BaseData.IsCity;
                            if (IsCity.Value)
                            {
                                // City bases are tinted with the City colour in place of the
                                // colour for their own type.
                                var colour = MapOverviewDialog.GetDetailColour(MapOverviewDetailEntry.EntryType.City);
                                if (colour != null)
                                {
                                    TintColour.Value = colour.Value;
                                }
                            }
                        }
                        break;
                    case MapOverviewDetailEntry.EntryType.Unit:
                        // Unit entries are assumed to carry SquadData. The constructor taking a
                        // Squad always sets it.
                        Name.Value = Item.SquadData.SquadOrCommanderName;
                        // The commander's thumbnail image becomes the row icon.
                        CommanderDefinition commanderDefinition = GameDefinitions.Commanders[Item.SquadData.squadCommander];
                        Images[ImageTypes.Icon].Value = BundleRegistry.LoadAsset<Sprite>(commanderDefinition.images[ImageTypes.Thumb]);
                        HasDestination.Value = Item.SquadData.IsMoving;
                        // The quick-return action is offered only while the squad is in the
                        // Returning state.
                        CanQuickReturn.Value = Item.SquadData.State == SquadStates.Returning;
                        SquadItem.Value = Item.SquadData;
                        break;
                    case MapOverviewDetailEntry.EntryType.Bookmark:
                        Images[ImageTypes.Icon].Value = BundleRegistry.LoadAsset<Sprite>(bookmarkSpriteCrc);
                        break;
                    case MapOverviewDetailEntry.EntryType.Objective:
                        // The name comes from the first available source: detailed base data, then
                        // the localised name label of the base type, then a fixed placeholder.
                        Base baseData = Item.TileData.GetDetailedBaseData();
                        if (baseData != null)
                        {
                            Name.Value = baseData.GetName();
                        }
                        else if (Item.TileData.TileBase != null)
                        {
                            Name.Value = StringTable.GetString(GameDefinitions.Entities[(Entities)Item.TileData.TileBase.baseType].Labels[LabelTypes.Name]);
                        }
                        else
                        {
                            Name.Value = "???";
                        }

                        Status.Value = string.Empty;
                        if(Item.TileData.TileBase != null)
                        {
                            // The HP status is shown only for this base type, and only when it has
                            // a nonzero subtype.
                            if(Item.TileData.TileBase.baseType == -1012311201)
                            {
                                if (Item.TileData.TileBase.baseSubType != 0)
                                {
                                    // A Base is built from the tile's base and location only to
                                    // read its hit points into the formatted HP status.
                                    Base cb = new Base(Item.TileData.TileBase, Item.TileData.Location);
                                    string hpFormat = StringTable.GetString(Strings.MENU_FIELD_HP_PARAM);
                                    Status.Value = string.Format(hpFormat, cb.Hitpoints);
                                }
                            }
                        }

                        // Objectives also take their icon from the tile data, the same way as
                        // plain Tile entries.
                        RefreshItemTileData();
                        break;
                    case MapOverviewDetailEntry.EntryType.Tile:
                        RefreshItemTileData();
                        break;
                    default:
                        // Types without a case here, such as City, get the default sprite.
                        Images[ImageTypes.Icon].Value = BundleRegistry.LoadAsset<Sprite>(CRCUtils.DefaultSprite);
                        break;
                }

                IsMoveable.Value = Item.IsMoveable;
                // The null check is applied after the comparison, so a null last location never
                // counts as a match.
                MapCurrentlyOnThis.Value = MonoSingleton<MapView>.Instance.LastKnownLocation == Location.Value && MonoSingleton<MapView>.Instance.LastKnownLocation != null;
                // CanView is true only for units and arks, the two types View handles.
                CanView.Value = CanViewItem();
                CanMoveTo.Value = true;

                // Run last so that live values take precedence and the one-second timer matches
                // the state just shown.
                RefreshLiveData();
            }
        }

        /// <summary>
        /// Used by both Objective and Tile entries.
        /// </summary>
        private void RefreshItemTileData()
        {
            Images[ImageTypes.Icon].Value = Item.TileData.GetSimpleIcon();
        }

        /// <summary>
        /// Called from Refresh and then once a second while a timer or health value is changing. It
        /// stops that timer when nothing live is left to show.
        /// </summary>
        protected virtual void RefreshLiveData()
        {
            // With no item bound, nothing is changed and the timer is left as it is.
            if (Item == null) return;

            bool requiresConstantRefreshData = false;
            // LiveLocation is read again on each call, so the bound location updates on every
            // timed tick.
            Location.Value = Item.LiveLocation;

            // Reset on each call. Only PopulateHealthBar turns it back on.
            UsesHealthBar.Value = false;
            switch (Item.Type)
            {
                case MapOverviewDetailEntry.EntryType.Ark:
                case MapOverviewDetailEntry.EntryType.Base:
                    // Without base data the flag stays false, so the timer is stopped at the end.
                    if (Item.BaseData == null) break;
                    if (Item.BaseData.Task != null)
                    {
                        // Shows the time remaining on the base's task: the task's end time minus
                        // the current server time.
                        Status.Value = TimeFormatting.LocaliseDuration(Item.BaseData.Task.endTime.FromUnixTime() - ServerTime.CurrentTime, true, " ", ":", false, false);
                    }

                    // Arks describe their ark state. Other bases show, in order of precedence,
                    // construction, demolition, or a health bar.
                    if (Item.BaseData.IsArk)
                    {
                        Description.Value = Item.BaseData.ArkState.LocaliseArkState(
                             Item.Location,
                              Item.BaseData.Task).ToString();
                    }
                    else
                    {
                        Tile baseTile = MapData.MainTileContainer.GetTile(Item.BaseData.Location);

                        // A scaffolding type of either 0 or None means no construction is in
                        // progress.
                        if (Item.BaseData.scaffoldingType != 0 && Item.BaseData.scaffoldingType != Entities.None)
                        {
                            Description.Value = StringTable.GetString(Strings.BASE_UNDER_CONSTRUCTION);
                        }
                        else if (baseTile != null && baseTile.IsDemolishingBuilding)
                        {
                            // The values are in milliseconds. A large gap is truncated by the cast
                            // to int.
                            System.TimeSpan time = new System.TimeSpan(0, 0, 0, 0, (int)(baseTile.BuildingTimeEnd - ServerTime.CurrentTimeMS));
                            // The demolition countdown goes to Status and the demolishing label
                            // goes to Description.
                            Status.Value = TimeFormatting.LocaliseDuration(time, true, " ", ":", false, false);
                            Description.Value = StringTable.GetString(Strings.CITY_DEMOLISHING);
                        }
                        else if (baseTile != null)
                        {
                            PopulateHealthBar(baseTile, Item.BaseData.Type);
                        }
                    }

                    // Arks and bases keep refreshing even when idle, so task timers keep counting
                    // down.
                    requiresConstantRefreshData = true;
                    break;
                case MapOverviewDetailEntry.EntryType.Unit:
                    // If we are deploying/returning - show some data
                    if (Item.SquadData.State == SquadStates.Deploying || Item.SquadData.State == SquadStates.Returning)
                    {
                        Status.Value = TimeFormatting.LocaliseDuration(Item.SquadData.TimeLeftToDestination, true, " ", ":", false, false);

                        Description.Value = Item.SquadData.State.LocaliseSquadState(
                          Item.Location,
                          Item.SquadData.CurrentTask).ToString();
                        requiresConstantRefreshData = true;
                    }
                    else if (Item.SquadData.State == SquadStates.Reinforcing)
                    {
                        Description.Value = Item.SquadData.State.LocaliseSquadState(
                             Item.Location,
                             Item.SquadData.CurrentTask).ToString();
                    }

                    break;
            }

            // If this is a squad deploying/returning, refresh every tick to keep it updated
            // If it is an ark, also refresh so the time remaining shows up
            DoTimedRefreshStatus(requiresConstantRefreshData);
        }

        /// <summary>
        /// Sets Description to the HP amount string, with current and maximum HP as its parameters,
        /// turns the bar on and sets the fill to their ratio.
        /// </summary>
        protected void PopulateHealthBar(Tile tile, Entities baseType)
        {
            int hp = tile.FieldHP;
            // Maximum HP is the global initial field HP plus the entity's boost. For example, 100
            // + 50 gives a fill of hp/150.
            int maxHP = GameDefinitions.GlobalSettingAsInt(GlobalSettings.InitialFieldHP) + GameDefinitions.Entities[baseType].FieldHPBoost;

            OptionallyLocalisedString balanceString = new OptionallyLocalisedString(Strings.HP_BAR_AMOUNT_FORMAT);
            balanceString.AddParameter(hp.ToString());
            balanceString.AddParameter(maxHP.ToString());

            Description.Value = balanceString.ToString();
            UsesHealthBar.Value = true;
            HealthBarFill.Value = hp / (float)maxHP;
        }

        /// <summary>
        /// Starts or stops the one-second refresh only when the requested state differs from the
        /// current one, so repeated calls never stack coroutines.
        /// </summary>
        protected void DoTimedRefreshStatus(bool start)
        {
            // For example, start true with no coroutine running starts one, and start true while
            // one is running does nothing. Start false with none running also does nothing.
            if (start != (timedRefreshCoroutine != null))
            {
                if (start)
                {
                    timedRefreshCoroutine = StartCoroutine(TimedRefreshStatus());
                }
                else
                {
                    // The field is cleared so that null keeps meaning "not running" for the next
                    // call.
                    StopCoroutine(timedRefreshCoroutine);
                    timedRefreshCoroutine = null;
                }
            }
        }

        /// <summary>
        /// Holds the running refresh coroutine, or null when none is running.
        /// </summary>
        private Coroutine timedRefreshCoroutine;
        private IEnumerator TimedRefreshStatus()
        {
            // A single wait object is reused across every tick.
            WaitForSeconds interval = new WaitForSeconds(1f);

            // The wait comes first, so the first timed refresh happens one second after Refresh
            // has already filled the live values. The loop only ends when it is stopped here or
            // when Unity stops the component's coroutines.
            while (true)
            {
                yield return interval;
                RefreshLiveData();
            }
        }

        /// <summary>
        /// Opens the squad overview for units and ark info for arks. Other types do nothing,
        /// matching CanView.
        /// </summary>
        public void View()
        {
            switch (Type.Value)
            {
                case MapOverviewDetailEntry.EntryType.Unit:
                    DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_squad_overview, new SquadOverviewDialogParameters(Item.SquadData)));
                    break;
                case MapOverviewDetailEntry.EntryType.Ark:
                    ArkInfoDialog.ArkInfoPageParams arkParams = new ArkInfoDialog.ArkInfoPageParams(Item.BaseData);
                    DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_ark_info, arkParams));
                    break;
            }
        }

        public void MoveTo()
        {
            // The map is moved to the entry's live location, not its stored one.
            MapOverviewDialog.MoveMapToLocation(Item.LiveLocation, false);
        }

        private bool CanViewItem()
        {
            return Type.Value == MapOverviewDetailEntry.EntryType.Unit || Type.Value == MapOverviewDetailEntry.EntryType.Ark;
        }

        public void SelectItem()
        {
            // Selection on the map uses the entry's live location.
            MapOverviewDialog.SelectLocation(Item.LiveLocation);
        }
    }

    /// <summary>
    /// Row for tile entries, adding distance, HP, degradation, land level, capture time and loot to
    /// the base row.
    /// </summary>
    public class MapOverviewDetailViewTile : MapOverviewDetailView
    {
        public readonly Bindable<int> DistanceFromCity = new Bindable<int>();
        public readonly Bindable<int> LandLevel = new Bindable<int>();
        public readonly Bindable<int> FieldHP = new Bindable<int>();
        public readonly Bindable<int> MaxFieldHP = new Bindable<int>();
        public readonly Bindable<int> DegradationLevel = new Bindable<int>();
        public readonly Bindable<bool> HasLoot = new Bindable<bool>();
        public readonly Bindable<System.Collections.Generic.List<ResourceAmount>> Loot = new Bindable<System.Collections.Generic.List<ResourceAmount>>();
        public readonly Bindable<DateTime> CaptureDate = new Bindable<DateTime>();


        public override void Refresh()
        {
            // The base Refresh runs first. Through virtual dispatch it calls this class's
            // RefreshLiveData, not the base one.
            base.Refresh();
            if (Item != null)
            {
                // The distance is the straight-line distance from the player's city, truncated to
                // whole tiles.
                Vector2 cityLoc = PlayerState.me.CityLocation;
                Tile tile = Item.TileData;
                if (tile != null)
                {
                    // For example, with the city at (10,10) and the tile at (13,14), the
                    // difference is (-3,-4), so the distance is 5.
                    DistanceFromCity.Value = (int)(cityLoc - tile.Location).magnitude;

                    FieldHP.Value = tile.FieldHP;

                    DegradationLevel.Value = tile.DegradationLevel;
                    LandLevel.Value = tile.LandLevel;

                    // Maximum HP is the global initial value, plus the base's boost when a base is
                    // present.
                    int maxFieldHp = GameDefinitions.GlobalSettingAsInt(GlobalSettings.InitialFieldHP);
                    if (tile.TileBase != null)
                    {
                        maxFieldHp += tile.TileBase.fieldHPBoost;
                    }
                    MaxFieldHP.Value = maxFieldHp;

                    // A negative field HP is treated as unknown and shows a full bar.
                    if (FieldHP.Value > -1)
                    {
                        // For example, 75 field HP against a maximum of 150 gives a fill of 0.5.
                        HealthBarFill.Value = FieldHP.Value / (float)maxFieldHp;
                    }
                    else
                    {
                        HealthBarFill.Value = 1f;
                    }

                    // A tile that has never been captured shows when its capture ends instead.
                    if (tile.CaptureDate != 0)
                    {
                        CaptureDate.Value = tile.CaptureDate.FromUnixTime();
                    }
                    else
                    {
                        CaptureDate.Value = tile.CaptureTimeEnd.FromUnixTime();
                    }

                    // The loot list depends only on the tile's terrain type. An empty list means
                    // no loot.
                    Loot.Value = TileView.GetLootForTerrainType(tile.Terrain);
                    HasLoot.Value = Loot.Value.Count > 0;
                }
            }
        }

        /// <summary>
        /// Replaces the base live refresh completely. Tiles without a base show nothing live, and
        /// the refresh is never stopped here once it has started.
        /// </summary>
        protected override void RefreshLiveData()
        {
            if (Item.TileData != null && Item.TileData.TileBase != null)
            {
                // Status becomes the time left until the tile's base despawns.
                Status.Value = TimeFormatting.LocaliseDuration(Item.TileData.TileBase.despawnTime.FromUnixTime() - ServerTime.CurrentTime,
                     true, " ", ":", false, false);
                // The health bar uses the tile's own HP, with the base type taken from the tile's
                // base.
                PopulateHealthBar(Item.TileData, (Entities)Item.TileData.TileBase.baseType);

                // This is requested on every call. DoTimedRefreshStatus ignores it while the timer
                // is already running.
                DoTimedRefreshStatus(true);
            }
        }
    }
}
