using Lorsalio.UI;
using System.Collections;

namespace MileRa
{
    // This class is used for linking to pages that do not require any parameteres passed in to go to them.
    public class BookmarkDataTypePage : BookmarkDataType
    {
        /////////////////////
        private const string BOOKMARK_PAGENAME_KEY = "pageName";

        // Data
        private GuiPageIdentifier pageId;
        private PageType pageType;

        /////////////////////	
        private BookmarkDataTypePage()
        {
        }

        /// <summary>
        /// This is the only way to create this type, since there is no public constructor. The
        /// stored page name is resolved through GuiList together with pageType.
        /// </summary>
        public static BookmarkDataTypePage FromJSONData(string newJsonData, PageType pageType)
        {
            BookmarkDataTypePage newDataType = new BookmarkDataTypePage();

            // Make a hashtable from the json data string, and pull out all our pertinent data
            Hashtable jsonContents = JsonSerializer.Decode(newJsonData) as Hashtable;

            // A missing key leaves pageId at the enum's default value.
            if (jsonContents.ContainsKey(BOOKMARK_PAGENAME_KEY) == true)
            {
                newDataType.pageId = GuiList.SceneNameToIdentifier(GuiList.GetSceneName((string)jsonContents[BOOKMARK_PAGENAME_KEY], pageType));
            }

            newDataType.jsonData = newJsonData;

            newDataType.type = BookmarkTypes.PlayerLink;

            newDataType.pageType = pageType;

            return newDataType;
        }

        public GuiPageIdentifier GetPageIdentifier()
        {
            return this.pageId;
        }

        // Find the site the bookmark was linking to
        public override void ViewBookmark()
        {
            GuiPageData data = new GuiPageData(GetPageIdentifier());

            // pageType decides which system shows the page; any other value does nothing.
            switch(pageType)
            {
                case PageType.Dialog:
                    DialogSystem.Instance.ShowPage(data);
                    break;
                case PageType.Menu:
                    MenuSystem.Instance.MoveToPage(data);
                    break;
                case PageType.Overlay:
                    OverlaySystem.Instance.ShowPage(data);
                    break;
            }
        }
    }
}
