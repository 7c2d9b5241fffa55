/*
 * Lets the player rename a saved bookmark. OnEnable copies the current name from the parent page's
 * parameters into the input field, and ConfirmRename stores the edited name under the bookmark id.
 */
using System;
using Lorsalio.UI;
using UnityEngine;
using UnityEngine.UI;

namespace MileRa
{
    public class RenameBookmarkDialogParameters : GuiPageParameters
    {
        public string bookmarkId;
        public string bookmarkName;

        public RenameBookmarkDialogParameters(string bookmarkId, string bookmarkName)
        {
            this.bookmarkId = bookmarkId;
            this.bookmarkName = bookmarkName;
        }
    }

    public class RenameBookmarkDialog : MonoBehaviour
    {
        [SerializeField] public InputField NewBookmarkName;

        private RenameBookmarkDialogParameters pageParameters;

        private void OnEnable()
        {
            // The cast throws if the parent page holds parameters of another type.
            pageParameters = (RenameBookmarkDialogParameters)gameObject.GetComponentInParent<GuiPage>().PageParameters;
            if (NewBookmarkName != null)
            {
                NewBookmarkName.text = pageParameters.bookmarkName;
            }
        }

        public void ConfirmRename()
        {
            string newName = NewBookmarkName.text.Trim();
            // The name is trimmed first, so "  Camp " becomes "Camp", and empty or whitespace-only
            // input changes nothing.
            if (newName.Length >= 1)
            {
                MonoSingleton<BookmarkState>.Instance.SetBookmarkName(pageParameters.bookmarkId, newName);
            }
        }
    }
}
