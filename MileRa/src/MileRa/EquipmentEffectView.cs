/*
 * Shows one equipment effect. Refresh rounds the effect's delta plus the item's modifier into
 * Delta, then fills the subject labels, images and hide flag through
 * EffectView.PopulateEffectLabels.
 */
using Lorsalio;
using Lorsalio.UI.Binding;
using Lorsalio.Utils;
using UnityEngine;

namespace MileRa {
	public class EquipmentEffectView : ItemView<EquipmentEffectDefinition> {
		public readonly Bindable<int> Delta = new Bindable<int>();
		public readonly Bindable<string> EffectName = new Bindable<string>();
		public readonly Bindable<bool> HideLabel = new Bindable<bool>();
		public readonly Bindable<int> Modifier = new Bindable<int>();
		public readonly DictionaryWithNew<LabelTypes, Bindable<string>> SubjectLabels = new DictionaryWithNew<LabelTypes, Bindable<string>>();
		public readonly DictionaryWithNew<ImageTypes, BindableAsset<Sprite>> SubjectImages = new DictionaryWithNew<ImageTypes, BindableAsset<Sprite>>();

		public override void Refresh() {
			base.Refresh();

			if (Item == null) {
				Delta.Value = 0;
				Labels[LabelTypes.Name].Value = string.Empty;
				SubjectLabels[LabelTypes.Name].Value = string.Empty;
				EffectName.Value = string.Empty;
			} else {
				// Example: a delta of 2.4 plus a modifier of 3 gives 5.4, shown as 5.
				Delta.Value = Mathf.RoundToInt(Item.Effect.Delta + Item.Modifier);
				Modifier.Value = Item.Modifier;

				bool hideLabel;
				EffectView.PopulateEffectLabels(Item.Effect, SubjectLabels, SubjectImages, Labels, Images, out hideLabel);
				HideLabel.Value = hideLabel;
				// Copies the subject name label that PopulateEffectLabels has just filled.
				EffectName.Value = SubjectLabels[LabelTypes.Name].Value;
			}
		}
	}
}
