using System.Collections;

namespace MileRa
{
    /// <summary>
    /// Bookmark to a card snapshot: the snapshot hash plus an integer card type, and both are
    /// passed when the snapshot is requested.
    /// </summary>
    public class BookmarkDataTypeCard : BookmarkDataType
    {
        /////////////////////
        private const string BOOKMARK_SNAPSHOT_KEY = "snapshotId";
        private const string BOOKMARK_CARDTYPE_KEY = "cardType";

        // Data
        public string snapshotHash;
        public int cardType;

        /////////////////////	
        private BookmarkDataTypeCard()
        {
        }

        // Constructor
        public BookmarkDataTypeCard(string snapshotHash, int cardType)
        {
            // Save the JSON data for the Bookmark in a readily available format
            Hashtable jsonToEncode = new Hashtable();
            jsonToEncode[BookmarkDataTypeCard.BOOKMARK_SNAPSHOT_KEY] = snapshotHash;
            // The card type is written as a string, e.g. 7 becomes "7", and int.Parse reads it
            // back.
            jsonToEncode[BookmarkDataTypeCard.BOOKMARK_CARDTYPE_KEY] = (cardType).ToString();

            this.snapshotHash = snapshotHash;
            this.cardType = cardType;

            this.jsonData = JsonSerializer.Encode(jsonToEncode);

            // Set the type
            this.type = BookmarkTypes.CustomMonsterSnapshot;
        }

        // Method to take JSON data back into the Bookmark version of this class
        public static BookmarkDataTypeCard FromJSONData(string newJsonData)
        {
            BookmarkDataTypeCard newDataType = new BookmarkDataTypeCard();

            // Make a hashtable from the json data string, and pull out all our pertinent data
            Hashtable jsonContents = JsonSerializer.Decode(newJsonData) as Hashtable;

            if (jsonContents.ContainsKey(BookmarkDataTypeCard.BOOKMARK_SNAPSHOT_KEY) == true)
            {
                newDataType.snapshotHash = (string)jsonContents[BookmarkDataTypeCard.BOOKMARK_SNAPSHOT_KEY];
            }

            // A missing key leaves cardType at 0.
            if (jsonContents.ContainsKey(BookmarkDataTypeCard.BOOKMARK_CARDTYPE_KEY) == true)
            {
                newDataType.cardType = int.Parse(jsonContents[BookmarkDataTypeCard.BOOKMARK_CARDTYPE_KEY] as string);
            }

            newDataType.jsonData = newJsonData; 

            // Card bookmarks carry the CustomMonsterSnapshot type, which separates them from other
            // "snapshotId" bookmarks.
            newDataType.type = BookmarkTypes.CustomMonsterSnapshot;

            return newDataType;
        }

        // Find the site the bookmark was linking to
        public override void ViewBookmark()
        {
            MonoSingleton<BookmarkState>.Instance.RequestCardSnapshot(this.snapshotHash, cardType);
        }
    }
}
