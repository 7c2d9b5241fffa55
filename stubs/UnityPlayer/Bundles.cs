// Stands in for the contents of the asset bundles, which are not in the repository: an asset the
// game loads from a downloaded bundle is built here, once, from code evidence. A prefab is an object
// under an inactive holder (no scene holds it, so it never wakes; its instances do) carrying the
// components the code asks of it; any other asset (art) is a blank placeholder.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using MileRa;
using UnityEngine;

namespace UnityPlayer
{
	public static class Bundles
	{
		static readonly Dictionary<string, UnityEngine.Object> loaded = new Dictionary<string, UnityEngine.Object>();
		static GameObject prefabs;

		/// <summary>
		/// The player serves the bundles' assets from its start.
		/// </summary>
		[ModuleInitializer]
		internal static void Install()
		{
			AssetBundle.assetLoading = Load;
		}

		static UnityEngine.Object Load(AssetBundle bundle, string name, Type type)
		{
			string key = bundle.name + "/" + name;
			UnityEngine.Object asset;
			if (!loaded.TryGetValue(key, out asset))
			{
				asset = type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type) ? Prefab(name) : Placeholder(name, type);
				if (asset is SerialisedTileInfo)
					TileInfo((SerialisedTileInfo)asset);
				loaded[key] = asset;
			}
			var gameObject = asset as GameObject;
			return gameObject != null && typeof(Component).IsAssignableFrom(type) ? gameObject.GetComponent(type) : asset;
		}

		/// <summary>
		/// "{type}Tile-{level}" (BuildingTileValidator.GetCorrectName) is a building's city tile: the
		/// validator the city tile shows it with, and the BuildingView it gives the building
		/// (CityTile.AddValidator). "{type}Preview-0" (CityTilePreview.CalculateCRC) is the preview
		/// of a building in the building list. "MapBaseIcon" is the view of a base the map's base list
		/// offers (MapBaseListDialog.BuildingIconPrefab, which its scene names so). "AudioBankMonster" is
		/// the battle's sound bank (BattlePage.LoadMonsterAudioBank); "PlaceHolder...AnimationPrefab" the
		/// animated unit the battle shows for a card without art of its own (BattlePage.CreatePreWaveSteps).
		/// </summary>
		static GameObject Prefab(string name)
		{
			if (prefabs == null)
			{
				prefabs = new GameObject("Bundle prefabs");
				prefabs.SetActive(false);
				// Assets outlive the scene that first loaded them.
				UnityEngine.Object.DontDestroyOnLoad(prefabs);
			}
			var prefab = new GameObject(name, typeof(RectTransform));
			prefab.transform.SetParent(prefabs.transform, false);

			Match tile = Regex.Match(name, @"^(\w+)Tile-(\d+)$");
			Entities type;
			if (tile.Success && Enum.TryParse(tile.Groups[1].Value, out type))
			{
				var validator = prefab.AddComponent<BuildingTileValidator>();
				SetField(validator, "type", type);
				SetField(validator, "upgradeLevel", int.Parse(tile.Groups[2].Value));
				prefab.AddComponent<BuildingView>();
				if (type == Entities.Residence)
					CrystalAlert(prefab);
			}
			if (Regex.IsMatch(name, @"^\w+Preview-0$"))
				prefab.AddComponent<CityTilePreview>();
			if (name == "MapBaseIcon")
				prefab.AddComponent<BaseView>();
			if (name == "AudioBankMonster")
				prefab.AddComponent<AudioBank>();
			if (Regex.IsMatch(name, @"^PlaceHolder\w+AnimationPrefab$"))
				AnimatedUnit(prefab);
			return prefab;
		}

		/// <summary>
		/// A residence's tile shows the crystals it holds: its TileAlert places the crystal alert
		/// (CrystalAlert, whose emitters fly the crystals collected) under the tile's UI root, where
		/// the alert finds the building (CrystalAlert.Refresh) and the city tile finds the alert
		/// (CollectCrystalsDialog.CollectCrystals).
		/// </summary>
		static void CrystalAlert(GameObject tile)
		{
			var alert = new GameObject("CrystalAlert", typeof(RectTransform));
			alert.transform.SetParent(prefabs.transform, false);
			var crystals = alert.AddComponent<CrystalAlert>();
			SetField(crystals, "emittableResourceQueue", alert.AddComponent<QueueEmittableResources>());
			SetField(tile.AddComponent<TileAlert>(), "m_tileAlertAsset", crystals);
			new GameObject("UI root", typeof(RectTransform), typeof(CityBuildingUIRootNode)).transform.SetParent(tile.transform, false);
		}

		/// <summary>
		/// An animated unit of the battle: a skeleton standing idle, whose skeleton holds an animation
		/// for each of the battle's animation types (BattlePage's animationIds), blank.
		/// </summary>
		static void AnimatedUnit(GameObject prefab)
		{
			prefab.AddComponent<MeshRenderer>();
			prefab.AddComponent<Animator>();
			var skeleton = (SkeletonDataAsset)Placeholder(prefab.name, typeof(SkeletonDataAsset));
			foreach (SkillAnimationTypes type in Enum.GetValues(typeof(SkillAnimationTypes)))
				skeleton.GetSkeletonData(true).animations.Add(new Spine.Animation(type.ToString().ToLower(), 1));
			var unit = prefab.AddComponent<SkeletonAnimation>();
			unit.skeletonDataAsset = skeleton;
			unit.loop = true;
			SetField(unit, "_animationName", SkillAnimationTypes.Idle.ToString().ToLower());
		}

		/// <summary>
		/// The map's tile info (TilePool) holds the topper of each terrain, drawn from its art: a
		/// blank placeholder (no sprite, particles or details).
		/// </summary>
		static void TileInfo(SerialisedTileInfo info)
		{
			foreach (Terrains terrain in Enum.GetValues(typeof(Terrains)))
				if (terrain != Terrains.None && terrain != Terrains.NoneB)
					info.MapToppers.Add(new MapTopper { TerrainValidatorCRC = TerrainValidator.CalculateCRC(terrain, 0, 0, MapData.Edges.None), Particles = new MapParticle[0], SpriteDetails = new SpriteDetail[0] });
		}

		static UnityEngine.Object Placeholder(string name, Type type)
		{
			if (type.IsAbstract || type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) == null)
				return null;
			var asset = (UnityEngine.Object)Activator.CreateInstance(type, true);
			asset.name = name;
			return asset;
		}

		static void SetField(object target, string fieldName, object value)
		{
			target.GetType().GetField(fieldName, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
		}
	}
}
