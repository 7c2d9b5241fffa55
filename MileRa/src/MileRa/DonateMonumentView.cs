using System.Collections.Generic;
using Lorsalio.Server;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using Lorsalio.Utils;
using Lorsalio.Websocket;
using UnityEngine;
using UnityEngine.UI;
using Resources = MileRa.Resources;

namespace MileRa
{
	/// <summary>
	/// Holds per-resource bound values for the monument donation screen, recomputed whenever the
	/// monument is set or the view is enabled.
	/// </summary>
	public class DonateMonumentView : MonoBehaviour
	{
		// Donate Amounts
		public readonly DictionaryWithNew<Resources, Bindable<long>> DonateAmountResources = new DictionaryWithNew<Resources, Bindable<long>>();

		// Needed to complete the upgrade
		public readonly DictionaryWithNew<Resources, Bindable<long>> NeededAmountResources = new DictionaryWithNew<Resources, Bindable<long>>();
		public readonly DictionaryWithNew<Resources, Bindable<long>> TotalNeededResources = new DictionaryWithNew<Resources, Bindable<long>>();

		// Player amount of resource
		public readonly DictionaryWithNew<Resources, Bindable<long>> PlayerAmountResources = new DictionaryWithNew<Resources, Bindable<long>>();

		// Max player can donate
		public readonly DictionaryWithNew<Resources, Bindable<long>> MaxDonationResources = new DictionaryWithNew<Resources, Bindable<long>>();

		public readonly Bindable<MonumentStates> Monumentstate = new Bindable<MonumentStates>();

		[SerializeField]
		private List<Slider> Sliders = new List<Slider>();

		// Converted to a Array, because the enum was returning a IEnumerable of Boxed types instead 
		private Resources[] resourceTypes = new Resources[]
		{
			Resources.Wood,
			Resources.Stone,
			Resources.Iron,
			Resources.Mana,
			Resources.Souls
		};

		/// <summary>
		/// Setting Monument through the property refreshes every value at once; writing the field
		/// directly skips that.
		/// </summary>
		private Monument _monument;

		[SerializeField]
		public Monument Monument
		{
			get { return _monument; }
			set
			{
				_monument = value;
				Refresh ();
			}
		}

		protected void OnEnable ()
		{
			Refresh ();
		}

		/// <summary>
		/// Refresh the DictionaryWithNews
		/// </summary>
		public void Refresh()
		{
			if (Monument == null)
				return;

			// What level of monument we want to get information for
			MonumentTierDefinition monumentTierDefinition;
			if (Monument.State == MonumentStates.ResourceDonation)
			{
				// While donations are open the costs come from the next tier, so Level + 1 must
				// exist in the tier table or the lookup throws.
				monumentTierDefinition = GameDefinitions.MonumentTierDefinitions[Monument.Level + 1];
			}
			else
			{
				monumentTierDefinition = GameDefinitions.MonumentTierDefinitions[Monument.Level];
			}

			// Iterate over the different resources
			foreach (var resourceType in resourceTypes)
			{
				// Set how many of the resource is needed to complete
				TotalNeededResources[resourceType].Value = monumentTierDefinition.Resources[resourceType];
				// Needed is the tier cost minus what has already been donated, e.g. 1000 cost with
				// 400 given leaves 600.
				NeededAmountResources[resourceType].Value = monumentTierDefinition.Resources[resourceType] -
				                                            Monument.ResourceTotals[resourceType];

				// Player's amount resources
				PlayerAmountResources[resourceType].Value =
					PlayerState.me.GetResourceCurrentAmount(resourceType, 0, false);

				// Find the minimum value from comparing these to Resources they currently have
				var neededValue = NeededAmountResources[resourceType].Value;
				var currentValue = PlayerAmountResources[resourceType].Value;
				// The slider ceiling is the smaller of what is still needed and what the player
				// holds, e.g. 600 needed and 250 held allows 250.
				var maxDonationValue = neededValue < currentValue ? neededValue : currentValue;

				MaxDonationResources[resourceType].Value = maxDonationValue;
			}
		}

		/// <summary>
		/// Reset the donation amounts to 0
		/// </summary>
		public void ResetDonationAmount()
		{
			// Iterate over resource types
			foreach (var resourceType in resourceTypes)
			{
				DonateAmountResources[resourceType].Value = 0;
			}

			// Iterate over the sliders and reset them
			foreach (var slider in Sliders)
			{
				slider.value = 0;
			}
		}

		/// <summary>
		/// Set the donation Amount of a resource, and apply the weighting percentage
		/// </summary>
		/// <param name="amount"></param>
		/// <param name="resource"></param>
		public void SetDonationAmount(float amount, Resources resource)
		{
			// The slider value is a fraction of the ceiling and the product is truncated, e.g. 0.5
			// of 250 gives 125 and 0.999 of 3 gives 2.
			var resourceAmount = (long) (amount * MaxDonationResources[resource].Value);
			DonateAmountResources[resource].Value = resourceAmount;
		}

		#region Public Code for sliders

		/// <summary>
		/// Set's the donation amount for Mana
		/// </summary>
		/// <param name="amount"></param>
		public void SetDonationAmountMana(float amount)
		{
			SetDonationAmount(amount, Resources.Mana);
		}

		/// <summary>
		/// Set's the donation amount for Iron
		/// </summary>
		/// <param name="amount"></param>
		public void SetDonationAmountIron(float amount)
		{
			SetDonationAmount(amount, Resources.Iron);
		}

		/// <summary>
		/// Set's the donation amount for Wood
		/// </summary>
		/// <param name="amount"></param>
		public void SetDonationAmountWood(float amount)
		{
			SetDonationAmount(amount, Resources.Wood);
		}

		/// <summary>
		/// Set's the donation amount for Stone
		/// </summary>
		/// <param name="amount"></param>
		public void SetDonationAmountStone(float amount)
		{
			SetDonationAmount(amount, Resources.Stone);
		}

		/// <summary>
		/// Set's the donation amount for Souls
		/// </summary>
		/// <param name="amount"></param>
		public void SetDonationAmountSouls(float amount)
		{
			SetDonationAmount(amount, Resources.Souls);
		}

		#endregion

		/// <summary>
		/// Only resources with a positive amount are sent; the amounts and sliders are zeroed right
		/// after sending, without waiting for the reply.
		/// </summary>
		public void Donate()
		{
			var message = new DonateToMonument ();
			
			// Iterate over all resources, add what we need to
			foreach (var resourceType in resourceTypes)
			{
				var amount = DonateAmountResources[resourceType];

				// Only add resources we want to donate
				if (amount > 0)
				{
					// The amount is narrowed to int for the message, so values above int.MaxValue
					// do not survive the cast.
					message.resources.Add (new Lorsalio.Server.ResourceAmount () { type = (int)resourceType, amount = (int)(long)amount });
				}
			}

			// Send the donate message
			GameServer4X.Send (message, _requestCallback, true);

			// Reset the donation amounts to 0
			ResetDonationAmount ();
		}

		public void InitiateUpgrade ()
		{
			var message = new InitiateUpgradeMonument ();

			// Send the upgrade message
			GameServer4X.Send (message, _requestCallback, true);
		}

		/// <summary>
		/// A zero status closes the current dialog page; any other status leaves the page open.
		/// </summary>
		private void _requestCallback (int messageId, int status)
		{
			if (status == Ack.STATUS_SUCCESS) {
				DialogSystem.Instance.CloseCurrentPage (GuiPageIdentifier.None);
			}
		}
	}
}
