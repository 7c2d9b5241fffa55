namespace MileRa
{
    /// <summary>
    /// Client-side data class for bookmark storage and display. Kept separate from the server class for potential extensions.
    /// </summary>
    public class BookmarkData
    {
        /// <summary> The kind of bookmark this is (i.e. Chat). </summary>
        public readonly BookmarkTypes type;
        /// <summary> The server ID for the bookmark. </summary>
        public readonly string bookmarkId;
        /// <summary> The user displayed name for this bookmark (empty for most bookmark types). </summary>
        public readonly string bookmarkName;
        /// <summary> The server ID of the user that owns this bookmark. </summary>
        public readonly string playerId;
        /// <summary> The arbitrary bookmark data as a json-encoded string. </summary>
        public readonly string data;

        /// <summary>
        /// Direct constructor for bookmarks built on the client.
        /// </summary>
        public BookmarkData(BookmarkTypes type, string bookmarkId, string bookmarkName, string playerId, string data)
        {
            this.type = type;
            this.bookmarkId = bookmarkId;
            this.bookmarkName = bookmarkName;
            this.playerId = playerId;
            this.data = data;
        }

        public BookmarkData(Lorsalio.Server.Bookmark bookmark)
        {
            type = (BookmarkTypes)bookmark.type;
            bookmarkId = bookmark.bookmarkId;
            bookmarkName = bookmark.bookmarkName;
            playerId = bookmark.playerId;
            data = bookmark.data;
        }

        public BookmarkData(Lorsalio.ChatServer.ChatBookmark chatBookmark, string playerId)
        {
            type = (BookmarkTypes)chatBookmark.dataType;
            // A chat bookmark has no server ID, so a random GUID is used with '-' replaced by 'z'.
            // Each conversion yields a new ID, so converting the same chat bookmark twice produces
            // two distinct IDs.
            bookmarkId = System.Guid.NewGuid().ToString().Replace('-','z');
            bookmarkName = chatBookmark.name;
            this.playerId = playerId;
            data = chatBookmark.data;
        }
    }
}
