using Lorsalio.ChatServer;
using Lorsalio.UI;
using Lorsalio.UI.Binding;

using Lorsalio.Server;

namespace MileRa
{
	/// <summary>
	/// Player class used to hide the implimentation of the Player object,
	/// we can represent a Player as either the actual lorsalio Player 
	/// object or something Null as a player may not exist.
	/// </summary>
	public class Subjugator
	{
		private Lorsalio.Server.Subjugator subjugatorDefinition = null;

		/// <summary>
		/// Accepts null, standing for a subjugator that does not exist.
		/// </summary>
		public Subjugator(Lorsalio.Server.Subjugator subjugatorDefinition)
		{
			this.subjugatorDefinition = subjugatorDefinition;
		}

		public string Id
		{
			get
			{ return subjugatorDefinition != null ? subjugatorDefinition.subjugatorId : string.Empty; }
		}

		/// <summary>
		/// A null definition counts as a player, so this gives true for it.
		/// </summary>
		public bool IsPlayer
		{
			get
			{
				return subjugatorDefinition != null ? subjugatorDefinition.isPlayer : true;
			}
		}

		public string Name
		{
			get { return subjugatorDefinition != null ? subjugatorDefinition.subjugatorName : string.Empty; }
		}

		/// <summary>
		/// Compares by id against a Player, an alliance or another Subjugator. It is not symmetric,
		/// because those other types decide their own equality.
		/// </summary>
		public override bool Equals(object obj)
		{
			var other = obj as Player;
			if (other != null)
			{
				return other.PlayerId == Id;
			}

			var otherAlliance = obj as AllianceData;
			if (otherAlliance != null)
			{
				return otherAlliance.AllianceDefinition.allianceId == Id;
			}

			var otherPlayer = obj as Subjugator;

			return otherPlayer != null && Id == otherPlayer.Id;
		}

		/// <summary>
		/// Hashes the same Id that Equals compares; a null definition hashes as the empty string.
		/// </summary>
		public override int GetHashCode()
		{
			return Id.GetHashCode();
		}
	}
}
