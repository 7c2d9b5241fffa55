/*
 * Shows a battle skill as a thumbnail with validity and fake flags. Refresh gives the base view a
 * one-entry image map that holds only the definition's Thumb CRC, or an empty map with an error
 * logged when there is no thumb. Sprites go into a static cache that every thumb view shares.
 */
using System.Collections.Generic;
using Lorsalio.UI.Binding;
using UnityEngine;
using UnityEngine.UI;
using Lorsalio.Utils;

namespace MileRa
{
	public class SkillThumbView : NetworkItemView<BattleSkill>
	{
		private static Dictionary<int, Sprite> ImageLookup = new Dictionary<int, Sprite>();

		public readonly Bindable<bool> IsValid = new Bindable<bool>();
		public readonly Bindable<bool> IsFake = new Bindable<bool>();

		public override void Refresh()
		{
			base.Refresh();
			BattleSkill skill = Item;
			if (skill != null && skill.Entity != null)
			{
				EntityDefinition entityDefinition = skill.Entity.Definition;

				// A new map on each refresh, so PopulateImages sees only the Thumb entry even when
				// the definition has other images.
				Dictionary<ImageTypes, int> thumb = new Dictionary<ImageTypes, int>();
				int crc;
				if (entityDefinition.Images.TryGetValue(ImageTypes.Thumb, out crc))
				{
					thumb.Add(ImageTypes.Thumb, crc);
				}
				else
				{
					HLOutput.LogError(entityDefinition.Type.ToString() + " has no thumb image");
				}

				PopulateImages(thumb);
				IsValid.SetValue(skill.IsValid);
				IsFake.Value = skill.IsFake;
			}
		}


		protected override bool HasCache()
		{
			return true;
		}

		protected override Sprite GetCachedImage(int crc)
		{
			// A CRC that is not in the shared lookup returns null.
			if (ImageLookup.ContainsKey(crc))
				return ImageLookup[crc];
			return null;
		}

		protected override void AddCachedImage(int crc, Sprite image)
		{
			ImageLookup[crc] = image;
		}

		protected override void ClearCache()
		{
			ImageLookup.Clear();
		}
	}
}
