using System.Collections;

namespace MileRa
{
    /// <summary>
    /// Bookmark to a player profile by id. Like the map tile bookmark, it is bound to the kingdom
    /// it was made on.
    /// </summary>
    public class BookmarkDataTypePlayer : BookmarkDataType
    {
        /////////////////////
        private const string BOOKMARK_LOCATION_KEY_PLAYERID = "playerId";

        // Data
        private string playerID;

        /////////////////////	
        private BookmarkDataTypePlayer()
        {
        }

        // Constructor
        public BookmarkDataTypePlayer(string playerID)
        {
            // Captured at construction; viewing on a different server then shows the other-kingdom
            // error.
            string kingdomName = GameServer4X.ServerName.Value;

            // Save the JSON data for the Bookmark in a readily available format
            Hashtable jsonToEncode = new Hashtable();
            jsonToEncode[BookmarkDataTypePlayer.BOOKMARK_LOCATION_KEY_PLAYERID] = playerID;
            jsonToEncode[BOOKMARK_LOCATION_KEY_KINGDOM] = kingdomName;

            this.playerID = playerID;
            this.kingdom = kingdomName;

            this.jsonData = JsonSerializer.Encode(jsonToEncode);

            // Set the type
            this.type = BookmarkTypes.PlayerLink;
        }

        // Method to take JSON data back into the Bookmark version of this class
        public static BookmarkDataTypePlayer FromJSONData(string newJsonData)
        {
            BookmarkDataTypePlayer newDataType = new BookmarkDataTypePlayer();

            // Make a hashtable from the json data string, and pull out all our pertinent data
            Hashtable jsonContents = JsonSerializer.Decode(newJsonData) as Hashtable;

            // Both lookups guard against undecodable JSON, in which case playerID and kingdom both
            // stay null.
            if (jsonContents != null && jsonContents.ContainsKey(BookmarkDataTypePlayer.BOOKMARK_LOCATION_KEY_PLAYERID) == true)
            {
                newDataType.playerID = (string)jsonContents[BookmarkDataTypePlayer.BOOKMARK_LOCATION_KEY_PLAYERID];
            }

            if (jsonContents != null && jsonContents.ContainsKey(BOOKMARK_LOCATION_KEY_KINGDOM) == true)
            {
                newDataType.kingdom = jsonContents[BOOKMARK_LOCATION_KEY_KINGDOM] as string;
            }

            newDataType.jsonData = newJsonData;

            newDataType.type = BookmarkTypes.PlayerLink;

            return newDataType;
        }

        public string GetPlayerId()
        {
            return this.playerID;
        }

        // Find the site the bookmark was linking to
        public override void ViewBookmark()
        {
            // Checked before the kingdom, so a bookmark with no player id reports invalid data. A
            // null kingdom alone would pass the kingdom check.
            if(playerID == null)
            {
                InvalidDataError();
                return;
            }

            if (!IsValidKingdom())
            {
                InvalidKingdomError();
                return;
            }

            MonoSingleton<PlayerState>.Instance.ShowPlayerProfile(GetPlayerId(), false);
        }
    }
}
