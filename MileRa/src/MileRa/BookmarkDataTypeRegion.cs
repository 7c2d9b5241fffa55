using System.Collections;

namespace MileRa
{
    /// <summary>
    /// Bookmark to a map region snapshot by hash. It uses the "snapshotId" key also used by the
    /// battle-log, card and squad bookmarks; the MapSnapshot type keeps them apart.
    /// </summary>
    public class BookmarkDataTypeRegion : BookmarkDataType
    {
        /////////////////////
        private const string BOOKMARK_SNAPSHOT_KEY = "snapshotId"; 

        // Data
        public string snapshotHash;

        /////////////////////	
        private BookmarkDataTypeRegion()
        {
        }

        // Constructor
        public BookmarkDataTypeRegion(string snapshotHash)
        {
            // Save the JSON data for the Bookmark in a readily available format
            Hashtable jsonToEncode = new Hashtable();
            jsonToEncode[BookmarkDataTypeRegion.BOOKMARK_SNAPSHOT_KEY] = snapshotHash;

            this.snapshotHash = snapshotHash;

            this.jsonData = JsonSerializer.Encode(jsonToEncode);

            // Set the type
            this.type = BookmarkTypes.MapSnapshot;
        }

        // Method to take JSON data back into the Bookmark version of this class
        public static BookmarkDataTypeRegion FromJSONData(string newJsonData)
        {
            BookmarkDataTypeRegion newDataType = new BookmarkDataTypeRegion();

            // Make a hashtable from the json data string, and pull out all our pertinent data
            Hashtable jsonContents = JsonSerializer.Decode(newJsonData) as Hashtable;

            // A missing key leaves snapshotHash null, and that null is passed to
            // RequestRegionSnapshot.
            if (jsonContents.ContainsKey(BookmarkDataTypeRegion.BOOKMARK_SNAPSHOT_KEY) == true)
            {
                newDataType.snapshotHash = (string)jsonContents[BookmarkDataTypeRegion.BOOKMARK_SNAPSHOT_KEY];
            }

            newDataType.jsonData = newJsonData;

            newDataType.type = BookmarkTypes.MapSnapshot;

            return newDataType;
        }

        // Find the site the bookmark was linking to
        public override void ViewBookmark()
        {
            MonoSingleton<BookmarkState>.Instance.RequestRegionSnapshot(this.snapshotHash);
        } 
    }
}
