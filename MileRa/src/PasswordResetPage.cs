using UnityEngine;
using Lorsalio;
using Lorsalio.Localisation;
using Lorsalio.UI;
using UnityEngine.UI;
using HLPlugin;
using MileRa;

/// <summary>
/// Parameters to be used by the PasswordResetPage - contains an optional error variable to display should a password reset fail.
/// </summary>
[System.Serializable]
public class PasswordResetPageParameters : GuiPageParameters
{
    /// <summary>
    /// A null value means there is no error to show when the page opens.
    /// </summary>
    public OptionallyLocalisedString PasswordResetError;

    public PasswordResetPageParameters(OptionallyLocalisedString passwordResetError)
    {
        PasswordResetError = passwordResetError;
    }
}

/// <summary>
/// Custom handling for the password reset part of the PasswordResetServer - displays a user interface and allows a player to enter an email address to request a password reset link.
/// Handles showing a user interface, and requesting a new password reset - utilising the PasswordResetServer singleton.
/// </summary>
public class PasswordResetPage : MonoBehaviour 
{
    [SerializeField]
    private InputField m_email;

    private PasswordResetPageParameters m_pageParameters;

	#region Public Methods

    /// <summary>
    /// Request a new password reset key from the PasswordResetServer
    /// </summary>
	public void AttemptResetPassword()
	{
        // A click while a reset request is already in flight is ignored, so only one request is
        // sent at a time.
        if (!PasswordResetServer.Instance.SendingRequest)
        {
            if (string.IsNullOrEmpty(m_email.text))
            {
                GeneralInfoDialogParameters parameters = new GeneralInfoDialogParameters(Strings.PASSWORD_RESET_INVALID_REQUEST, Strings.PASSWORD_RESET_ERROR, Strings.BUTTON_OK);
                DialogSystem.Instance.EnqueuePage(new GuiPageData(GuiPageIdentifier.s_dialog_general_info, parameters));
            }
            else
            {
                // The reset dialog closes before the loading page takes over the menu.
                DialogSystem.Instance.CloseCurrentPage();

                // The email is kept on the server singleton so OnEnable can refill the field when
                // the page is shown again.
                PasswordResetServer.Instance.Email = m_email.text;

                LoadingPageParameters loadingParams = new LoadingPageParameters(PasswordResetServer.AttemptPasswordReset);
                MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_loading_page, loadingParams));

                PropertyStore.Save();
            }
        }
	}

    /// <summary>
    /// Cancels a password reset operation - reversing back in the menu.
    /// </summary>
    public void CancelResetPassword()
    {
        DialogSystem.Instance.CloseCurrentPage();
    }

	#endregion

	#region MonoBehaviour Methods
 
	private void OnEnable()
	{
        // This direct cast throws if the page was opened with parameters of another type; null
        // parameters pass through as null.
        m_pageParameters = (PasswordResetPageParameters)gameObject.GetComponentInParent<GuiPage>().PageParameters;

        if (m_pageParameters != null && m_pageParameters.PasswordResetError != null)
        {
            GeneralInfoDialogParameters parameters = new GeneralInfoDialogParameters(m_pageParameters.PasswordResetError, new OptionallyLocalisedString(Strings.PASSWORD_RESET_ERROR));

            DialogSystem.Instance.EnqueuePage(new GuiPageData(GuiPageIdentifier.s_dialog_general_info, parameters));
        }

        m_email.text = PasswordResetServer.Instance.Email;
	}

	#endregion
}
