/*
 * Hands out and takes back pooled map visuals: tile views, PooledTile objects drawn from
 * serialised descriptions, overlays, particle systems and building prefabs. Awake creates an
 * inactive holder, loads the serialised tile info into dictionaries keyed by validator CRC, and
 * builds the two tile pools. Overlay, particle and prefab pools are created on the first request
 * for their key. The getters look up a description by CRC, walk a fallback chain for toppers and
 * buildings, and parent the result under the caller's transform. DisposeOfTileView reverses this,
 * finding each object's pool from its component, its tag and a name that parses as the CRC key.
 */
#define ENABLE_OUTPUT_ERRORS

using System;
using System.Collections.Generic;
using System.Text;
using Lorsalio;
using Lorsalio.Server;
using Lorsalio.Utils;
using UnityEngine;
namespace MileRa
{
	using TOT = TileOverlay.TileOverlayType;
	public class TilePool : MonoSingleton<TilePool>
	{
		/// <summary>
		/// Set on loaded templates so that Dispose and RecycleBuildingPrefabs can tell which pool
		/// family an object came from.
		/// </summary>
		private const string particleTag = "ParticleEffect";
		private const string prefabTag = "MapPrefab";
 
		/// <summary>
		/// The tile and tile-view counts are used once in Awake. The particle and prefab counts are
		/// used for each new per-CRC pool.
		/// </summary>
		[SerializeField]
		private int prewarmTilePool = 2000;
		[SerializeField]
		private int prewarmTileDataPool = 500;
		[SerializeField]
		private int prewarmPrefabBuildings = 6;
		[SerializeField]
		private int prewarmParticleSystems = 4;
 
		/// <summary>
		/// Filled from the serialised tile info and keyed by validator CRC. When a CRC appears
		/// twice, the first entry wins. mapSprites caches whatever the loader returned for each
		/// sprite CRC.
		/// </summary>
		Dictionary<int, MapBase> mapBases = new Dictionary<int, MapBase>();
		Dictionary<int, MapTopper> mapToppers = new Dictionary<int, MapTopper>();
		Dictionary<int, Sprite> mapSprites = new Dictionary<int, Sprite>();
		Dictionary<int, MapBuilding> mapBuildings = new Dictionary<int, MapBuilding>();
		ComponentPool<PooledTile> tilePool;
		ComponentPool<SimpleTileView> tileDataPool;
		/// <summary>
		/// Created lazily: one pool per asset CRC or per overlay type.
		/// </summary>
		Dictionary<int, GameObjectPool> particlePools = new Dictionary<int, GameObjectPool>();
		Dictionary<int, GameObjectPool> prefabPools = new Dictionary<int, GameObjectPool>();
		Dictionary<TileOverlay.TileOverlayType, ComponentPool<TileOverlay>> tileOverlayPools = new Dictionary<TileOverlay.TileOverlayType, ComponentPool<TileOverlay>>();
		/// <summary>
		/// Entity types whose buildings come from prefab pools instead of from serialised
		/// descriptions.
		/// </summary>
		List<Entities> nonSerialisedEntities = new List<Entities>();
		Transform poolParent;
 
		[SerializeField]
		PooledTile baseSpritePrefab;
		[SerializeField]
		SimpleTileView baseTileDataPrefab;
 
		/// <summary>
		/// SetTileMaterial uses capturableMaterial when a sprite is highlighted and
		/// nonCapturableMaterial otherwise.
		/// </summary>
		[SerializeField]
		Material capturableMaterial;
		[SerializeField]
		Material nonCapturableMaterial;
 
