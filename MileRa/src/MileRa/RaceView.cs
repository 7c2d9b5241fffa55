/*
 * Shows one race choice. A null item stands for "all" and gets the localised all label. Otherwise
 * images and labels come from the race's monster type definition, and they are skipped if no
 * definition is found.
 */
using Lorsalio.Localisation;
using Lorsalio.UI;
using Lorsalio.UI.Binding;

namespace MileRa
{
	public class RaceView : ItemView<MonsterTypes?>
	{
		public readonly Bindable<MonsterTypes?> Race = new Bindable<MonsterTypes?>();

		public override void Refresh()
		{
			base.Refresh();
			Race.Value = Item;
			if (Item == null)
			{
				Labels[LabelTypes.Name].Value = StringTable.GetString(Strings.MENU_ALL);
				return;
			}
			MonsterTypeDefinition monsterTypeDefinition = GameDefinitions.MonsterTypes[(MonsterTypes)Item];
			if (monsterTypeDefinition == null) return;
			PopulateImages(monsterTypeDefinition.Images);
			BindingUtils.PopulateStrings(Labels, monsterTypeDefinition.Labels);
		}
	}
}
