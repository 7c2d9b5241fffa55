using System.Collections;

namespace MileRa
{
    /// <summary>
    /// Bookmark to an alliance by id, stored as JSON of the form {"allianceId": id}. No kingdom is
    /// written, so kingdom stays null for this type.
    /// </summary>
    public class BookmarkDataTypeAlliance : BookmarkDataType
    {
        /////////////////////
        private const string BOOKMARK_ALLIANCE_KEY = "allianceId";

        // Data
        private string allianceID;

        /////////////////////	
        private BookmarkDataTypeAlliance()
        {
        }

        // Constructor
        public BookmarkDataTypeAlliance(string allianceID)
        {
            // Save the JSON data for the Bookmark in a readily available format
            Hashtable jsonToEncode = new Hashtable();
            jsonToEncode[BookmarkDataTypeAlliance.BOOKMARK_ALLIANCE_KEY] = allianceID;

            this.allianceID = allianceID;

            this.jsonData = JsonSerializer.Encode(jsonToEncode);

            // Set the type
            this.type = BookmarkTypes.AllianceLink;
        }

        public string GetAllianceId()
        {
            return this.allianceID;
        }

        // Method to take JSON data back into the Bookmark version of this class
        public static BookmarkDataTypeAlliance FromJSONData(string newJsonData)
        {
            // The private constructor leaves allianceID null, and it stays null when the key is
            // absent.
            BookmarkDataTypeAlliance newDataType = new BookmarkDataTypeAlliance();

            // Make a hashtable from the json data string, and pull out all our pertinent data
            Hashtable jsonContents = JsonSerializer.Decode(newJsonData) as Hashtable;

            if (jsonContents.ContainsKey(BookmarkDataTypeAlliance.BOOKMARK_ALLIANCE_KEY) == true)
            {
                newDataType.allianceID = (string)jsonContents[BookmarkDataTypeAlliance.BOOKMARK_ALLIANCE_KEY];
            }

            // The incoming string is kept as it is rather than re-encoded, so the stored JSON
            // round-trips unchanged.
            newDataType.jsonData = newJsonData;

            newDataType.type = BookmarkTypes.AllianceLink;

            return newDataType;
        }

        // We actually want to do a server request to check if this is a valid alliance, and this might also make the bookmark invalid
        public override void ViewBookmark()
        {
            // The page is opened in the lookup callback. A null result counts as a missing
            // alliance and shows the error dialog instead of the profile.
            MonoSingleton<AllianceState>.Instance.GetAllianceAsync(this.allianceID, delegate (AllianceData alliance) {

                if (alliance != null)
                {
                    MonoSingleton<AllianceState>.Instance.ShowAllianceProfilePage(this.allianceID);
                }
                else
                {
                    GeneralInfoDialogParameters pageParams = new GeneralInfoDialogParameters(Strings.ALLIANCE_NOT_FOUND, Strings.ERROR_BOOKMARK_INVALID_TITLE, Strings.BUTTON_OK, null);
                    Lorsalio.UI.DialogSystem.Instance.ShowPage(new Lorsalio.UI.GuiPageData(Lorsalio.UI.GuiPageIdentifier.s_dialog_general_info, pageParams));
                }
            });
        }
    }
}