		[SerializeField]
		ManoeuvreTimer manoeuvreTimerPrefab;
		[SerializeField]
		ReinforcedTile reinforcedTilePrefab;
		[SerializeField]
		HPBarOverlay hpBarTilePrefab;
		[SerializeField]
		ObjectiveDespawnTimer desapwnTimerTilePrefab;
		[SerializeField]
		ProtectionIcon protectionIconTilePrefab;
		[SerializeField]
		MapEventTimer mapEventTimerTilePrefab;
		[SerializeField]
		NamePlateOverlay namePlateTilePrefab;
		[SerializeField]
		EntrenchmentOverlay entrenchmentTilePrefab;
		[SerializeField]
		SubjugationOverlay subjugationTilePrefab;
 
		/// <summary>
		/// Each pool is reported as "created / in use". Only particle, prefab and overlay pools
		/// requested so far appear in the report.
		/// </summary>
		public string GetDebugString()
		{
			StringBuilder sb = new StringBuilder();
			sb.AppendFormat("Tile pool {0} / {1}", tilePool.CountCreated, tilePool.CountInUse);
			sb.AppendFormat(" Tile data pool {0} / {1}", tileDataPool.CountCreated, tileDataPool.CountInUse);
			sb.AppendLine();
			sb.Append("Particles: ");
			foreach (GameObjectPool gop in particlePools.Values)
			{
				sb.AppendFormat(" {0}: {1} / {2}", gop.TemplateName, gop.CountCreated, gop.CountInUse);
			}
			sb.AppendLine();
			sb.Append("Prefabs: ");
			foreach (GameObjectPool gop in prefabPools.Values)
			{
				sb.AppendFormat(" {0}: {1} / {2}", gop.TemplateName, gop.CountCreated, gop.CountInUse);
			}
			sb.AppendLine();
			sb.Append("Overlays: ");
			foreach (var ad in tileOverlayPools)
			{
				var gop = ad.Value;
				sb.AppendFormat(" {0}: {1} / {2}", ad.Key.ToString(), gop.CountCreated, gop.CountInUse);
			}
			return sb.ToString();
		}
 
		/// <summary>
		/// The holder must exist before the pools, because they receive poolParent. Since the
		/// holder is inactive, anything placed under it is inactive in the hierarchy.
		/// </summary>
		protected override void Awake()
		{
			base.Awake();
			var poolHolder = new GameObject("PooledObjects");
			poolHolder.SetActive(false);
			poolParent = poolHolder.transform;
			poolParent.parent = transform;
 
			// If the tile info is missing, the dictionaries stay empty and the lookups return
			// null, but the tile pools are still built.
			LoadSerialisedTileInfo();
 
			tilePool = new ComponentPool<PooledTile>(poolParent, baseSpritePrefab, prewarmTilePool);
			tileDataPool = new ComponentPool<SimpleTileView>(poolParent, baseTileDataPrefab, prewarmTileDataPool);
		}
 
		void LoadSerialisedTileInfo()
		{
			var tileInfo = BundleRegistry.LoadAsset<SerialisedTileInfo>(SerialisedTileInfo.AssetCRC, true);
			if (tileInfo == null)
			{
				HLOutput.LogError("No serialised tile info available", "LogError");
				return;
			}
			for (int i = 0; i < tileInfo.MapBases.Count; i++)
			{
				// A duplicate CRC is skipped, not overwritten, so Add never throws on repeated
				// keys.
				if (!mapBases.ContainsKey(tileInfo.MapBases[i].TerrainValidatorCRC))
					mapBases.Add(tileInfo.MapBases[i].TerrainValidatorCRC, tileInfo.MapBases[i]);
			}
			for (int i = 0; i < tileInfo.MapToppers.Count; i++)
			{
				if (!mapToppers.ContainsKey(tileInfo.MapToppers[i].TerrainValidatorCRC))
					mapToppers.Add(tileInfo.MapToppers[i].TerrainValidatorCRC, tileInfo.MapToppers[i]);
			}
			for (int i = 0; i < tileInfo.MapBuildings.Count; i++)
			{
				if (!mapBuildings.ContainsKey(tileInfo.MapBuildings[i].BuildingValidatorCRC))
					mapBuildings.Add(tileInfo.MapBuildings[i].BuildingValidatorCRC, tileInfo.MapBuildings[i]);
			}
 
			// Clearing first keeps a repeated load from duplicating entries.
			nonSerialisedEntities.Clear();
			nonSerialisedEntities.AddRange(tileInfo.NonSerialisedEntityTypes);
		}
 
