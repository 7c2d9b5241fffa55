/*
 * Keeps the city's tile objects in step with the player's city entities. Awake collects every
 * CityTile child once. PopulateCity then runs on startup and on each entity update or destruction:
 * it records which building each building depends on, orders the buildings by dependency depth,
 * and assigns each one to its tile. It also switches pre-existing dependent tiles on or off. The
 * other public methods are lookups over the same tile array: counting tiles, finding tiles,
 * finding free tiles and checking whether a button is off screen.
 */
using System;
using UnityEngine;
using MileRa;
using System.Collections.Generic;
using UnityEngine.UI;
using Lorsalio;
using Lorsalio.Extensions;

/// <summary>
/// A singleton managing the visibility of tiles that make up a city.
/// </summary>
public class CityMapView : MonoSingleton<CityMapView>
{
    /// <summary>
    /// Gathered once in Awake, including inactive children, so tiles that are switched off later
    /// can still be found.
    /// </summary>
    private CityTile[] tiles;
    /// <summary>
    /// Maps a building's first location to the first location of the building it depends on;
    /// GetDepth walks this chain.
    /// </summary>
    private Dictionary<CityTiles, CityTiles> parentMap = new Dictionary<CityTiles, CityTiles>();
    /// <summary>
    /// Only ever raised with Mathf.Max, so it keeps the deepest level seen across all PopulateCity
    /// calls.
    /// </summary>
    private int maxDepth = 0;

    protected void Awake()
    {
        base.Awake();
        // Tiles must be collected before PopulateCity, which searches them through FindTile.
        tiles = GetComponentsInChildren<CityTile>(true);
        PopulateCity(EntityState.Instance.Entities);
        EntityState.EntitiesUpdated.Add(PopulateCity);
        EntityState.EntitiesDestroyed.Add(PopulateCity);
        GameSequence._onShutdown += OnDisconnected;
    }

    /// <summary>
    /// On shutdown every tile is cleared with activate false.
    /// </summary>
    private void OnDisconnected()
    {
        bool activate = false;
        foreach(CityTile tile in tiles)
        {
            tile.Clear(activate);
        }
    }

    /// <summary>
    /// Gets the number of buildings of a type there are in this city.
    /// </summary>
    /// <param name="type">The type of building to count.</param>
    public int GetNumInstances(Entities type)
    {
        int count = 0;
        foreach(CityTile tile in tiles)
        {
            if(tile.IsType(type))
            {
                count++;
            }
        }
        return count;
    }

    /// <summary>
    /// Gets the CityTile's (location) of all buildings of a certain type in this city.
    /// </summary>
    /// <param name="type">The type of building to get locations for.</param>
    public List<CityTile> GetInstances(Entities type)
    {
        var list = new List<CityTile>();
        foreach (CityTile tile in tiles)
        {
            if (tile.IsType(type))
            {
                list.Add(tile);
            }
        }
        return list;
    }

    /// <summary>
    /// Checks if the GameObject of the given button is offscreen
    /// </summary>
    /// <param name="button">The button to check with.</param>
    public bool IsOffscreen(Button button)
    {
        var gameCamera = MonoSingleton<ContextUIManager>.Instance.GameCamera;
        if (gameCamera != null && button != null)
        {
            var screenRect = new Rect(
                0, 0,
                Screen.width,
                Screen.height
            );

            var transformRect = Lorsalio.Utils.TransformUtils.CalculateScreenRect(
                button.gameObject.transform,
                gameCamera.Camera);

            // Off screen only when no part of the button's screen rect overlaps the screen, so a
            // partly visible button counts as on screen.
            bool offscreen = !screenRect.ContainsPartial(transformRect);

            return offscreen;
        }

        // With no game camera or no button, the button is reported as on screen.
        return false;
    }

    /// <summary>
    /// Returns the first tile at the location, or null if none matches.
    /// </summary>
    public CityTile FindTile(CityTiles location)
    {
        foreach (CityTile tile in tiles)
        {
            if (tile.Location == location)
            {
                return tile;
            }
        }
        return null;
    }

