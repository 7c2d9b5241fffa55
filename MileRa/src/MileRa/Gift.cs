using Lorsalio.Localisation;
using System.Collections.Generic;

namespace MileRa
{
	/// <summary>
	/// A gift sent to the player.
	/// </summary>
	public class Gift : NetworkItem
	{
		public Gift(Lorsalio.Server.Gift gift)
		{
			Id = gift.id;
			Refresh(gift);
		}

		/// <summary>
		/// The unique ID of this gift.
		/// </summary>
		public string Id { get; private set; }

		/// <summary>
		/// The gift's description.
		/// </summary>
		public OptionallyLocalisedString Description { get; private set; }

		/// <summary>
		/// The server timestamp when this gift was sent.
		/// </summary>
		public ulong SentTime { get; private set; }

		/// <summary>
		/// The server timestamp when this gift expires.
		/// </summary>
		public ulong ExpiryTime { get; private set; }

		/// <summary>
		/// The resources contained in this gift.
		/// </summary>
		public List<ResourceAmount> Contents { get; private set; }

		/// <summary>
		/// The cards contained in this gift.
		/// </summary>
		public List<Card> Cards { get; private set; }

		/// <summary>
		/// Refreshes the gift.
		/// </summary>
		/// <param name="gift"></param>
		public void Refresh(Lorsalio.Server.Gift gift)
		{
			Description = new OptionallyLocalisedString(gift.description);
			SentTime = (ulong)gift.sentTime;
			ExpiryTime = (ulong)gift.expiryTime;

			Contents = new List<ResourceAmount>();
			foreach (var content in gift.contents)
			{
				Contents.Add(new ResourceAmount(content));
			}
			// Sorting uses ResourceAmount's own ordering.
			Contents.Sort();

			Cards = new List<Card>();
			foreach (int card in gift.cards)
			{
				// Every card ID is built as a Monster; the int is cast to MonsterTypes with no
				// check.
				Cards.Add(new Monster((MonsterTypes)card));
			}
		}
	}
}
