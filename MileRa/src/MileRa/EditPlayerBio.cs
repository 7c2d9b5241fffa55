/*
 * Lets the local player edit their own bio through an input field, and IsEditingBio tells bound UI
 * whether edit mode is on. Submitting writes the new text into local player state at once. It then
 * sends a change request to the server and restores the previous bio if the reply is not a
 * success.
 */
using Lorsalio.Localisation;
using Lorsalio.UI.Binding;
using Lorsalio.Websocket;
using UnityEngine;
using UnityEngine.UI;

namespace MileRa
{
    public class EditPlayerBio : MonoBehaviour
    {
        [SerializeField]
        InputField inputField;
        public readonly Bindable<bool> IsEditingBio = new Bindable<bool>();

        public Player Player { get; set; }

        /// <summary>
        /// True only when a player is assigned and it is the local player, so another player's bio
        /// can never enter edit mode or be submitted.
        /// </summary>
        private bool CanEdit { get { return Player != null && Player.PlayerId == PlayerState.me.PlayerId; } }

        public void StartEditing()
        {
            if (CanEdit)
            {
                // An empty bio shows a prompt string as the placeholder, which is never submitted.
                var placeholderText = inputField.placeholder as Text;
                if (placeholderText != null)
                {
                    placeholderText.text = StringTable.GetString(Strings.ENTER_DESCRIPTION);
                }
                inputField.text = Player.Bio ?? string.Empty;
                IsEditingBio.Value = true;
                inputField.Select();
            }
        }

        public void CancelEditing()
        {
            IsEditingBio.Value = false;
        }

        public void Submit()
        {
            IsEditingBio.Value = false;

            if (CanEdit)
            {
                var bio = inputField.text;
                // Captured before the local update so the reply callback can restore it on
                // failure.
                var oldBio = Player.Bio;
                PlayerState.me.SetBio(bio);
                GameServer4X.Send(new Lorsalio.Server.RequestChangeBio() { bio = bio },
                    (int messageId, int status) =>
                    {
                        if (status != Ack.STATUS_SUCCESS)
                        {
                            PlayerState.me.SetBio(oldBio);
                        }
                    });
            }
        }

        /// <summary>
        /// Clearing the flag on both enable and disable stops a panel from reappearing still in
        /// edit mode.
        /// </summary>
        protected virtual void OnEnable()
        {
            IsEditingBio.Value = false;
        }

        protected virtual void OnDisable()
        {
            IsEditingBio.Value = false;
        }
    }
}
