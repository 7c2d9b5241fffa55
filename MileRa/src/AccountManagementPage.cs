/*
 * Shows the signed-in account's type and username through two bindables refreshed in OnShow, and
 * offers a logout that asks for confirmation first. On enable it reads the enclosing GuiPage's
 * parameters and, when they carry a registration error, queues an info dialog showing that error.
 */
using Lorsalio.Localisation;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using MileRa;
using UnityEngine;

public class AccountManagementPage : GuiPageContent
{
    /// <summary>
    /// Set in OnEnable; stays null when the parent page's parameters are of another type.
    /// </summary>
    private AccountManagementPageParameters m_pageParameters;

    public readonly Bindable<string> AccountStatus = new Bindable<string>();
    public readonly Bindable<string> AccountEmail = new Bindable<string>();

    public void Logout()
    {
        OptionallyLocalisedString title = new OptionallyLocalisedString(Strings.ACCOUNT_TITLE_LOGOUT);
        OptionallyLocalisedString message = new OptionallyLocalisedString(Strings.ACCOUNT_LOGOUT_QUESTION);

        // The callback handed to the dialog sets ShouldPrompt, clears the stored tokens,
        // disconnects, then unloads pages with the login page identifier; none of it runs until
        // the dialog invokes it.
        ConfirmationDialogParameters dialogPageParameters = new ConfirmationDialogParameters(message, title, delegate
        {
            MonoSingleton<AuthenticationManager>.Instance.ShouldPrompt = true;
            MonoSingleton<AuthenticationManager>.Instance.ClearTokens(true);
            MonoSingleton<GameSequence>.Instance.ManualDisconnect();
            MonoSingleton<GuiPageLoader>.Instance.UnloadAllPages(GuiPageIdentifier.s_menu_login_page);
        });
        DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_confirmation, dialogPageParameters), null, null);
    }

    private void OnEnable() {
        m_pageParameters = this.gameObject.GetComponentInParent<GuiPage>().PageParameters as AccountManagementPageParameters;
        if (m_pageParameters != null && m_pageParameters.RegisterError != null) {
            GeneralInfoDialogParameters dialogPageParameters = new GeneralInfoDialogParameters(m_pageParameters.RegisterError, new OptionallyLocalisedString(Strings.REGISTRATION_ERROR), null, null);
            DialogSystem.Instance.EnqueuePage(new GuiPageData(GuiPageIdentifier.s_dialog_general_info, dialogPageParameters), null);
        }
    }

    public override void OnShow(GuiPageParameters parameters)
    {
        // Reads both values fresh from AuthenticationManager on each show; the passed parameters
        // are not used.
        AccountStatus.Value = MonoSingleton<AuthenticationManager>.Instance.AccountType.ToString();
        AccountEmail.Value = MonoSingleton<AuthenticationManager>.Instance.Username;
    }
}
