/*
 * Drives the hero rename field. StartEditing fills it with the player's original name and enters
 * edit mode; ValidateName sets the text colour and the warning flag for a candidate; SubmitName
 * renames the local player, shows a dialog saying a rename token is needed, or leaves edit mode.
 */
using Lorsalio;
using Lorsalio.Localisation;
using Lorsalio.UI.Binding;
using UnityEngine;
using UnityEngine.UI;

namespace MileRa
{
    public class RenameHero : MonoBehaviour
    {
        [SerializeField]
        private InputField inputField;

        public readonly Bindable<bool> InEditMode = new Bindable<bool>();
        public readonly Bindable<Color> InputTextColour = new Bindable<Color>();
        public readonly Bindable<bool> ShowNameValidityWarning = new Bindable<bool>();

        [SerializeField]
        private Color validNameColour = Color.white;

        [SerializeField]
        private Color invalidNameColour = Color.white;

        [SerializeField]
        private Color originalNameColour = Color.white;

        public void StartEditing()
        {
            inputField.text = PlayerState.me.OriginalName;
            ValidateName(inputField.text);
            InEditMode.Value = true;
            inputField.Select();
        }
        public void CancelEditing()
        {
            InEditMode.Value = false;
        }


        /// <summary>
        /// Compares with OriginalName and validates without a previous name, so the current Name
        /// can show as valid here while SubmitName treats it as no change.
        /// </summary>
        public void ValidateName(string name)
        {
            if (name == PlayerState.me.OriginalName)
            {
                InputTextColour.Value = originalNameColour;
                ShowNameValidityWarning.Value = false;
            }
            else if (IsNameChangeValid(name))
            {
                InputTextColour.Value = validNameColour;
                ShowNameValidityWarning.Value = false;
            }
            else
            {
                InputTextColour.Value = invalidNameColour;
                ShowNameValidityWarning.Value = true;
            }
        }

        public void OnEnable()
        {
            InEditMode.Value = false;
        }

        public void SubmitName(string name)
        {
            if (IsNameChangeValid(name, PlayerState.me.Name))
            {
                // A token is needed only once the player has chosen a name, so the first rename
                // goes ahead with no tokens. Either way, edit mode closes afterwards.
                if (PlayerState.me.HasChosenName && PlayerState.me.GetResourceCurrentAmount(Resources.HeroRenameToken) == 0)
                {
                    var header = new OptionallyLocalisedString(Strings.RENAME_TOKEN_REQUIRED);
                    var message = new OptionallyLocalisedString(Strings.MENU_INSUFFICIENT_RESOURCES);
                    GeneralInfoDialog.ShowDialog(message, header);
                }
                else
                    MonoSingleton<PlayerState>.Instance.RenameLocalPlayer(name);

                CancelEditing();
            }
            else if (name == PlayerState.me.Name)
            {
                CancelEditing();
            }
        }

        /// <summary>
        /// Checks in order: not null or empty, no leading or trailing whitespace, different from
        /// previousName, and length within the minimum and limit settings inclusive. With a minimum
        /// of 3 and a limit of 16, "Al" fails, "Ali" passes and " Ali" fails.
        /// </summary>
        public static bool IsNameChangeValid(string name, string previousName = null)
        {
            if (string.IsNullOrEmpty(name))
                return false;

            // Prevent string with trailing whitespace
            if (name.Trim() != name)
                return false;

            // Prevent the case where the user is just doing nothing.
            if (name == previousName)
                return false;

            if (name.Length < GameDefinitions.GlobalSettingAsInt(GlobalSettings.PlayerNameCharacterMin))
                return false;

            if (name.Length > GameDefinitions.GlobalSettingAsInt(GlobalSettings.PlayerNameCharacterLimit))
                return false;

            return true;
        }
    }
}
