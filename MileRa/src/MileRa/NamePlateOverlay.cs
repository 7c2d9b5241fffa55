/*
 * Drives a tile's name plate. SetUp reads the tile's owner, its base and the base's holder into
 * bindables and text, then decides which of two canvases the tile wants: land owner names,
 * objective names, or both. Those wanted flags are then filtered by two other inputs. Selecting
 * the tile on the map hides both canvases until it is deselected, and an optional fader hides
 * canvases when the zoom is too high. Tile and base change events rerun SetUp with fresh tile
 * data, so everything derived from the tile is rebuilt in one place.
 */
using Lorsalio.Server;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using UnityEngine;
using UnityEngine.UI;
using Image = UnityEngine.UI.Image;

namespace MileRa
{
    public class NamePlateOverlay : TileOverlay
    {
        /// <summary>
        /// The tile last passed to SetUp. It is null until then, and the event handlers use that to
        /// skip work.
        /// </summary>
        protected Tile tile;
        protected Player tileOwnerPlayer;
        protected Player objectiveOwnerPlayer;
        /// <summary>
        /// The base found in BaseState for the tile's base, or one built on the spot from the tile
        /// when BaseState has none. It is null for tiles without a base.
        /// </summary>
        protected Base tileBase;

        [SerializeField]
        protected Canvas landOwnerNames;
        /// <summary>
        /// The visibility SetUp decided the land owner canvas should have, before zoom fading and
        /// selection are applied. The visibility setters and SetNameVisibility only turn the canvas
        /// on when this is true.
        /// </summary>
        private bool previousLandOwnerNamesVisibility;
        [SerializeField]
        protected Canvas objectiveNames;
        private bool previousObjectiveNamesVisibility;
        [SerializeField]
        protected Text objectiveHolderName;
        [SerializeField]
        protected GameObject objectiveLevel;
        [SerializeField]
        protected Image raceRestrictionIcon;
        [SerializeField]
        protected RaceView raceView;

        [SerializeField]
        protected bool objectiveTakesPriority = true;

        [SerializeField]
        private NameplateOverlayFader fader;

        /// <summary>
        /// True while this tile is highlighted on the map. While it is set, SetUp does not apply
        /// visibility and the fader's setters keep both canvases hidden.
        /// </summary>
        private bool selected = false;

        public readonly Bindable<bool> showTileOwnerPlayer = new Bindable<bool>();
        public readonly Bindable<string> tileOwnerPlayerName = new Bindable<string>();
        public readonly Bindable<bool> showTileOwnerAlliance = new Bindable<bool>();
        public readonly Bindable<string> tileOwnerAllianceName = new Bindable<string>();
        public readonly Bindable<bool> showTileOwnerConqueror = new Bindable<bool>();
        public readonly Bindable<string> tileOwnerConquerorName = new Bindable<string>();
        public readonly Bindable<bool> showObjectiveOwnerPlayer = new Bindable<bool>();
        public readonly Bindable<string> tileBaseName = new Bindable<string>();
        public readonly Bindable<int> tileBaseLevel = new Bindable<int>();
        public readonly Bindable<Entities> tileBaseType = new Bindable<Entities>();
        public readonly Bindable<bool> ObjectiveTakesPriority = new Bindable<bool>();

        public bool LandNamesVisible { get { return landOwnerNames.enabled; } }
        public bool ObjectiveNamesVisible { get { return objectiveNames.enabled; } }

        protected void Awake()
        {
            type = TileOverlayType.NamePlate;
            // Copies the serialized flag into the bindable once, so bindings do not see later
            // changes to the field.
            ObjectiveTakesPriority.Value = objectiveTakesPriority;
        }

        public virtual void OnEnable()
        {
            // Every subscription here has a matching removal in OnDisable, so a disabled overlay
            // receives no selection, tile or base events.
            MapView._onTileSelected += TileSelected;
            MapView._onTileDeselected += TileDeselected;
            MapData.onTilesChanged += OnTileChanged;
            MapData.onTilesChangedDetailed += OnTileChanged;
			BaseState._onUpdateBaseStates += OnBaseUpdated;
        }

        public virtual void OnDisable()
        {
            MapView._onTileSelected -= TileSelected;
            MapView._onTileDeselected -= TileDeselected;
            MapData.onTilesChanged -= OnTileChanged;
            MapData.onTilesChangedDetailed -= OnTileChanged;
			BaseState._onUpdateBaseStates -= OnBaseUpdated;
            // If this tile was selected when the overlay was disabled, this restores the wanted
            // visibility and clears the selected flag. With no tile set it does nothing.
            TileDeselected(tile);
        }

