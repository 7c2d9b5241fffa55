/*
 * Lets the player name a bookmark and then either save it or share it straight to chat. On enable
 * it reads the bookmark data and a suggested name from the parent page's parameters and prefills
 * the input. Both actions do nothing when the name is empty, and sharing also queues a
 * confirmation toast.
 */
using Lorsalio.Localisation;
using Lorsalio.UI;
using UnityEngine;
using UnityEngine.UI;

namespace MileRa
{
    public class SetBookmarkNameDialogParameters : GuiPageParameters
    {
        public BookmarkDataType bookmarkData;
        public string bookmarkName;

        public SetBookmarkNameDialogParameters(BookmarkDataType bookmarkData, string bookmarkName)
        {
            this.bookmarkData = bookmarkData;
            this.bookmarkName = bookmarkName;
        }
        public SetBookmarkNameDialogParameters(BookmarkDataType bookmarkData, string bookmarkName, string snapshotHash)
        {
            this.bookmarkData = bookmarkData;
            this.bookmarkName = bookmarkName;
        }
    }

    public class SetBookmarkNameDialog : MonoBehaviour
    {
        [SerializeField]
        public InputField NewBookmarkName;

        private SetBookmarkNameDialogParameters pageParameters;

        private void OnEnable()
        {
            // Read on every enable, so reopening the page picks up new parameters. If the parent
            // GuiPage carries a different non-null parameter type, this cast throws.
            pageParameters = (SetBookmarkNameDialogParameters)gameObject.GetComponentInParent<GuiPage>().PageParameters;

            if (NewBookmarkName != null)
            {
                NewBookmarkName.text = pageParameters.bookmarkName;
            }
        }

        public void ConfirmName()
        {
            // An empty input saves nothing. Any non-empty text is used as the name, even text made
            // only of spaces.
            if (NewBookmarkName.text.Length > 0)
            {
                BookmarkState.Instance.AddBookmark(pageParameters.bookmarkData, NewBookmarkName.text);
            }
        }

        public void ShareDirectToChat()
        {
            if (NewBookmarkName.text.Length > 0)
            {
                // Shares using the typed name, the bookmark's JSON payload and its type. The toast
                // below is queued only on this non-empty path.
                BookmarkState.Instance.ShareBookmark(NewBookmarkName.text, pageParameters.bookmarkData.jsonData, pageParameters.bookmarkData.type);
                OptionallyLocalisedString title = new OptionallyLocalisedString(Strings.TOAST_BOOKMARK_SHARED);
                OptionallyLocalisedString message = new OptionallyLocalisedString(Strings.TOAST_BOOKMARK_SHARED_MESSAGE);
                ToastMessage toast = new ToastMessage(NotificationTypes.BookmarkShared, message, title);
                ToastSystem.Instance.QueueToast(toast);
            }
        }
    }
}
