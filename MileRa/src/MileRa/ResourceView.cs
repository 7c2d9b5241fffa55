/*
 * Shows a resource amount against the local player's holdings and keeps it current: OnEnable
 * subscribes Refresh to the player-resource update event and OnDisable removes it. Refresh reads
 * the resource definition and the player's current amount, then sets the affordability, cap,
 * headroom and duration bindables. It fills labels, images and flags and finishes with
 * ProcessLabels. ProcessLabels is static and also used by ResourceLootView; it replaces a "{0}"
 * placeholder in chosen labels with the amount granted by the resource's effect.
 */
using System;
using Lorsalio.Localisation;
using Lorsalio.UI.Binding;
using Lorsalio.Utils;

namespace MileRa
{
	public class ResourceView : ItemView<ResourceAmount>
	{
		public readonly Bindable<bool> CanAfford = new Bindable<bool>();
		public readonly Bindable<int> Amount = new Bindable<int>();
		public readonly Bindable<int> Level = new Bindable<int>();
		public readonly Bindable<int> MaxAmount = new Bindable<int>();
		public readonly Bindable<int> Headroom = new Bindable<int>();
		public readonly Bindable<int> CurrentAmount = new Bindable<int>();
		public readonly Bindable<TimeSpan> Duration = new Bindable<TimeSpan>();
		public readonly Bindable<bool> HideLabel = new Bindable<bool>();

		private static readonly LabelTypes[] defaultLabels = new LabelTypes[] { LabelTypes.Name, LabelTypes.Description, LabelTypes.FlavourText };

		public override void Refresh()
		{
			base.Refresh();
			// An absent item or the Nothing type counts as affordable, and every other bindable
			// keeps its previous value.
			if (Item == null || Item.Type == Resources.Nothing)
			{
				CanAfford.Value = true;
				return;
			}
			ResourceDefinition definition = GameDefinitions.Resources[Item.Type];
			int currentResourceAmount = PlayerState.me.GetResourceCurrentAmount(Item.Type);
			int maxAmount = definition.MaxAmount;

			Amount.Value = Item.Amount;
			Level.Value = Item.Level;
			// Duration reads Amount as seconds, so 3600 becomes a one-hour TimeSpan; it is set for
			// every resource class, time-based or not.
			Duration.Value = new TimeSpan(0, 0, Item.Amount);
			CurrentAmount.Value = currentResourceAmount;
			// Affordable when holding at least the amount: holding 50 against an amount of 50
			// gives true, holding 49 gives false.
			CanAfford.Value = currentResourceAmount >= Item.Amount;

			BindingUtils.PopulateStrings(Labels, definition.Label);

			PopulateImages(definition.Images);

			MaxAmount.Value = maxAmount;
			// Headroom is the definition cap minus the player's current holding, e.g. cap 500 and
			// a holding of 120 give 380.
			Headroom.Value = maxAmount - currentResourceAmount;
			HideLabel.Value = definition.HideLabel;

			BindingUtils.Populate(Flags, definition.Flag);

			ProcessLabels(Labels, Item.Type);
		}

		public static void ProcessLabels(DictionaryWithNew<LabelTypes, Bindable<string>> labels, Resources resourceType, LabelTypes[] desiredLabels = null)
		{
			ResourceDefinition definition = GameDefinitions.Resources[resourceType];
			if (desiredLabels == null)
				desiredLabels = defaultLabels;
			// Time-based classes format the effect amount as a duration and percent-style classes
			// as a plain number. Any other class leaves the labels untouched.
			bool timeBased = definition.Class == ResourceClasses.VipTime || definition.Class == ResourceClasses.ProductionSpeedUp || definition.Class == ResourceClasses.SpeedUp || definition.Class == ResourceClasses.Shield;
			bool percent = definition.Class == ResourceClasses.Pack || definition.Class == ResourceClasses.VipXp || definition.Class == ResourceClasses.ProductionSpeedUpPercent;

			if (timeBased || percent)
			{
				if (GameDefinitions.ResourceEffects.ContainsKey(resourceType))
				{

					// Unboxes one unit of the resource and uses only the first resulting amount;
					// that amount's type supplies the name passed as the second format argument.
					ResourceAmount resourceAmount = ResourceEffectDefinition.Unbox(resourceType, 1)[0];
					ResourceDefinition resourceAmountDefinition = GameDefinitions.Resources[resourceAmount.Type];

					string formattedAmount = null;
					if (timeBased)
						formattedAmount = TimeFormatting.LocaliseDuration(new TimeSpan(0, 0, resourceAmount.Amount), false, " ", ":");
					else
						formattedAmount = resourceAmount.Amount.ToString("N0");

					for (int i = 0; i < desiredLabels.Length; i++)
					{
						LabelTypes label = desiredLabels[i];
						Bindable<string> labelValue;
						if (labels.TryGetValue(label, out labelValue))
						{
							string oldString = labelValue.Value;
							// Only labels still holding a {0} placeholder are rewritten, and the
							// formatted text replaces the bindable's value, which is why Refresh
							// refills the labels before calling this.
							if (!string.IsNullOrEmpty(oldString) && oldString.Contains("{0}"))
								labelValue.Value = string.Format(oldString, formattedAmount, StringTable.GetString(resourceAmountDefinition.Label[LabelTypes.Name]));
						}
					}
				}
			}
		}

		protected override void OnEnable()
		{
			base.OnEnable();
			// While enabled, every player-resource update reruns Refresh, so CanAfford,
			// CurrentAmount and Headroom follow the player's spending.
			PlayerState._onUpdatePlayerResources += Refresh;
		}

		protected override void OnDisable()
		{
			base.OnDisable();
			PlayerState._onUpdatePlayerResources -= Refresh;
		}
	}




}
