using System.Collections;

namespace MileRa
{
    /// <summary>
    /// Bookmark to a shared battle-log snapshot by hash. The "snapshotId" key is shared with the
    /// card, region and squad bookmarks; only the type field tells them apart.
    /// </summary>
    public class BookmarkDataTypeBattleLog : BookmarkDataType
    {
        /////////////////////
        private const string BOOKMARK_SNAPSHOT_KEY = "snapshotId";

        // Data
        public string snapshotHash;

        /////////////////////	
        private BookmarkDataTypeBattleLog()
        {
        }

        // Constructor
        public BookmarkDataTypeBattleLog(string snapshotHash)
        {
            // Save the JSON data for the Bookmark in a readily available format
            Hashtable jsonToEncode = new Hashtable();
            jsonToEncode[BookmarkDataTypeBattleLog.BOOKMARK_SNAPSHOT_KEY] = snapshotHash;

            this.snapshotHash = snapshotHash;

            this.jsonData = JsonSerializer.Encode(jsonToEncode);

            // Set the type
            this.type = BookmarkTypes.BattleLogSnapshot;
        }

        // Method to take JSON data back into the Bookmark version of this class
        public static BookmarkDataTypeBattleLog FromJSONData(string newJsonData)
        {
            BookmarkDataTypeBattleLog newDataType = new BookmarkDataTypeBattleLog();

            // Make a hashtable from the json data string, and pull out all our pertinent data
            Hashtable jsonContents = JsonSerializer.Decode(newJsonData) as Hashtable;

            // A missing key leaves snapshotHash null, and that null is still passed to
            // RequestBattleLogSnapshot when viewed.
            if (jsonContents.ContainsKey(BookmarkDataTypeBattleLog.BOOKMARK_SNAPSHOT_KEY) == true)
            {
                newDataType.snapshotHash = (string)jsonContents[BookmarkDataTypeBattleLog.BOOKMARK_SNAPSHOT_KEY];
            }

            newDataType.jsonData = newJsonData;

            newDataType.type = BookmarkTypes.BattleLogSnapshot;

            return newDataType;
        }

        // Find the site the bookmark was linking to
        public override void ViewBookmark()
        {
            MonoSingleton<BookmarkState>.Instance.RequestBattleLogSnapshot(this.snapshotHash);
        }
    }
}
