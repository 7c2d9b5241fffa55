/*
 * Picks, from a tile's bases, the one the local player may see: a public base, a base owned by the
 * player, or a base owned by the player's alliance.
 */
using Lorsalio.Server;
using Lorsalio.Utils;
namespace MileRa
{
    public static class TileDataExtensions
	{
		private const int NoPrivacyTypeCRC = -438855695;
		private const int PersonalPrivacyTypeCRC = -1759624676;
		private const int AlliancePrivacyTypeCRC = 1433811852;

		public static BaseTileData GetFilteredBase(this TileData tileData)
		{
			// Find returns the first qualifying base in list order. Because && binds tighter than
			// ||, each privacy type is checked only against its own id.
			return tileData.bases.Find((BaseTileData baseTile) => {
					return baseTile.privacyType == NoPrivacyTypeCRC ||
							baseTile.privacyType == PersonalPrivacyTypeCRC && PlayerState.me.PlayerId == baseTile.privacyId ||
							baseTile.privacyType == AlliancePrivacyTypeCRC && PlayerState.me.AllianceId == baseTile.privacyId;
			});
		}
	}
}
