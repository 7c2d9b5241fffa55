using System.Collections;
using UnityEngine;

namespace MileRa
{
    /// <summary>
    /// Bookmark to a live squad movement by id. It only does anything while that movement is still
    /// held in SquadMovementState.
    /// </summary>
    public class BookmarkDataTypeSquadMovement : BookmarkDataType
    {
        /////////////////////
        private const string BOOKMARK_SQUADMOVEMENT_KEY_ID = "squadId"; 

        // Data
        public string SquadID = string.Empty;

        /////////////////////	
        private BookmarkDataTypeSquadMovement()
        {
        }

        // Constructor
        public BookmarkDataTypeSquadMovement(string id)
        {
            // Save the JSON data for the Bookmark in a readily available format
            Hashtable jsonToEncode = new Hashtable();
            jsonToEncode[BookmarkDataTypeSquadMovement.BOOKMARK_SQUADMOVEMENT_KEY_ID] = id;

            this.SquadID = id;

            this.jsonData = JsonSerializer.Encode(jsonToEncode);

            // Set the type
            this.type = BookmarkTypes.SquadMovementLink;
        }

        // Method to take JSON data back into the Bookmark version of this class
        public static BookmarkDataTypeSquadMovement FromJSONData(string newJsonData)
        {
            BookmarkDataTypeSquadMovement newDataType = new BookmarkDataTypeSquadMovement();

            // Make a hashtable from the json data string, and pull out all our pertinent data
            Hashtable jsonContents = JsonSerializer.Decode(newJsonData) as Hashtable;

            // A missing key leaves SquadID at its initial value, and a non-string value gives null
            // through the as cast.
            if (jsonContents != null && jsonContents.ContainsKey(BookmarkDataTypeSquadMovement.BOOKMARK_SQUADMOVEMENT_KEY_ID) == true)
            {
                newDataType.SquadID = jsonContents[BookmarkDataTypeSquadMovement.BOOKMARK_SQUADMOVEMENT_KEY_ID] as string;
            }

            newDataType.jsonData = newJsonData;

            newDataType.type = BookmarkTypes.SquadMovementLink;

            return newDataType;
        }

        // Find the site the bookmark was linking to
        public override void ViewBookmark()
        {
            // We have to first check if the squad movement still exists
            SquadMovement squadMovement;

            // If the id is not found, nothing happens and no error is shown.
            if (MonoSingleton<SquadMovementState>.Instance.SquadMovements.TryGetValue(SquadID, out squadMovement))
            {
                // Then we can view it's coordinates
                Vector2 vector = squadMovement.LiveLocation;

                // The position is read when the link is opened, not when the bookmark was made.
                MapView.ViewCoordinates(vector, false, false);
            }
        }
    }
}