		public TileOverlay GetTileOverlay(TileOverlay.TileOverlayType overlayType)
		{
			ComponentPool<TileOverlay> pool = null;
			if (!tileOverlayPools.TryGetValue(overlayType, out pool))
			{
				TileOverlay prefab = null;
				// HPBar and NamePlate get 20 prewarmed overlays, Entrenchment and Subjugation get
				// 2, and every other type gets 5.
				int poolSize = 5;
				switch (overlayType)
				{
					case TOT.ManoeuvreTimer:
						prefab = manoeuvreTimerPrefab;
						break;
					case TOT.ReinforcedTile:
						prefab = reinforcedTilePrefab;
						break;
					case TOT.HPBar:
						prefab = hpBarTilePrefab;
						poolSize = 20;
						break;
					case TOT.DespawnTimer:
						prefab = desapwnTimerTilePrefab;
						break;
					case TOT.Protection:
						prefab = protectionIconTilePrefab;
						break;
					case TOT.MapEventTimer:
						prefab = mapEventTimerTilePrefab;
						break;
					case TOT.NamePlate:
						prefab = namePlateTilePrefab;
						poolSize = 20;
						break;
					case TOT.Entrenchment:
						prefab = entrenchmentTilePrefab;
						poolSize = 2;
						break;
					case TOT.Subjugation:
						prefab = subjugationTilePrefab;
						poolSize = 2;
						break;
				}
				pool = new ComponentPool<TileOverlay>(poolParent, prefab, poolSize);
				tileOverlayPools[overlayType] = pool;
			}
			// OnSpawn runs on every take. DisposeOfTileOverlays pairs it with OnDispose.
			var overlay = pool.TakeFromPool();
			overlay.OnSpawn();
			return overlay;
		}
 
		public GameObject GetParticleSystem(int crc)
		{
			GameObjectPool pool = null;
			// A failed load is not cached, so each later request for the same CRC tries to load it
			// again.
			if (!particlePools.TryGetValue(crc, out pool))
			{
				var psPrefab = BundleRegistry.LoadAsset<GameObject>(crc, false);
				if (psPrefab != null)
				{
					// Clones made from the template carry this tag, and Dispose checks it to route
					// them back here.
					psPrefab.tag = particleTag;
					pool = new GameObjectPool(poolParent, psPrefab, prewarmParticleSystems);
					particlePools[crc] = pool;
				}
				else
				{
					HLOutput.LogError(string.Format("Error: Particle system with crc {0} not found", crc), "LogError");
					return null;
				}
			}
			return pool.TakeFromPool();
		}
 
		public SimpleTileView GetSimpleTileView(Transform parent, Vector3 tilePosition, Quaternion tileRotation)
		{
			SimpleTileView tile = tileDataPool.TakeFromPool();
			tile.transform.parent = parent;
			// Position is set in the parent's local space, but rotation is set in world space.
			tile.transform.localPosition = tilePosition;
			tile.transform.rotation = tileRotation;
			return tile;
		}
 
		public Sprite GetSprite(int crc)
		{
			// A CRC of -1 means "no sprite".
			if (crc == -1)
				return null;
			if (!mapSprites.ContainsKey(crc))
			{
				var sprite = BundleRegistry.LoadAsset<Sprite>(crc, false);
				// The result is cached even if it is null, so each CRC is loaded at most once.
				mapSprites.Add(crc, sprite);
				return sprite;
			}
			else
			{
				return mapSprites[crc];
			}
		}
 
