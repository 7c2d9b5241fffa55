using Lorsalio.UI;
using System.Collections;

namespace MileRa
{
    /// <summary>
    /// Bookmark to a chat room by id. Viewing it both joins the room and shows the messenger.
    /// </summary>
    public class BookmarkDataTypeChatRoom : BookmarkDataType
    {
        /////////////////////
        private const string BOOKMARK_CHAT_ROOM_KEY_ROOMID = "roomId";

        // Data
        public string RoomId;

        /////////////////////	
        private BookmarkDataTypeChatRoom()
        {
        }

        // Constructor
        public BookmarkDataTypeChatRoom(string roomId)
        {
            // Save the JSON data for the Bookmark in a readily available format
            Hashtable jsonToEncode = new Hashtable();
            jsonToEncode[BookmarkDataTypeChatRoom.BOOKMARK_CHAT_ROOM_KEY_ROOMID] = roomId;

            this.RoomId = roomId;

            this.jsonData = JsonSerializer.Encode(jsonToEncode);

            // Set the type
            this.type = BookmarkTypes.ChatRoomLink;
        }

        // Method to take JSON data back into the Bookmark version of this class
        public static BookmarkDataTypeChatRoom FromJSONData(string newJsonData)
        {
            BookmarkDataTypeChatRoom newDataType = new BookmarkDataTypeChatRoom();

            // Make a hashtable from the json data string, and pull out all our pertinent data
            Hashtable jsonContents = JsonSerializer.Decode(newJsonData) as Hashtable;

            // A missing key leaves RoomId null, which is then passed to the join request.
            if (jsonContents.ContainsKey(BookmarkDataTypeChatRoom.BOOKMARK_CHAT_ROOM_KEY_ROOMID) == true)
            {
                newDataType.RoomId = (string)jsonContents[BookmarkDataTypeChatRoom.BOOKMARK_CHAT_ROOM_KEY_ROOMID];
            }

            newDataType.jsonData = newJsonData;

            newDataType.type = BookmarkTypes.ChatRoomLink;

            return newDataType;
        }

        // Need to join this room and open the chat page
        public override void ViewBookmark()
        {
            // The join request is sent even when the messenger is already open, so following the
            // link from inside chat still joins the room.
            MonoSingleton<ChatState>.Instance.DoJoinRoomRequest(this.RoomId);

            // Navigation is skipped when the messenger is already the open page, so it is not
            // reopened.
            if (Lorsalio.UI.MenuSystem.Instance.CurrentlyOpenPage != GuiPageIdentifier.s_menu_chat_messenger)
            {
                Lorsalio.UI.MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_chat_messenger));
            }
        }
    }
}
