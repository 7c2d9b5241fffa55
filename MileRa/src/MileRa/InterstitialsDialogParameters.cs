/*
 * Parameter types for interstitial pages. The base carries the interstitial type, a message, label
 * string keys and an int per image type, all fixed at construction. Subclasses add a screen
 * location, subjugation data from the server, or alliance data. HeroStateDialog reads the player
 * subclass and binds its fields.
 */
using System.Collections.Generic;
using Lorsalio.Utils;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using Lorsalio.Localisation;
using UnityEngine;

namespace MileRa
{

	[System.Serializable]
	public class InterstitialsDialogParameters : GuiPageParameters
	{
		/// <summary>
		/// Readonly fields are set only by the constructor; the dictionaries they point to can
		/// still be changed.
		/// </summary>
		public readonly InterstitialTypes type;
		public readonly OptionallyLocalisedString message;
		public readonly Dictionary<LabelTypes, Strings> labels;
		/// <summary>
		/// Passed as-is to DialogUtilities.PopulateImages by HeroStateDialog.
		/// </summary>
		public readonly Dictionary<ImageTypes, int> images;

		public InterstitialsDialogParameters(InterstitialTypes type, OptionallyLocalisedString message, Dictionary<LabelTypes, Strings> labels, Dictionary<ImageTypes, int> images)
		{
			this.type = type;
			this.message = message;
			this.labels = labels;
			this.images = images;
		}
	}

	[System.Serializable]
	public class SmallInterstitialsDialogParameters : InterstitialsDialogParameters
	{
		public readonly Vector2 location;

		public SmallInterstitialsDialogParameters(InterstitialTypes type, OptionallyLocalisedString message, Dictionary<LabelTypes, Strings> labels, Dictionary<ImageTypes, int> images, Vector2 location) : base(type, message, labels, images)
		{
			this.location = location;
		}
	}

	[System.Serializable]
	public class PlayerInterstitialsDialogParameters : InterstitialsDialogParameters
	{
		/// <summary>
		/// May be null; HeroStateDialog then leaves its subjugation bindables unchanged.
		/// </summary>
		public readonly Lorsalio.Server.SubjugationInterstitialData subjugationData;

		public PlayerInterstitialsDialogParameters(InterstitialTypes type, OptionallyLocalisedString message, Dictionary<LabelTypes, Strings> labels, Dictionary<ImageTypes, int> images, Lorsalio.Server.SubjugationInterstitialData subjugationData) : base(type, message, labels, images)
		{
			this.subjugationData = subjugationData;
		}
	}

	[System.Serializable]
	public class AllianceInterstitialsDialogParameters : InterstitialsDialogParameters
	{
		public readonly Lorsalio.Server.AllianceInterstitialData allianceData;

		public AllianceInterstitialsDialogParameters(InterstitialTypes type, OptionallyLocalisedString message, Dictionary<LabelTypes, Strings> labels, Dictionary<ImageTypes, int> images, Lorsalio.Server.AllianceInterstitialData allianceData) : base(type, message, labels, images)
		{
			this.allianceData = allianceData;
		}
	}
}