        public virtual void SetUp(Tile tileData)
        {
            tile = tileData;
            // A null result means the tile has no owner PlayerState knows, and every land owner
            // value is cleared below.
            tileOwnerPlayer = PlayerState.GetPlayer(tileData.PlayerId);

            if (tileOwnerPlayer != null)
            {
                showTileOwnerPlayer.Value = true;
                showTileOwnerAlliance.Value = tileOwnerPlayer.Alliance != null;
                showTileOwnerConqueror.Value = tileOwnerPlayer.Subjugator != null;

                tileOwnerPlayerName.Value = tileOwnerPlayer.Name;
                // Alliance and subjugator names are read only when the matching show flag above is
                // set. A player with no alliance or subjugator therefore yields an empty string
                // instead of a null access.
                tileOwnerAllianceName.Value = showTileOwnerAlliance.Value ? tileOwnerPlayer.Alliance.AllianceDefinition.allianceName : string.Empty;
                tileOwnerConquerorName.Value = showTileOwnerConqueror.Value ? tileOwnerPlayer.Subjugator.Name : string.Empty;
            }
            else
            {
                showTileOwnerPlayer.Value = false;
                showTileOwnerAlliance.Value = false;
                showTileOwnerConqueror.Value = false;

                tileOwnerPlayerName.Value = string.Empty;
                tileOwnerAllianceName.Value = string.Empty;
                tileOwnerConquerorName.Value = string.Empty;
            }

            if (tileData.TileBase != null)
            {
                tileBase = BaseState.Instance.GetBase(tileData.TileBase.baseId); // Note - we're mixing tile overlay with base state, which are technically different pieces of data, so we need to get the base that matches the tile base
                if (tileBase == null)
                {
                    tileBase = new Base(tileData.TileBase, new Vector2(tileData.X, tileData.Y)); // just-in-time base creation
                }

                tileBaseName.Value = tileBase.GetName();
                tileBaseLevel.Value = tileBase.UpgradeLevel;
                tileBaseType.Value = tileBase.Type;
            }
            else
            {
                tileBase = null;

                tileBaseName.Value = string.Empty;
                // With no base, the level falls back to 1 and the type to None, so bindings never
                // keep values from a previous tile.
                tileBaseLevel.Value = 1;
                tileBaseType.Value = Entities.None;
            }

            // Set the Objective Holder, if any
            if (tileBase != null && !string.IsNullOrEmpty(tileBase.PlayerId))
            {
                // The base's holder can differ from the tile's owner. If the holder id is set but
                // PlayerState does not find that player, the holder text is cleared.
                objectiveOwnerPlayer = PlayerState.GetPlayer(tileBase.PlayerId);
                showObjectiveOwnerPlayer.Value = objectiveOwnerPlayer != null;
                objectiveHolderName.text = showObjectiveOwnerPlayer.Value ? objectiveOwnerPlayer.Name : string.Empty;
            }
            else
            {
                objectiveOwnerPlayer = null;
                showObjectiveOwnerPlayer.Value = false;
                // Without a base holder, the holder text falls back to the land owner's name,
                // which is empty for an unowned tile.
                objectiveHolderName.text = tileOwnerPlayerName.Value;
            }

            bool showObjective = Base.ShowObjectiveNamePlates(tileData.BuildingType);
            // Land names also show on objective tiles when objective priority is off. For example,
            // with objectiveTakesPriority false and ShowObjectiveNamePlates true, showLand is true
            // while the objective flag below becomes false, so the land canvas replaces the
            // objective one.
            bool showLand = Base.ShowLandOwnerNamePlates(tileData.BuildingType) || (!objectiveTakesPriority && showObjective);

            // Land names need an owner as well as a building type that allows them. Objective
            // names need the type check and objective priority. Both canvases can be wanted at
            // once when priority is on and both type checks pass.
            previousLandOwnerNamesVisibility = showLand && showTileOwnerPlayer.Value;
            previousObjectiveNamesVisibility = showObjective && objectiveTakesPriority;

            objectiveLevel.SetActive(Base.ShowObjectiveLevel(tileData.BuildingType));
            SetUpRaceRestriction();
            // While selected, the new wanted flags are stored but not applied. TileDeselected
            // applies them later.
            if (!selected)
            {
                SetNameVisibility();
            }
        }

        public void GoToOwnerPlayerProfile()
        {
            // The objective holder wins over the land owner when both canvases are on. Nothing
            // happens when the visible canvas has no player to show.
            if (objectiveNames.enabled && showObjectiveOwnerPlayer.Value)
            {
                PlayerState.Instance.ShowPlayerProfile(tileBase.PlayerId, false, null);
            }
            else if (landOwnerNames.enabled && showTileOwnerPlayer.Value)
            {
                PlayerState.Instance.ShowPlayerProfile(tile.PlayerId, false);
            }
        }

