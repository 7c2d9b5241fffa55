/*
 * Shows one rarity choice. A null item gets the localised "all" label. Otherwise labels come from
 * the rarity's definition, and they are skipped when no definition is found.
 */
using Lorsalio.Localisation;
using Lorsalio.UI;
using Lorsalio.UI.Binding;

namespace MileRa
{
	public class RarityView : ItemView<Rarities?>
	{
		public readonly Bindable<Rarities?> Rarity = new Bindable<Rarities?>();

		public override void Refresh()
		{
			base.Refresh();
			Rarity.Value = Item;
			if (Item == null)
			{
				Labels[LabelTypes.Name].Value = StringTable.GetString(Strings.MENU_ALL);
				return;
			}
			RarityDefinition rarityDefinition = GameDefinitions.Rarities[(Rarities)Item];
			if (rarityDefinition == null) return;
			BindingUtils.PopulateStrings(Labels, rarityDefinition.Labels);
		}
	}
}
