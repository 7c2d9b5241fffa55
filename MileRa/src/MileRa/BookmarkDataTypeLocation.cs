using System.Collections;
using UnityEngine;

namespace MileRa
{
    /// <summary>
    /// Bookmark to a map tile. Coordinates are stored with the kingdom they were taken on, and
    /// viewing is refused on any other kingdom.
    /// </summary>
    public class BookmarkDataTypeLocation : BookmarkDataType
    {
        /////////////////////
        private const string BOOKMARK_LOCATION_KEY_X = "X";
        private const string BOOKMARK_LOCATION_KEY_Y = "Y";

        // Data
        public int x;
        public int y;

        /////////////////////	
        private BookmarkDataTypeLocation()
        {
        }

        // Constructor
        public BookmarkDataTypeLocation(int locationX, int locationY)
        {

            // Captured at construction, so the bookmark is bound to the server that is current
            // when it is made.
            string kingdomName = GameServer4X.ServerName.Value;

            // Save the JSON data for the Bookmark in a readily available format
            Hashtable jsonToEncode = new Hashtable();
            // Coordinates are stored as strings, e.g. (12, -3) becomes "12" and "-3", and
            // int.Parse reads them back.
            jsonToEncode[BOOKMARK_LOCATION_KEY_X] = locationX.ToString();
            jsonToEncode[BOOKMARK_LOCATION_KEY_Y] = locationY.ToString();
            jsonToEncode[BOOKMARK_LOCATION_KEY_KINGDOM] = kingdomName;

            this.x = locationX;
            this.y = locationY;
            this.kingdom = kingdomName;

            this.jsonData = JsonSerializer.Encode(jsonToEncode);

            // Set the type
            this.type = BookmarkTypes.MapTileLink;
        }

        // Method to take JSON data back into the Bookmark version of this class
        public static BookmarkDataTypeLocation FromJSONData(string newJsonData)
        {
            BookmarkDataTypeLocation newDataType = new BookmarkDataTypeLocation();

            // Make a hashtable from the json data string, and pull out all our pertinent data
            Hashtable jsonContents = JsonSerializer.Decode(newJsonData) as Hashtable;

            // If the JSON can't be decoded, the bookmark gets (0, 0) and a null kingdom, and a
            // null kingdom passes IsValidKingdom.
            if(jsonContents != null)
            {
                if( jsonContents.ContainsKey(BOOKMARK_LOCATION_KEY_X) == true)
                {
                    newDataType.x = int.Parse(jsonContents[BOOKMARK_LOCATION_KEY_X] as string);
                } 

                if (jsonContents.ContainsKey(BOOKMARK_LOCATION_KEY_Y) == true)
                {
                    newDataType.y = int.Parse(jsonContents[BOOKMARK_LOCATION_KEY_Y] as string);
                }

                if (jsonContents.ContainsKey(BOOKMARK_LOCATION_KEY_KINGDOM) == true)
                {
                    newDataType.kingdom = jsonContents[BOOKMARK_LOCATION_KEY_KINGDOM] as string;
                }
            }

            newDataType.jsonData = newJsonData;

            newDataType.type = BookmarkTypes.MapTileLink;

            return newDataType;
        }

        // Find the site the bookmark was linking to
        public override void ViewBookmark()
        {
            // The kingdom check comes first, so the map never moves to coordinates taken on
            // another server.
            if (!IsValidKingdom())
            {
                InvalidKingdomError();
                return;
            }

            MapView.ViewCoordinates(this.GetVector());
        }

        // Get a vector2 from this bookmark data
        public Vector2 GetVector()
        {
            // Integer coordinates become floats, e.g. (12, -3) gives (12f, -3f).
            return new Vector2(this.x, this.y);
        }
    }
}