    /// <summary>
    /// Returns the first tile holding that building type in child order, or null.
    /// </summary>
    public CityTile FindTile(Entities buildingType)
    {
        for (int i = 0; i < tiles.Length; ++i)
        {
            if (tiles[i].IsType(buildingType))
            {
                return tiles[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Get a list of tiles which are open and available for building
    /// </summary>
    /// <param name="placementType">The type of building to find a tile for.</param>
    public List<CityTile> FindFreeTiles(EntityPlacementTypes placementType)
    {
        // Collects every location blocked by obstruction or attackable entities, including the
        // dependents of their pre-existing structures.
        var obstructedLocations = new List<CityTiles>();

        foreach (var existingEntity in EntityState.Instance.Entities)
        {
            if (
                existingEntity.Definition.Placement == EntityPlacementTypes.Obstruction ||
                existingEntity.Definition.Placement == EntityPlacementTypes.Attackable)
            {
                AddObstructedLocations(existingEntity.Type, obstructedLocations);
            }
        }

        var list = new List<CityTile>();
        foreach (CityTile tile in tiles)
        {
            // A tile is free only if it has the requested placement type, has no building, is
            // unlocked and is not blocked.
            if (tile.Placement == placementType &&
                tile.Building == null &&
                !tile.IsLocked &&
                !obstructedLocations.Contains(tile.Location))
            {
                list.Add(tile);
            }
        }
        return list;
    }

    /// <summary>
    /// Adds every pre-existing location of the type. Entries after the first are dependents, and
    /// any other pre-existing definition whose first location is one of them is added recursively.
    /// Example: A at [T1,T2,T3] and B at [T2,T5] give T1,T2,T3, then T2,T5. Duplicates stay in the
    /// list, which the Contains check tolerates.
    /// </summary>
    private void AddObstructedLocations(Entities entityType, List<CityTiles> obsList)
    {
        // None and types without a pre-existing definition block nothing.
        if (entityType == Entities.None)
            return;

        if(!GameDefinitions.EntityPreExisting.ContainsKey(entityType))
        {
            return;
        }

        var locations = GameDefinitions.EntityPreExisting[entityType].Location;
        obsList.AddRange(locations);

        if (locations.Count > 1)
        {
            var preSpawnedMapping = 
                new List<CityTiles>(
                    GameDefinitions.EntityPreExisting[entityType].Location
                );

            preSpawnedMapping.RemoveAt(0); //find dependent structers only

            foreach (var preExistingStructure in GameDefinitions.EntityPreExisting)
            {
                if (preSpawnedMapping.Contains(preExistingStructure.Value.Location[0]))
                {
                    AddObstructedLocations(preExistingStructure.Key, obsList);
                }
            }
        }
    }

    /// <summary>
    /// Counts parent links up to a root. Example: C depends on B and B on A, so A is 0, B is 1 and
    /// C is 2.
    /// </summary>
    private int GetDepth(CityTiles location)
    {
        CityTiles parent;

        if (!parentMap.TryGetValue(location, out parent))
        {
            //Out region
            return 0;
        }

        return 1 + GetDepth(parent);
    }

    /// <summary>
    /// Considers only City buildings. It first records parent links and the deepest level, then
    /// places buildings level by level, and finally refreshes every tile.
    /// </summary>
    private void PopulateCity(List<Entity> entities)
    {
        List<Entity> buildings = entities.FindAll((Entity e) => { return e.Definition.Category == EntityCategories.City; });

        // With no city buildings, neither placement nor the final tile refresh happens.
        if(buildings.Count == 0)
        {
            return;
        }

        foreach (Entity building in buildings)
        {
            if (building.ID != null)
            {
                Entity parent = buildings.Find(
                    delegate (Entity x)
                    {
                        return building.isDependencyOf(x);
                    });

                if (parent != null)
                {
                    // Keyed by first location, so a later building at the same location overwrites
                    // the earlier link.
                    parentMap[building.Location[0]] = parent.Location[0];
                }
            }
        }

        foreach (var b in buildings)
        {
            if (b.ID != null && b.Location.Count > 0)
            {
                maxDepth = Mathf.Max(maxDepth, GetDepth(b.Location[0]));
            }
        }

        var activate = true;
        // Tiles are placed from the roots up to the deepest level. Within a level, the order
        // follows the entity list.
        for (int i = 0; i <= maxDepth; ++i)
        {
            //parent must be created first
            foreach (Entity b in buildings)
            {
                if (b.ID != null && b.Definition.Category == EntityCategories.City && b.Location.Count > 0)
                {
                    CityTiles loc = b.Location[0];
                    if (GetDepth(loc) == i)
                    {
                        CityTile tile = FindTile(loc);
                        if (tile != null)
                        {
                            //First must set building before Clear accesses it
                            tile.SetBuilding(b);

                            // Stays false unless a level-0 deletable building's pre-existing
                            // definition spans more than one location.
                            bool dependantsActivated = false;
                            //If level 0 and is still being built, don't show it
                            if (b.Level == 0 && b.CurrentUpgrade == null && b.Definition.CanDelete)
                            {
                                tile.SetBuilding(b);

                                if (b.Level == 0 && b.CurrentUpgrade == null && b.Definition.CanDelete)
                                {
                                    // A level-0 building with no upgrade in progress that can be
                                    // deleted is cleared with activate true.
                                    tile.Clear(activate);

                                    if(GameDefinitions.EntityPreExisting.ContainsKey(b.Type))
                                    {
                                        dependantsActivated = GameDefinitions.EntityPreExisting[b.Type].Location.Count > 1;
                                    }
                                }

                                ActivateDependantTiles(b, dependantsActivated);
                            }
                            else
                            {
                                // With false, the building's own tile is switched on and its
                                // dependent tiles, along with their own dependents, are switched
                                // off.
                                ActivateDependantTiles(b, dependantsActivated);
                            }
                        }
                        else
                        {
                            HLOutput.LogError("Could not find tile for building at " + loc);
                        }
                    }
                }
            }
        }

        // Runs after all buildings are set, so each tile refreshes against the final assignment.
        foreach (CityTile tile in tiles)
        {
            tile.Refresh();
        }
    }

    /// <summary>
    /// With true, the building's own tile is hidden and the tiles of its remaining locations are
    /// shown without recursion. With false, the reverse happens and the hiding recurses into
    /// dependents.
    /// </summary>
    private void ActivateDependantTiles(Entity entity, bool activate)
    {
        //Deactivate the prespawned, use activate flag to determine use of dependants
        ActivateTile(entity.Location[0], !activate, false);

        if (GameDefinitions.EntityPreExisting.ContainsKey(entity.Type))
        {
            EntityPreExistingDefinition preExistingEntity
                = GameDefinitions.EntityPreExisting[entity.Type];

            for (var i = 1; i < preExistingEntity.Location.Count; i++)
            {
                ActivateTile(preExistingEntity.Location[i], activate,
                    !activate);
            }
        }
    }

    private void ActivateTile(CityTiles location, bool activate, bool includeDependants)
    {
        CityTile tile = FindTile(location);

        // SetActive is called only when the state actually changes; a missing tile is skipped but
        // the recursion still runs.
        if (tile != null && tile.gameObject.activeSelf != activate)
        {
            tile.gameObject.SetActive(activate);
        }

        //If deactivating a prespawned, the its full location is still
        //included in the dependants, so activate dependants.
        //include dependants should only be true when activating
        if (includeDependants)
        {
            // Follows every pre-existing definition rooted at this location and applies the same
            // state to the rest of its locations.
            foreach (EntityPreExistingDefinition preExisting
                in GameDefinitions.EntityPreExisting.Values)
            {
                if (preExisting.Location[0] == location)
                {
                    for (var i = 1; i < preExisting.Location.Count; i++)
                    {
                        ActivateTile(preExisting.Location[i], activate,
                            includeDependants);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Unregisters the same handlers Awake added and clears every tile with activate false.
    /// </summary>
    private void OnDestroy()
    {
        EntityState.EntitiesUpdated.Remove(PopulateCity);
        EntityState.EntitiesDestroyed.Remove(PopulateCity);
        GameSequence._onShutdown -= OnDisconnected;

        var activate = false;
        foreach (CityTile tile in tiles)
        {
            tile.Clear(activate);
        }
    }
}
