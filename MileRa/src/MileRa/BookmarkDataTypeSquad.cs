using System.Collections;

namespace MileRa
{
    /// <summary>
    /// Bookmark to a squad configuration snapshot by hash. It shares the "snapshotId" key with the
    /// battle-log, card and region bookmarks; UnitConfigSnapshot is what tells it apart.
    /// </summary>
    public class BookmarkDataTypeSquad : BookmarkDataType
    {
        /////////////////////
        private const string BOOKMARK_SNAPSHOT_KEY = "snapshotId"; 

        // Data
        public string snapshotHash;

        /////////////////////	
        private BookmarkDataTypeSquad()
        {
        }

        // Constructor
        public BookmarkDataTypeSquad(string snapshotHash)
        {
            // Save the JSON data for the Bookmark in a readily available format
            Hashtable jsonToEncode = new Hashtable();
            jsonToEncode[BookmarkDataTypeSquad.BOOKMARK_SNAPSHOT_KEY] = snapshotHash;

            this.snapshotHash = snapshotHash;

            this.jsonData = JsonSerializer.Encode(jsonToEncode);

            // Set the type
            this.type = BookmarkTypes.UnitConfigSnapshot;
        }

        // Method to take JSON data back into the Bookmark version of this class
        public static BookmarkDataTypeSquad FromJSONData(string newJsonData)
        {
            BookmarkDataTypeSquad newDataType = new BookmarkDataTypeSquad();

            // Make a hashtable from the json data string, and pull out all our pertinent data
            Hashtable jsonContents = JsonSerializer.Decode(newJsonData) as Hashtable;

            // A missing key leaves snapshotHash null, and that null is passed to
            // RequestSquadSnapshot.
            if (jsonContents.ContainsKey(BookmarkDataTypeSquad.BOOKMARK_SNAPSHOT_KEY) == true)
            {
                newDataType.snapshotHash = (string)jsonContents[BookmarkDataTypeSquad.BOOKMARK_SNAPSHOT_KEY];
            }

            newDataType.jsonData = newJsonData;

            newDataType.type = BookmarkTypes.UnitConfigSnapshot;

            return newDataType;
        }

        // Find the site the bookmark was linking to
        public override void ViewBookmark()
        {
            MonoSingleton<BookmarkState>.Instance.RequestSquadSnapshot(this.snapshotHash);
        }
    }
}