		public GameObject GetMapBase(int crc, Transform parent, bool capturable = false)
		{
			if (!mapBases.ContainsKey(crc))
			{
				return null;
			}
			var obj = DrawFromPool();
			obj.Apply(mapBases[crc], capturable);
			// Passing false keeps the object's local transform values instead of preserving its
			// world position.
			obj.transform.SetParent(parent, false);
			return obj.gameObject;
		}
 
		/// <summary>
		/// Tries ever less specific CRCs. For subType 3, degradation 2 and edges E it tries
		/// (3,2,E), (3,2,simplified E), (3,2,None), (0,2,None) and (0,0,None). The first hit
		/// returns early; hits from later tries fall through to the shared SetParent below.
		/// </summary>
		public GameObject GetMapTopper(Terrains terrainType, int subType, int degradationLevel, MapData.Edges matchingEdges, Transform parent, bool capturable)
		{
			if (terrainType == Terrains.None || terrainType == Terrains.NoneB)
				return null;
			// try to get with entire thing
			GameObject topper = GetMapTopper(
				TerrainValidator.CalculateCRC(terrainType, subType, degradationLevel, matchingEdges),
				capturable);
			if (topper != null)
			{
				topper.transform.SetParent(parent, false);
				return topper;
			}
			// try to get without the rotation
			if (topper == null)
			{
				var simplerEdges = MapData.SimplifyEdges(matchingEdges);
				topper = GetMapTopper(TerrainValidator.CalculateCRC(terrainType, subType, degradationLevel, simplerEdges), capturable);
			}
			// try to get without any matching edges
			if (topper == null)
			{
				topper = GetMapTopper(TerrainValidator.CalculateCRC(terrainType, subType, degradationLevel, MapData.Edges.None), capturable);
			}
			// try to get without the subtype
			if (topper == null)
			{
				topper = GetMapTopper(TerrainValidator.CalculateCRC(terrainType, 0, degradationLevel, MapData.Edges.None), capturable);
			}
			// try to get just a generic
			if (topper == null)
			{
				topper = GetMapTopper(TerrainValidator.CalculateCRC(terrainType, 0, 0, MapData.Edges.None), capturable);
			}
			if (topper != null)
				topper.transform.SetParent(parent, false);
			else
				HLOutput.LogError("Missing terrain tile. No suitable default found." + terrainType.ToString() + subType.ToString(), "LogError");
			return topper;
		}
 
		/// <summary>
		/// Draws a PooledTile only when a description exists, so a miss costs no pool item. The
		/// caller does the parenting.
		/// </summary>
		GameObject GetMapTopper(int crc, bool capturable)
		{
			if (!mapToppers.ContainsKey(crc))
			{
				return null;
			}
			var obj = DrawFromPool();
			obj.Apply(mapToppers[crc], capturable);
			return obj.gameObject;
		}
 
		public GameObject GetMapBuilding(Entities baseType, int baseLevel, int subType, bool alternateVersion, Transform parent, bool highlighted)
		{
			Func<int, bool, GameObject> buildingLoadFunction;
			// Listed entity types load from prefab pools, and all others load from serialised
			// descriptions. Both loaders share the same fallback order in GetBuilding.
			if (nonSerialisedEntities.Contains(baseType))
			{
				buildingLoadFunction = GetPrefabBuilding;
			}
			else
			{
				buildingLoadFunction = GetSerialisedBuilding;
			}
			var building = GetBuilding(buildingLoadFunction, baseType, baseLevel, subType, alternateVersion, highlighted);
			if (building != null)
				building.transform.SetParent(parent, false);
			return building;
		}
 
