/*
 * Wraps a server interstitial, keeping the raw message in Data and deriving the display message,
 * type and priority from the type's definition. Refresh can run again with newer data; the ID set
 * by the constructor is kept.
 */
using Lorsalio.Localisation;

namespace MileRa
{
	/// <summary>
	/// An interstitial message shown to the player.
	/// </summary>
	public class Interstitial : NetworkItem
	{
		public Interstitial(Lorsalio.Server.Interstitial interstitial)
		{
			Id = interstitial.id;
			Refresh(interstitial);
		}

		public string Id { get; private set; }
		public OptionallyLocalisedString Message { get; private set; }
		public InterstitialTypes Type { get; private set; }
		public int Priority { get; private set; }
		public Lorsalio.Server.Interstitial Data { get; private set; }

		/// <summary>
		/// Refreshes the interstitial.
		/// </summary>
		/// <param name="interstitial"></param>
		public void Refresh(Lorsalio.Server.Interstitial interstitial)
		{
			Data = interstitial;
			Message = new OptionallyLocalisedString(interstitial.message);
			Type = (InterstitialTypes)interstitial.type;
			InterstitialDefinition definition = GameDefinitions.InterstitialTypes[Type];
			// Priority falls back to zero when the lookup gives a null definition.
			Priority = definition != null ? definition.Priority : 0;
		}
	}
}