        public void SetLandNameVisibilityIfPossible(bool enabled)
        {
            // Passing false always hides the land canvas. Passing true shows it only if SetUp
            // wanted it and the tile is not selected.
            landOwnerNames.enabled = (enabled && previousLandOwnerNamesVisibility && !selected);
        }

        public void SetObjectiveNameVisibilityIfPossible(bool enabled)
        {
            objectiveNames.enabled = (enabled && previousObjectiveNamesVisibility && !selected);
        }

        /*
         * This ensures the nameplate is temporarily hidden when the tile is being highlighted
         */
        private void TileSelected(Tile selectedTile)
        {
            // Tiles are compared by Index, so a fresh Tile object for the same map tile still
            // matches.
            if (tile != null && tile.Index == selectedTile.Index)
            {
                // Keeps the wanted state, so deselection restores what the tile wants rather than
                // what zoom fading left visible.
                previousLandOwnerNamesVisibility |= landOwnerNames.enabled;
                previousObjectiveNamesVisibility |= objectiveNames.enabled;
                landOwnerNames.enabled = false;
                objectiveNames.enabled = false;
                selected = true;
            }
        }

        private void TileDeselected(Tile deselectedTile)
        {
            if (tile != null && deselectedTile != null && tile.Index == deselectedTile.Index)
            {
                // Reapplies the wanted flags through the fader. SetNameVisibility does not read
                // the selected flag itself.
                SetNameVisibility();
                selected = false;
            }
        }

        protected void SetNameVisibility()
        {
            if (fader != null)
            {
                // When the fader affects a canvas, that canvas shows only if it is wanted and the
                // fader is visible. For example, a wanted land canvas stays hidden while the zoom
                // is at or past the fader's threshold.
                landOwnerNames.enabled = fader.AffectLandNames ? (previousLandOwnerNamesVisibility && fader.Visible) : previousLandOwnerNamesVisibility;
                objectiveNames.enabled = fader.AffectObjectiveNames ? (previousObjectiveNamesVisibility && fader.Visible) : previousObjectiveNamesVisibility;
            }
            else
            {
                landOwnerNames.enabled = previousLandOwnerNamesVisibility;
                objectiveNames.enabled = previousObjectiveNamesVisibility;
            }
        }

        protected void OnTileChanged(MapData tileData, Lorsalio.Grid.Region region)
        {
            // Nothing to refresh before the first SetUp.
            if (tile == null) return;

            if (region.Contains(tile.X, tile.Y))
            {
				// Reads the tile again from MainTileContainer by its coordinates, so SetUp sees
				// the changed data rather than the stored Tile object.
				Tile newTileData = MapData.MainTileContainer.GetTile(tile.X, tile.Y);
				if (newTileData != null)
                {
                    SetUp(newTileData);
                }
                else
                {
                    HLOutput.LogError($"Attempting to refresh nameplate OnTileChanged, no tile was found at location {new Vector2(tile.X, tile.Y)}");
                }
            }
        }

        protected void OnBaseUpdated(UpdateBaseStates baseStates)
        {
            // Only overlays whose tile has a base react here. tile is always set when tileBase is,
            // because only SetUp assigns tileBase.
            if (tileBase == null) return;

            foreach(Lorsalio.Server.Base newBaseData in baseStates.bases)
            {
                // Compares the base's server id with each updated base id and stops after the
                // first match, so one update rebuilds the plate at most once.
                if (tileBase.ServerId == newBaseData.baseId)
                {
                    Tile newTileData = MapData.MainTileContainer.GetTile(tile.X, tile.Y);
                    if (newTileData != null)
                    {
                        SetUp(newTileData);
                    }
                    else
                    {
                        HLOutput.LogError($"Attempting to refresh nameplate OnBaseUpdated, no tile was found at location {new Vector2(tile.X, tile.Y)}");
                    }
                    break;
                }
            }
        }

        protected void SetUpRaceRestriction()
        {
            if (tileBase != null)
            {
                // A None restriction clears the race view's item and hides the icon. With no base,
                // the icon keeps whatever state the last SetUp gave it.
                bool showRace = tileBase.RaceRestriction != MonsterTypes.None;
                raceView.Item = showRace ? tileBase.RaceRestriction : (MonsterTypes?)null;
                raceView.Refresh();
                raceRestrictionIcon.sprite = raceView.Images[ImageTypes.Icon];
                raceRestrictionIcon.gameObject.SetActive(showRace);
            }
        }
    }
}
