/*
 * Previews a bookmark passed in page parameters and lets the player save it. OnEnable reads the
 * parameters from the parent page, so the page's parameters must be set before this component is
 * enabled.
 */
using Lorsalio.UI;
using UnityEngine;
using UnityEngine.UI;

namespace MileRa
{
    public class PreviewBookmarkDialogParameters : GuiPageParameters
    {
        public BookmarkData BookmarkData;

        public PreviewBookmarkDialogParameters(BookmarkData bookmarkData)
        {
            BookmarkData = bookmarkData;
        }
    }
    
    public class PreviewBookmarkDialog : MonoBehaviour
    {
        [SerializeField]
        public BookmarkEntryView EntryView;

        [SerializeField]
        public Button SaveButton;

        private PreviewBookmarkDialogParameters PageParameters;
        private BookmarkDataType BookmarkData;

        private void OnEnable()
        {
            PageParameters = (PreviewBookmarkDialogParameters)gameObject.GetComponentInParent<GuiPage>().PageParameters;
            EntryView.Item = PageParameters.BookmarkData;

            // Wraps the entry's data and type so that the existing-bookmark check and the save use
            // the same key.
            BookmarkData = new BookmarkDataType();
            BookmarkData.jsonData = EntryView.Item.data;
            BookmarkData.type = EntryView.Item.type;
            
            SaveButton.interactable = !MonoSingleton<BookmarkState>.Instance.HasBookmark(BookmarkData);
        }

        public void SaveBookmark()
        {
            MonoSingleton<BookmarkState>.Instance.AddBookmark(this.BookmarkData, EntryView.Item.bookmarkName);
            // Disabled after saving so that further clicks cannot add it again.
            SaveButton.interactable = false;
        }
    }
}