		/// <summary>
		/// Search order for baseLevel 3 with alternateVersion false: levels 3, 2, 1, 0 with false,
		/// then levels 3, 2, 1, 0 with true. A negative baseLevel skips both loops.
		/// </summary>
		GameObject GetBuilding(Func<int, bool, GameObject> buildingLoadFunction, Entities baseType, int baseLevel, int subType, bool alternateVersion, bool highlighted)
		{
			if (baseType == Entities.None)
				return null;
			var building = buildingLoadFunction(BuildingValidator.CalculateCRC(baseType, baseLevel, subType, alternateVersion), highlighted);
			if (building != null)
				return building;
 
			// Check lower levels with this subtype
			for (int i = baseLevel - 1; i >= 0; i--)
			{
				building = buildingLoadFunction(BuildingValidator.CalculateCRC(baseType, i, subType, alternateVersion), highlighted);
				if (building != null)
					return building;
			}
 
			// Try the other version
			building = buildingLoadFunction(BuildingValidator.CalculateCRC(baseType, baseLevel, subType, !alternateVersion), highlighted);
			if (building != null)
				return building;
 
			// Try the other version at lower levels
			for (int i = baseLevel - 1; i >= 0; i--)
			{
				building = buildingLoadFunction(BuildingValidator.CalculateCRC(baseType, i, subType, !alternateVersion), highlighted);
				if (building != null)
					return building;
			}
			return null;
		}
 
		GameObject GetSerialisedBuilding(int crc, bool highlighted)
		{
			if (!mapBuildings.ContainsKey(crc))
			{
				return null;
			}
			var obj = DrawFromPool();
			obj.Apply(mapBuildings[crc], highlighted);
			return obj.gameObject;
		}
 
		/// <summary>
		/// The pool is keyed by the building CRC. Its template is the cached validator's
		/// GameObject, tagged so that RecycleBuildingPrefabs recognises spawned copies. A failed
		/// load is not cached.
		/// </summary>
		GameObject GetPrefabBuilding(int crc, bool highlighted)
		{
			GameObjectPool pool = null;
			if (!prefabPools.TryGetValue(crc, out pool))
			{
				var validator = BundleRegistry.LoadComponentAndCache<BuildingValidator>(crc, true);
				if (validator != null)
				{
					validator.gameObject.tag = prefabTag;
					pool = new GameObjectPool(poolParent, validator.gameObject, prewarmPrefabBuildings);
					prefabPools[crc] = pool;
				}
				else
				{
					return null;
				}
			}
			var item = pool.TakeFromPool();
			// Materials are set per sprite on every take, because a pooled copy keeps whatever
			// materials its last use gave it.
			var sprites = item.GetComponentsInChildren<SpriteRenderer>();
			for (int i = 0; i < sprites.Length; i++)
			{
				var s = sprites[i];
				var extraSpriteData = sprites[i].GetComponent<AdditionalMapSpriteData>();
				bool applyOffsetting = true;
				bool spriteHighlighted = highlighted;
				if (extraSpriteData)
				{
					// Sprites marked to ignore the capturable material always get the highlighted
					// one. The value is kept per sprite, so it does not carry over to the sprites
					// after this one.
					spriteHighlighted = extraSpriteData.IgnoreCapturableMaterial ? true : highlighted;
					// Sprites with DisableMaterialOffsetting keep their sortingOrder and only get
					// their material swapped.
					applyOffsetting = !extraSpriteData.DisableMaterialOffsetting;
				}
				SetTileMaterial(s, spriteHighlighted, applyOffsetting);
			}
			return item;
		}
 
		/// <summary>
		/// Offsetting encodes the highlight in the sortingOrder parity. With order 7, unhighlighted
		/// gives 6 and highlighted gives 7, and repeating a call gives the same order. For
		/// negatives, C# % keeps the sign, so -3 becomes -2 before the +1.
		/// </summary>
		public void SetTileMaterial(SpriteRenderer spriteRenderer, bool highlighted, bool allowOffsetting)
		{
			spriteRenderer.sharedMaterial = highlighted ? capturableMaterial : nonCapturableMaterial;
			if (allowOffsetting)
			{
				spriteRenderer.sortingOrder -= spriteRenderer.sortingOrder % 2;
				spriteRenderer.sortingOrder += highlighted ? 1 : 0;
			}
		}
 
