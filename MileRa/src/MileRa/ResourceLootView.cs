/*
 * Displays one resource reward. Refresh looks up the item's resource definition for its images,
 * label and loot category and exposes the type and amount as bindables. It then runs the labels
 * through ResourceView.ProcessLabels so that placeholder text is filled in. RunActivation reveals
 * an optional visuals object, and ShowDetail opens the loot info dialog for the item's resource
 * type.
 */
using Lorsalio.UI.Binding;
using UnityEngine;
using Lorsalio.UI;

namespace MileRa
{
	public class ResourceLootView : ItemView<ResourceAmount>
	{
		public readonly Bindable<Resources> Type = new Bindable<Resources>();
		public readonly Bindable<int> MaxAmount = new Bindable<int>();
		public readonly Bindable<LootCategories> Category = new Bindable<LootCategories>();

		[SerializeField] GameObject resourceLootVisuals;

		public override void Refresh()
		{
			base.Refresh();
			if (Item == null)
				return;

			Type.Value = Item.Type;
			// Here MaxAmount carries the reward's own amount, not the definition cap that
			// ResourceView puts in its MaxAmount.
			MaxAmount.Value = Item.Amount;

			Category.Value = GameDefinitions.Resources[Type.Value].LootCategory;

			PopulateImages(GameDefinitions.Resources[Type.Value].Images);

			PopulateLabels(GameDefinitions.Resources[Type.Value].Label);

			ResourceView.ProcessLabels(Labels, Item.Type);
		}

		public override void RunActivation()
		{
			if (resourceLootVisuals != null)
			{
				resourceLootVisuals.SetActive(true);
			}
		}

		public void ShowDetail()
		{
			if (Item == null)
				return;
			DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_loot_info, new LootInfoDialog.LootInfoDialogParameters(Item.Type)));
		}
	}
}
