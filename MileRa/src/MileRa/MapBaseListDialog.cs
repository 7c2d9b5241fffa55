/*
 * Fills a container with icons for the map bases that can be built on a given tile, each icon
 * carrying its base model and the tile. On show, the list is rebuilt from the entity definitions.
 * It is cleared again when the object is disabled. An allied tile that is a viable monument target
 * offers only the Monument. Otherwise, every map-buildable base is offered, with Monument included
 * only for viable targets.
 */
using UnityEngine;
using System.Collections.Generic;
using Lorsalio;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using System;
using Lorsalio.Utils;

namespace MileRa {
    public class MapBaseListDialogParameters : GuiPageParameters {
        public Tile tileData;
        public bool viableMonumentTarget;

        public MapBaseListDialogParameters(Tile tile, bool viableMonumentTarget) {
            this.tileData = tile;
            this.viableMonumentTarget = viableMonumentTarget;
        }
    }

	public class MapBaseListDialog : GuiPageContent {
		[SerializeField] GameObject BuildingIconList;
		/// <summary>
		/// The prefab is looked up by the CRC of this name, so it must match the name the asset is
		/// registered under.
		/// </summary>
		[SerializeField] string BuildingIconPrefab = String.Empty;

		MapBaseListDialogParameters pageParameters;
		Tile tileData;
        bool viableMonumentTarget;

		public override void OnShow(GuiPageParameters parameters) {
			pageParameters = parameters as MapBaseListDialogParameters;
			if(pageParameters != null) {
				tileData = pageParameters.tileData;
                viableMonumentTarget = pageParameters.viableMonumentTarget;
                PopulateBuildingList();
            }
		}

		/// <summary>
		/// Clearing on disable leaves no icons from this tile behind for the next time the list is
		/// shown.
		/// </summary>
		void OnDisable() {
			ObjectUtils.DestroyChildren(BuildingIconList.gameObject);
		}

		void PopulateBuildingList() {
			// Old icons are removed first, so repeated shows do not stack entries.
			ObjectUtils.DestroyChildren(BuildingIconList.gameObject);

            DictionaryWithDefault<Entities, EntityDefinition> bases = GameDefinitions.Entities;

			int buildingIconPrefabCRC = CRCUtils.GenerateInt(BuildingIconPrefab);
			GameObject buildingIconPrefab = BundleRegistry.LoadAsset<GameObject>(buildingIconPrefabCRC, false);

            List<Entities> sortedOptions = new List<Entities>();

            // The Monument-only case needs both the viability flag and one of the three allied
            // occupancy states; any other combination uses the general filter below.
            if (viableMonumentTarget && (tileData.OccupiedBy == TileStates.AlliedPlayerMatch || tileData.OccupiedBy == TileStates.AlliedPlayerNoMatch || tileData.OccupiedBy == TileStates.FreeAllyWhenVassal))
            {
                sortedOptions.Add(Entities.Monument);
            }
            else
            {
                foreach (KeyValuePair<Entities, EntityDefinition> entry in bases)
			    {
				    EntityDefinition builderIdentifier = entry.Value;

				    if (builderIdentifier.Category != EntityCategories.Map) continue;
				    // Entities whose MaxInstances is zero or less are never offered.
				    if (builderIdentifier.MaxInstances <= 0) continue;
				    if (builderIdentifier.Placement != EntityPlacementTypes.MapBuildable) continue;
                    if(!viableMonumentTarget && builderIdentifier.Type == Entities.Monument) continue;
				    sortedOptions.Add(builderIdentifier.Type);
			    }
            }

            // The subtraction sorts ascending by SortOrder. For example, with SortOrder values of
            // 3 and 1, the result is 2, so the second entity comes first.
            sortedOptions.Sort((Entities a, Entities b) => {
                return bases[a].SortOrder - bases[b].SortOrder;
            });

            foreach (Entities option in sortedOptions)
            {
                GameObject newBuildingIcon = Instantiate(buildingIconPrefab);
                newBuildingIcon.transform.SetParent(BuildingIconList.transform, false);
                BaseView baseView = newBuildingIcon.GetComponent<BaseView>();
                // Each icon gets a fresh model built from the definition, so no state is shared
                // between icons.
                Base baseModel = new Base(bases[option]);
                if (option == Entities.Monument)
                {
                    // The monument model starts at upgrade level 1, while the other models keep
                    // whatever level the Base constructor gives them.
                    baseModel.UpgradeLevel = 1;
                }
                baseView.Item = baseModel;
                // The icon is given the tile as well, so a later build request can target it.
                baseView.MapTile = tileData;
            }
		}
	}
}
