using Lorsalio.UI;

namespace MileRa
{
    // This is the base class for different types of Bookmarks to inherit from. It is a data holder class for bookmarks
    // which holds the common data across all different types.
    public class BookmarkDataType
    {
        // Constants
        protected const string BOOKMARK_LOCATION_KEY_KINGDOM = "KINGDOM";

        // Data
        public BookmarkTypes type;
        /// <summary>
        /// This is the persisted form; each subclass keeps it in step with its typed fields.
        /// </summary>
        public string jsonData;
        public string kingdom;

        // How the bookmark functions
        public BookmarkDataType() { }

        public string GetBookmarkJSON()
        {
            return this.jsonData;
        }

        public BookmarkTypes GetBookmarkType()
        {
            return this.type;
        }

        public int GetBookmarkTypeInt()
        {
            // The enum's underlying integer.
            return (int)this.type;
        }

        // This is virtual so that it can be overridden by different child classes of BookmarkDataType
        public virtual void ViewBookmark() { }

        public bool IsValidKingdom()
        {
            // A null kingdom means the bookmark is not tied to one and always passes. Otherwise it
            // must equal the current server name exactly.
            return this.kingdom == null || this.kingdom.Equals(GameServer4X.ServerName.Value);
        }

        public void InvalidDataError()
        {
            GeneralInfoDialog.ShowDialog(Strings.ERROR_BOOKMARK_INVALID, Strings.ERROR_BOOKMARK_INVALID_TITLE, Strings.BUTTON_OK);
        }

        public void InvalidKingdomError()
        {
            GeneralInfoDialog.ShowDialog(Strings.ERROR_BOOKMARK_OTHER_KINGDOM, Strings.ERROR_BOOKMARK_INVALID_TITLE, Strings.BUTTON_OK);
        }
    }
}
