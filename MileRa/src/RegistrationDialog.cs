/*
 * Upgrades the current account to one with an email and password entered in a form. OnShow sets
 * three validity flags and a combined FormIsValid, and the change handlers recompute them.
 * RegisterAccount sends the upgrade request, and a failed send ack shows a connection error. The
 * server's answer arrives separately through the upgrade-status event, which is subscribed between
 * OnShow and OnHide. Processing goes true on send and goes false only when the resulting info
 * dialog closes.
 */
using Lorsalio;
using Lorsalio.Localisation;
using Lorsalio.Server;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using Lorsalio.Websocket;
using MileRa;
using UnityEngine;
using UnityEngine.UI;
using OptionallyLocalisedString = Lorsalio.Localisation.OptionallyLocalisedString;

public class RegistrationDialogParameters : GuiPageParameters
{
    
}

public class RegistrationDialog : GuiPageContent
{
     [SerializeField] private InputField m_email;
     [SerializeField] private InputField m_password;
     [SerializeField] private InputField m_repeatPassword;
 
     public readonly Bindable<bool> InvalidEmail = new Bindable<bool>();
     public readonly Bindable<bool> InvalidPassword = new Bindable<bool>();
     public readonly Bindable<bool> InvalidRepeatPassword = new Bindable<bool>();
     public readonly Bindable<bool> FormIsValid = new Bindable<bool>();
     public readonly Bindable<bool> Processing = new Bindable<bool>();
     
    public override void OnShow(GuiPageParameters parameters)
    {
        // The email must be non-empty and pass TextUtils.IsValidEmail.
        InvalidEmail.Value = string.IsNullOrEmpty(m_email.text) || !TextUtils.IsValidEmail(m_email.text);
        // Passwords need at least six characters: "abc12" fails and "abc123" passes.
        InvalidPassword.Value = string.IsNullOrEmpty(m_password.text) || m_password.text.Length < 6;
        // The repeat must also meet the length rule and exactly equal the password.
        InvalidRepeatPassword.Value = string.IsNullOrEmpty(m_repeatPassword.text) || m_repeatPassword.text.Length < 6 || m_password.text != m_repeatPassword.text;
        FormIsValid.Value = !InvalidEmail.Value && !InvalidPassword.Value && !InvalidRepeatPassword.Value;
        
        Processing.Value = false;
        
        GameServer4X._onUpgradeAccountStatus += OnUpgradeAccountStatus;
    }

    public override void OnHide(GuiPageParameters parameters)
    {
        GameServer4X._onUpgradeAccountStatus -= OnUpgradeAccountStatus;
    }

    private void OnUpgradeAccountStatus(UpgradeAccountStatus status)
    {
        // Zero means success: the registration page closes first, then an info dialog asks the
        // user to validate the email.
        if (status.status == 0)
        {
            DialogSystem.Instance.CloseCurrentPage();
            
            OptionallyLocalisedString message = new OptionallyLocalisedString(Strings.MENU_VALIDATE_EMAIL_DESC);
            GeneralInfoDialogParameters parameters = new GeneralInfoDialogParameters(message, new OptionallyLocalisedString(Strings.MENU_VALIDATE_EMAIL));
            parameters.onDialogClosed += () =>
            {
                Processing.Value = false;
            };
            
            DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_general_info, parameters));
        }
        else
        {
            // Every non-zero status shows the same generic error.
            OptionallyLocalisedString error = new OptionallyLocalisedString($"GuestUpgrade.Status.UnknownError", false);
            GeneralInfoDialogParameters parameters = new GeneralInfoDialogParameters(error, new OptionallyLocalisedString(Strings.REGISTRATION_ERROR));
            parameters.onDialogClosed += () =>
            {
                Processing.Value = false;
            };
            
            DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_general_info, parameters));
        }
    }

    public void RegisterAccount()
    {
        StartCoroutine(DoRegisterAccount());
    }

    /// <summary>
    /// The request is sent on the coroutine's first step and the coroutine ends at once. The ack
    /// callback handles only a failed send; success is reported by the status event.
    /// </summary>
    public System.Collections.IEnumerator DoRegisterAccount()
    {
        Processing.Value = true;

        GameServer4X.Send(new UpgradeAccount()
        {
            email = m_email.text,
            password = m_password.text
        }, delegate(int messageId, int status)
        {
            if (status != Ack.STATUS_SUCCESS)
            {
                OptionallyLocalisedString error = new OptionallyLocalisedString($"GuestUpgrade.Status.ConnectionFailure", false);
                GeneralInfoDialogParameters parameters = new GeneralInfoDialogParameters(error, new OptionallyLocalisedString(Strings.REGISTRATION_ERROR));
                // Processing stays true until the error dialog is closed.
                parameters.onDialogClosed += () =>
                {
                    Processing.Value = false;
                };
                DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_general_info, parameters));
            }
        });

        yield break;
    }

    /// <summary>
    /// Each change handler rechecks its own field and rebuilds FormIsValid from the stored flags of
    /// the other fields.
    /// </summary>
    public void OnEmailChanged()
    {
        InvalidEmail.Value = string.IsNullOrEmpty(m_email.text) || !TextUtils.IsValidEmail(m_email.text);
        FormIsValid.Value = !InvalidEmail.Value && !InvalidPassword.Value && !InvalidRepeatPassword.Value;
    }
    
    /// <summary>
    /// Changing the password also re-checks the repeat field, so a mismatch is caught whichever
    /// field changes.
    /// </summary>
    public void OnPasswordChanged()
    {
        InvalidPassword.Value = string.IsNullOrEmpty(m_password.text) || m_password.text.Length < 6;
        InvalidRepeatPassword.Value = string.IsNullOrEmpty(m_repeatPassword.text) || m_repeatPassword.text.Length < 6 || m_password.text != m_repeatPassword.text;
        FormIsValid.Value = !InvalidEmail.Value && !InvalidPassword.Value && !InvalidRepeatPassword.Value;
    }
    
    /// <summary>
    /// Only the repeat field is rechecked here; the password flag is left as it is.
    /// </summary>
    public void OnRepeatPasswordChanged()
    {
        InvalidRepeatPassword.Value = string.IsNullOrEmpty(m_repeatPassword.text) || m_repeatPassword.text.Length < 6 || m_password.text != m_repeatPassword.text;
        FormIsValid.Value = !InvalidEmail.Value && !InvalidPassword.Value && !InvalidRepeatPassword.Value;
    }
}
