using Lorsalio.UI;
using System.Collections;

namespace MileRa
{
    /// <summary>
    /// Bookmark to a city tile. CityTile starts as Castle, which is what a bookmark gets when its
    /// JSON cannot be decoded or lacks the key.
    /// </summary>
    public class BookmarkDataTypeBuilding : BookmarkDataType
    {
        /////////////////////
        private const string BOOKMARK_CITYTILE_KEY = "citytile";

        // Data
        public CityTiles CityTile = CityTiles.Castle;

        /////////////////////	
        private BookmarkDataTypeBuilding()
        {
        }

        // Constructor
        public BookmarkDataTypeBuilding(CityTiles cityTile)
        {
            // Save the JSON data for the Bookmark in a readily available format
            Hashtable jsonToEncode = new Hashtable();
            // Stored as the enum's integer value, not its name.
            jsonToEncode[BOOKMARK_CITYTILE_KEY] = (int)cityTile;

            this.CityTile = cityTile;

            this.jsonData = JsonSerializer.Encode(jsonToEncode);

            // Set the type
            this.type = BookmarkTypes.BuildingLink;
        }

        // Method to take JSON data back into the Bookmark version of this class
        public static BookmarkDataTypeBuilding FromJSONData(string newJsonData)
        {
            BookmarkDataTypeBuilding newDataType = new BookmarkDataTypeBuilding();

            // Make a hashtable from the json data string, and pull out all our pertinent data
            Hashtable jsonContents = JsonSerializer.Decode(newJsonData) as Hashtable;

            if (jsonContents != null && jsonContents.ContainsKey(BOOKMARK_CITYTILE_KEY) == true)
            {
                // The value is read back as a number or a string and converted to the enum's integer.
                newDataType.CityTile = (CityTiles)(System.Convert.ToInt32(jsonContents[BOOKMARK_CITYTILE_KEY]));
            }

            newDataType.jsonData = newJsonData;

            newDataType.type = BookmarkTypes.BuildingLink;

            return newDataType;
        }

        // Find the site the bookmark was linking to
        public override void ViewBookmark()
        {
            // We need to either navigate to the city page, or ensure we are on the city page, and in either case select the correct tile
            if (Lorsalio.UI.MenuSystem.Instance.CurrentlyOpenPage != GuiPageIdentifier.s_menu_city_map)
            {
                // When the city page isn't open, the tile travels in CityPageParameters. When it
                // is open, the tile is found and selected directly.
                Lorsalio.UI.MenuSystem.Instance.MoveToPage(new Lorsalio.UI.GuiPageData(Lorsalio.UI.GuiPageIdentifier.s_menu_city_map, new CityPageParameters(this.CityTile)), false, null, true);
            }
            else
            {
                CityTile cityTile = MonoSingleton<CityMapView>.Instance.FindTile(this.CityTile);

                // FindTile can return null; then nothing is selected and no error is shown.
                if (cityTile != null)
                {
                    cityTile.OnSelected(true);
                }
            }
        }
    }
}
