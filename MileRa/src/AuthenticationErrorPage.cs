/*
 * Shows an authentication failure: on enable it reads its parameters from the parent GuiPage and
 * queues a general info dialog with their message and title, while RestartAuthentication starts
 * authentication again.
 */
using Lorsalio.Localisation;
using Lorsalio.UI;
using UnityEngine;

/// <summary>
///     A page which displays an error message for an errored authentication.
/// </summary>

public class AuthenticationErrorPage : MonoBehaviour {
    private AuthenticationErrorParameters m_pageParameters;

    public void RestartAuthentication() {
        AuthenticationManager.BeginAuthentication();
    }

    private void OnEnable() {
        m_pageParameters = (AuthenticationErrorParameters)GetComponentInParent<GuiPage>().PageParameters;

        // No dialog is queued when the parameters or their message are null.
        if (m_pageParameters != null && m_pageParameters.Message != null) {

            var parameters = new GeneralInfoDialogParameters(
                m_pageParameters.Message, m_pageParameters.Title);
            
            DialogSystem.Instance.EnqueuePage(new GuiPageData(GuiPageIdentifier.s_dialog_general_info, parameters));
        }
    }
}
