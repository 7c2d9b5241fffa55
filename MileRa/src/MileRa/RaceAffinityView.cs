/*
 * Binds a race affinity's race and affinity values. It then fills images and labels from the
 * race's monster type definition, stopping early when the item or the definition is null.
 */
using Lorsalio.UI;
using Lorsalio.UI.Binding;

namespace MileRa
{
	public class RaceAffinityView : ItemView<RaceAffinity>
	{
		public readonly Bindable<Affinity> Affinity = new Bindable<Affinity>();
		public readonly Bindable<MonsterTypes> Race = new Bindable<MonsterTypes>();
		
		public override void Refresh()
		{
			base.Refresh();
			if (Item == null) return;
			Race.Value = Item.Race;
			Affinity.Value = Item.Affinity;
			MonsterTypeDefinition monsterTypeDefinition = GameDefinitions.MonsterTypes[Item.Race];
			if (monsterTypeDefinition == null) return;
			PopulateImages(monsterTypeDefinition.Images);
			BindingUtils.PopulateStrings(Labels, monsterTypeDefinition.Labels);
		}
	}
}