		public void DisposeOfTileView(SimpleTileView tile)
		{
			// Overlays and building prefabs go back to their own pools before the child walk
			// below, which would otherwise route them to Dispose.
			DisposeOfTileOverlays(tile.gameObject);
			if (nonSerialisedEntities.Contains(tile.Tile.BuildingType))
			{
				RecycleBuildingPrefabs(tile.gameObject);
			}
			Queue<Transform> pooledObjects = new Queue<Transform>(tile.GetComponentsInChildren<Transform>());
			// GetComponentsInChildren lists the tile's own transform first. Dropping it keeps the
			// tile from being disposed as one of its own children.
			pooledObjects.Dequeue();
			// Children are collected before the tile is returned, so the walk still covers every
			// child that was attached. Only children of the tile or of a pooled tile are disposed;
			// the children of a particle system or other object stay with it.
			tileDataPool.ReturnToPool(tile);
			while (pooledObjects.Count > 0)
			{
				Transform t = pooledObjects.Dequeue();
				if (t.parent == tile.transform || t.parent.GetComponent<PooledTile>() != null)
					Dispose(t);
			}
		}
 
		/// <summary>
		/// Every overlay gets OnDispose, including one whose type has no pool; that case is only
		/// logged.
		/// </summary>
		public void DisposeOfTileOverlays(GameObject tile)
		{
			Queue<TileOverlay> pooledObjects = new Queue<TileOverlay>(tile.GetComponentsInChildren<TileOverlay>());
			while (pooledObjects.Count > 0)
			{
				TileOverlay t = pooledObjects.Dequeue();
				if (tileOverlayPools.ContainsKey(t.OverlayType))
				{
					tileOverlayPools[t.OverlayType].ReturnToPool(t);
				}
				else
				{
					HLOutput.LogError("No record of: " + t.name, "LogError");
				}
				t.OnDispose();
			}
		}
 
		/// <summary>
		/// Only the first child tagged as a prefab is handled, because the loop returns after it. A
		/// tagged child whose name isn't a number is left in place.
		/// </summary>
		void RecycleBuildingPrefabs(GameObject tile)
		{
			for (int i = 0; i < tile.transform.childCount; i++)
			{
				var child = tile.transform.GetChild(i);
				// Check this is an object that has been spawned
				if (child.CompareTag(prefabTag))
				{
					int crc = -1;
					if (int.TryParse(child.name, out crc))
					{
						if (prefabPools.ContainsKey(crc))
						{
							prefabPools[crc].ReturnToPool(child.gameObject);
						}
						else
						{
							HLOutput.LogError("No record of: " + child.name, "LogError");
							Destroy(child.gameObject);
						}
					}
					return;
				}
			}
		}
 
		/// <summary>
		/// A PooledTile goes back to the tile pool. A particle tagged object whose name is a known
		/// CRC goes back to that pool. Everything else is destroyed.
		/// </summary>
		public void Dispose(Transform pooledObject)
		{
			var pooledTile = pooledObject.GetComponent<PooledTile>();
			if (pooledTile != null)
			{
				tilePool.ReturnToPool(pooledTile);
				return;
			}
			if (pooledObject.CompareTag(particleTag))
			{
				int crc = -1;
				if (int.TryParse(pooledObject.name, out crc))
				{
					if (particlePools.ContainsKey(crc))
					{
						particlePools[crc].ReturnToPool(pooledObject.gameObject);
					}
					else
					{
						HLOutput.LogError("No record of: " + pooledObject.name, "LogError");
						Destroy(pooledObject.gameObject);
					}
				}
				else
				{
					Destroy(pooledObject.gameObject);
				}
				return;
			}
			Destroy(pooledObject.gameObject);
		}
 
		/// <summary>
		/// Shared by bases, toppers and serialised buildings, which all reuse one PooledTile and
		/// differ only in the description applied to it.
		/// </summary>
		public PooledTile DrawFromPool()
		{
			return tilePool.TakeFromPool();
		}
	}
}
