/*
 * Renders one battle skill icon from its entity definition. A refresh is deferred through
 * SkillIconViewManager when that manager exists and done at once otherwise. RefreshImmediate shows
 * the synthesis acquire skill in place of the item when one is set, fills labels, images, colours
 * and state flags, and enables the canvas and animators only when there is a skill to show. Loaded
 * sprites go into a static cache keyed by CRC.
 */
using System.Collections.Generic;
using Lorsalio.UI.Binding;
using Lorsalio.Utils;
using UnityEngine;
using UnityEngine.UI;

namespace MileRa
{
	public class SkillIconView : NetworkItemView<BattleSkill>
	{
		/// <summary>
		/// Static, so every SkillIconView reads and fills the same sprite cache, and ClearCache on
		/// any one instance empties it for all of them.
		/// </summary>
		private static Dictionary<int, Sprite> ImageLookup = new Dictionary<int, Sprite>();

		[SerializeField] private List<Animator> animators;
		private Canvas canvas;
		/// <summary>
		/// When set, this replaces Item in RefreshImmediate and forces SynthesisToUpdate and
		/// IsAcquire on.
		/// </summary>
		private BattleSkill acquireSkill;

		public readonly Bindable<bool> HasSecondaryImage = new Bindable<bool>();
		public readonly DictionaryWithNew<ColourTypes, Bindable<Color>> Colours = new DictionaryWithNew<ColourTypes, Bindable<Color>>(EnumComparers.ColourTypesComparer);
		public readonly Bindable<int> CurrentLevel = new Bindable<int>();
		public readonly Bindable<bool> MaxedOut = new Bindable<bool>();
		public readonly Bindable<int> ActiveSlot = new Bindable<int>();
		public readonly Bindable<bool> IsValid = new Bindable<bool>();
		public readonly Bindable<bool> IsEmptySlot = new Bindable<bool>();
		public readonly Bindable<bool> IsDefaultSkill = new Bindable<bool>();

		public readonly Bindable<bool> IsInSynthesis = new Bindable<bool>();
		public readonly Bindable<bool> SynthesisReady = new Bindable<bool>();
		public readonly Bindable<bool> SynthesisToUpdate = new Bindable<bool>();
		public readonly Bindable<bool> IsResearch = new Bindable<bool>();
		public readonly Bindable<bool> IsEnhance = new Bindable<bool>();
		public readonly Bindable<bool> IsAcquire = new Bindable<bool>();
		public readonly Bindable<bool> IsOnCard = new Bindable<bool>();
		public readonly Bindable<bool> IsFake = new Bindable<bool>();

		protected override void Awake()
		{
			base.Awake();
			this.canvas = GetComponent<Canvas>();
		}

		public void SetSynthesisActive(bool active)
		{
			IsInSynthesis.Value = active;
		}

		public void SetSynthesisAcquireSkill(BattleSkill skill)
		{
			acquireSkill = skill;
		}

		public void SetSynthesisType(SynthesisType type)
		{
			IsResearch.Value = type == SynthesisType.Research;
			IsEnhance.Value = type == SynthesisType.Enhance;
			IsAcquire.Value = type == SynthesisType.Acquire;
		}

		public override void Refresh()
		{
			// With a manager present the view is queued, which also hides its canvas; only
			// RefreshImmediate fills the bindings and enables the canvas again.
			if (SkillIconViewManager.Instance != null)
			{
				SkillIconViewManager.Instance.AddToQueue(this);
			}
			else
			{
				RefreshImmediate();
			}
		}

		public override void RefreshImmediate()
		{
			base.Refresh();
			BattleSkill skill = acquireSkill != null ? acquireSkill : Item;

			if (skill != null)
			{
				Entity entity = skill.Entity;
				EntityDefinition entityDefinition = entity != null ? entity.Definition : null;

				// Bindings update only when the entity, its upgrade definitions and its definition
				// all exist; otherwise they keep their earlier values, while the canvas below
				// still turns on for a non-null skill.
				if (entity != null && entity.UpgradeDefinitions != null && entityDefinition != null)
				{
					PopulateLabels(entityDefinition.Labels);

					PopulateImages(entityDefinition.Images);

					BindingUtils.Populate(Colours, entityDefinition.Colours);
					HasSecondaryImage.Value = entityDefinition.Images.ContainsKey(ImageTypes.Secondary);

					CurrentLevel.Value = entity.Level;
					MaxedOut.Value = entity.Level >= entity.MaxLevel;
					ActiveSlot.SetValue(skill.ActiveSlot);
					IsValid.SetValue(skill.IsValid);
					// Slot 0 counts as the default skill, and an entity of category
					// MonsterSkillSlot marks an empty slot.
					IsDefaultSkill.SetValue(skill.ActiveSlot == 0);
					IsEmptySlot.SetValue(entityDefinition.Category == EntityCategories.MonsterSkillSlot);

					SynthesisReady.Value = skill.IsSynthesisReady;
					SynthesisToUpdate.Value = skill.IsSynthesisToUpdate || acquireSkill != null;
					// Here IsAcquire can only be turned on; SetSynthesisType is where it is set
					// back to false.
					IsAcquire.Value = IsAcquire.Value || acquireSkill != null;
					IsFake.Value = skill.IsFake;
				}
			}

			if (canvas != null)
			{
				// A null skill hides the icon by disabling its canvas and each non-null animator,
				// while the GameObject stays active.
				bool enable = skill != null;
				canvas.enabled = enable;
				if (animators != null)
				{
					int count = animators.Count;
					for (int i = 0; i < count; i++)
					{
						if (animators[i] != null)
							animators[i].enabled = enable;
					}
				}
			}
		}


		protected override bool HasCache()
		{
			return true;
		}

		protected override Sprite GetCachedImage(int crc)
		{
			Sprite sprite = null;
			// TryGetValue leaves sprite null on a miss, so an uncached CRC returns null.
			ImageLookup.TryGetValue(crc, out sprite);
			return sprite;
		}

		protected override void AddCachedImage(int crc, Sprite image)
		{
			// Indexer assignment replaces any entry already stored for the same CRC, where Add
			// would throw.
			ImageLookup[crc] = image;
		}

		protected override void ClearCache()
		{
			ImageLookup.Clear();
		}
	}
}
