/*
 * Runs the form that upgrades a guest account to a registered one, along with resending the
 * verification mail, reacting to verification and logging out. Each field-edit handler re-runs
 * validation into the bindable flags, and FormIsValid combines them. Each action first shows a
 * confirmation dialog, then a coroutine sets Processing and sends a message to GameServer4X. A
 * failed ack shows an error dialog at once, while the server's later status events, subscribed in
 * OnShow and removed in OnHide, show the result dialogs. Processing goes back to false only when
 * one of those dialogs is closed.
 */
using Lorsalio;
using Lorsalio.Localisation;
using Lorsalio.Server;
using Lorsalio.Utils;
using Lorsalio.Websocket;
using Lorsalio.UI;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using Lorsalio.UI.Binding;
using MileRa;
using OptionallyLocalisedString = Lorsalio.Localisation.OptionallyLocalisedString;

public class AccountRegistrationPage: GuiPageContent
{
    /// <summary>
    /// Status codes carried by UpgradeAccountStatus; 0 is success, and any code not listed here,
    /// such as 5, falls through to the generic failure text.
    /// </summary>
    private const int UpgradeNotGuest = 3;
    private const int UpgradeDuplicateEmail = 4;
    private const int UpgradeNotWhiteListed = 7;
    private const int UpgradeDuplicateUsername = 6;
    /// <summary>
    /// Status code carried by ResendVerificationStatus; 0 is success and any other unlisted code
    /// gives the generic resend failure text.
    /// </summary>
    private const int ResendVerificationNotGuest = 2;

    /// <summary>
    /// Each Invalid flag is true when its field fails validation; FormIsValid is true only when all
    /// four are false.
    /// </summary>
    public readonly Bindable<bool> InvalidUsername = new Bindable<bool>();
    public readonly Bindable<bool> InvalidEmail = new Bindable<bool>();
    public readonly Bindable<bool> InvalidPassword = new Bindable<bool>();
    public readonly Bindable<bool> InvalidRepeatPassword = new Bindable<bool>();
    public readonly Bindable<bool> FormIsValid = new Bindable<bool>();
    /// <summary>
    /// True from the moment a request is sent until the player closes the dialog that reports its
    /// outcome.
    /// </summary>
    public readonly Bindable<bool> Processing = new Bindable<bool>();
	/// <summary>
	/// Copied from AuthenticationManager when the page is shown, and again after an upgrade
	/// succeeds or the account is verified.
	/// </summary>
	public readonly Bindable<AccountType> AccountType = new Bindable<AccountType>();

    [SerializeField]
    private InputField m_username;
    [SerializeField]
    private InputField m_email;
    [SerializeField]
    private InputField m_password;
    [SerializeField]
    private InputField m_repeatPassword;

    /// <summary>
    /// Validates whatever the fields already hold, so the flags are correct before any edit event
    /// fires. OnShow and OnHide must come in pairs; a second OnShow without an OnHide would add the
    /// handlers twice and show every result dialog twice.
    /// </summary>
    public override void OnShow(GuiPageParameters parameters)
    {
        InvalidUsername.Value = string.IsNullOrEmpty(m_username.text) || !TextUtils.IsValidUsername(m_username.text);
        InvalidEmail.Value = string.IsNullOrEmpty(m_email.text) || !TextUtils.IsValidEmail(m_email.text);
        // A password needs at least 6 characters, so "abc12" (5 characters) is invalid and
        // "abc123" is valid.
        InvalidPassword.Value = string.IsNullOrEmpty(m_password.text) || (m_password.text.Length < 6);
        // The repeat field must also be at least 6 characters and match the password exactly,
        // including case.
        InvalidRepeatPassword.Value = string.IsNullOrEmpty(m_repeatPassword.text) || m_repeatPassword.text.Length < 6 || m_password.text != m_repeatPassword.text;
        FormIsValid.Value = !InvalidUsername.Value && !InvalidEmail.Value && !InvalidPassword.Value && !InvalidRepeatPassword.Value;
        Processing.Value = false;
		AccountType.Value = AuthenticationManager.Instance.AccountType;
        GameServer4X._onUpgradeAccountStatus += OnUpgradeAccountStatus;
        GameServer4X._onAccountVerified += OnAccountVerified;
        GameServer4X._onResendVerificationStatus += OnResendVerificationStatus;
    }

    public override void OnHide(GuiPageParameters parameters)
    {
        GameServer4X._onUpgradeAccountStatus -= OnUpgradeAccountStatus;
        GameServer4X._onAccountVerified -= OnAccountVerified;
        GameServer4X._onResendVerificationStatus -= OnResendVerificationStatus;
    }

    /// <summary>
    /// Reports the server's answer to UpgradeAccount. On success the current page is closed and an
    /// info dialog is shown. The account is marked GuestPendingVerfication locally only when that
    /// dialog is dismissed. Every other status shows an error dialog chosen by code.
    /// </summary>
    private void OnUpgradeAccountStatus(UpgradeAccountStatus status)
    {
        if (status.status == 0)
        {
            DialogSystem.Instance.CloseCurrentPage(GuiPageIdentifier.None);

            OptionallyLocalisedString message = new OptionallyLocalisedString(Strings.MENU_VALIDATE_EMAIL_DESC);
            GeneralInfoDialogParameters dialogParameters = new GeneralInfoDialogParameters(message, new OptionallyLocalisedString(Strings.MENU_VALIDATE_EMAIL));
            dialogParameters.onDialogClosed += () =>
            {
                // Switch to validate screen
                AuthenticationManager.Instance.AccountType = Lorsalio.Server.AccountType.GuestPendingVerfication;
                AccountType.Value = AuthenticationManager.Instance.AccountType;
                Processing.Value = false;
            };
            DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_general_info, dialogParameters));
        }
        else
        {
            OptionallyLocalisedString errorMessage;
            // For example, status 6 shows the duplicate-username text, while status 5 shows
            // ACCOUNT_REGISTER_FAILURE.
            if (status.status == AccountRegistrationPage.UpgradeNotGuest)
            {
                errorMessage = new OptionallyLocalisedString(Strings.ACCOUNT_REGISTER_NOT_GUEST);
            }
            else if (status.status == AccountRegistrationPage.UpgradeDuplicateEmail)
            {
                errorMessage = new OptionallyLocalisedString(Strings.ACCOUNT_REGISTER_DUPLICATE_EMAIL);
            }
            else if (status.status == AccountRegistrationPage.UpgradeNotWhiteListed)
            {
                errorMessage = new OptionallyLocalisedString(Strings.ACCOUNT_NOT_WHITELISTED);
            }
            else if (status.status == AccountRegistrationPage.UpgradeDuplicateUsername)
            {
                errorMessage = new OptionallyLocalisedString(Strings.ACCOUNT_DUPLICATE_USERNAME);
            }
            else
            {
                errorMessage = new OptionallyLocalisedString(Strings.ACCOUNT_REGISTER_FAILURE);
            }
            GeneralInfoDialogParameters parameters = new GeneralInfoDialogParameters(errorMessage, new OptionallyLocalisedString(Strings.REGISTRATION_ERROR));
            parameters.onDialogClosed += () =>
            {
                Processing.Value = false;
            };
            DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_general_info, parameters));
        }
    }

    /// <summary>
    /// Every outcome is shown under the same resend title; only codes 0 and 2 have their own
    /// message texts.
    /// </summary>
    private void OnResendVerificationStatus(ResendVerificationStatus status)
    {
        OptionallyLocalisedString title = new OptionallyLocalisedString(Strings.ACCOUNT_RESEND_TITLE);

        OptionallyLocalisedString errorMessage;
        if (status.status == 0)
        {
            errorMessage = new OptionallyLocalisedString(Strings.ACCOUNT_RESEND_SUCCEEDED);
        }
        else if (status.status == AccountRegistrationPage.ResendVerificationNotGuest)
        {
            errorMessage = new OptionallyLocalisedString(Strings.ACCOUNT_RESEND_NOT_GUEST);
        }
        else
        {
            errorMessage = new OptionallyLocalisedString(Strings.ACCOUNT_RESEND_FAILURE);
        }
        GeneralInfoDialogParameters parameters = new GeneralInfoDialogParameters(errorMessage, title);
        parameters.onDialogClosed += () =>
        {
            Processing.Value = false;
        };
        DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_general_info, parameters));
    }

    /// <summary>
    /// Unlike the other handlers, this one passes its dialog to EnqueuePage rather than ShowPage.
    /// </summary>
    private void OnAccountVerified(AccountVerified verified)
    {
        OptionallyLocalisedString title = new OptionallyLocalisedString(Strings.ACCOUNT_VERIFIED_TITLE);
        OptionallyLocalisedString message = new OptionallyLocalisedString(Strings.ACCOUNT_VERIFIED_MESSAGE);
        GeneralInfoDialogParameters parameters = new GeneralInfoDialogParameters(message, title);
        parameters.onDialogClosed += () =>
        {
            // Verification makes the account Full only once the player dismisses the dialog.
            AuthenticationManager.Instance.AccountType = Lorsalio.Server.AccountType.Full;
			AccountType.Value = AuthenticationManager.Instance.AccountType;
			Processing.Value = false;
        };
        DialogSystem.Instance.EnqueuePage(new GuiPageData(GuiPageIdentifier.s_dialog_general_info, parameters));
    }

    /// <summary>
    /// The confirmation text has the entered email inserted as a parameter. FormIsValid is not read
    /// here, so whatever the fields hold is sent once the player confirms.
    /// </summary>
    public void RegisterAccount()
    {
        OptionallyLocalisedString title = new OptionallyLocalisedString(Strings.ACCOUNT_REGISTER_CONFIRMATION_TITLE);
        OptionallyLocalisedString question = new OptionallyLocalisedString(Strings.ACCOUNT_REGISTER_CONFIRMATION);
        question.AddParameter(m_email.text, false);
        ConfirmationDialogParameters parameters = new ConfirmationDialogParameters(question, title, () =>
        {
            StartCoroutine(DoRegisterAccount());
        });
        DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_confirmation, parameters));
    }

    /// <summary>
    /// Copies the three fields into an UpgradeAccount message and sends it. The coroutine ends at
    /// once; the outcome arrives later through OnUpgradeAccountStatus.
    /// </summary>
    public IEnumerator DoRegisterAccount()
    {
        Processing.Value = true;
        UpgradeAccount upgradeAccount = new UpgradeAccount();
        upgradeAccount.email = m_email.text;
        upgradeAccount.password = m_password.text;
        upgradeAccount.username = m_username.text;
        GameServer4X.Send(upgradeAccount, new AckHandler((messageId, status) =>
        {
            // Only a failed ack is handled here. On a successful ack Processing stays true until
            // the dialog raised by the upgrade status event is closed.
            if (status != Ack.STATUS_SUCCESS)
            {
                OptionallyLocalisedString errorMessage = new OptionallyLocalisedString(Strings.ACCOUNT_CONNECTION_FAILURE);
                GeneralInfoDialogParameters parameters = new GeneralInfoDialogParameters(errorMessage, new OptionallyLocalisedString(Strings.REGISTRATION_ERROR));
                parameters.onDialogClosed += () =>
                {
                    Processing.Value = false;
                };
                DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_general_info, parameters));
            }
        }), true);

        yield break;
    }

    /// <summary>
    /// Sending only starts if the player accepts the confirmation dialog.
    /// </summary>
    public void ResendVerification()
    {
        OptionallyLocalisedString title = new OptionallyLocalisedString(Strings.ACCOUNT_RESEND_TITLE);
        OptionallyLocalisedString question = new OptionallyLocalisedString(Strings.ACCOUNT_RESEND_QUESTION);
        ConfirmationDialogParameters parameters = new ConfirmationDialogParameters(question, title, () =>
        {
            StartCoroutine(DoResendVerification());
        });
        DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_confirmation, parameters));
    }

    /// <summary>
    /// Sends an empty ResendVerification message; the outcome arrives through
    /// OnResendVerificationStatus, and only a failed ack is reported here.
    /// </summary>
    public IEnumerator DoResendVerification()
    {
        Processing.Value = true;
        ResendVerification resendVerification = new ResendVerification();
        GameServer4X.Send(resendVerification, new AckHandler((messageId, status) =>
        {
            if (status != Ack.STATUS_SUCCESS)
            {
                OptionallyLocalisedString title = new OptionallyLocalisedString(Strings.ACCOUNT_RESEND_TITLE);
                OptionallyLocalisedString errorMessage = new OptionallyLocalisedString(Strings.ACCOUNT_RESEND_FAILURE);
                GeneralInfoDialogParameters parameters = new GeneralInfoDialogParameters(errorMessage, title);
                parameters.onDialogClosed += () =>
                {
                    Processing.Value = false;
                };
                DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_general_info, parameters));
            }
        }), true);
        yield break;
    }

    /// <summary>
    /// After confirmation, ShouldPrompt is set and the tokens are cleared before the manual
    /// disconnect. Processing is not touched.
    /// </summary>
    public void Logout()
    {
        OptionallyLocalisedString title = new OptionallyLocalisedString(Strings.ACCOUNT_TITLE_LOGOUT);
        OptionallyLocalisedString question = new OptionallyLocalisedString(Strings.ACCOUNT_LOGOUT_QUESTION);
        ConfirmationDialogParameters parameters = new ConfirmationDialogParameters(question, title, () =>
        {
            AuthenticationManager.Instance.ShouldPrompt = true;
            AuthenticationManager.Instance.ClearTokens(true);
            GameSequence.Instance.ManualDisconnect();
        });
        DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_confirmation, parameters));
    }

    /// <summary>
    /// Each edit handler recomputes only its own flag and then FormIsValid. It relies on the other
    /// flags having been set by OnShow or by earlier edits.
    /// </summary>
    public void OnUsernameChanged()
    {
        InvalidUsername.Value = string.IsNullOrEmpty(m_username.text) || !TextUtils.IsValidUsername(m_username.text);
        FormIsValid.Value = !InvalidUsername.Value && !InvalidEmail.Value && !InvalidPassword.Value && !InvalidRepeatPassword.Value;
    }

    public void OnEmailChanged()
    {
        InvalidEmail.Value = string.IsNullOrEmpty(m_email.text) || !TextUtils.IsValidEmail(m_email.text);
        FormIsValid.Value = !InvalidUsername.Value && !InvalidEmail.Value && !InvalidPassword.Value && !InvalidRepeatPassword.Value;
    }

    public void OnPasswordChanged()
    {
        // A password edit also re-checks the repeat field, because a match can appear or break
        // without the repeat field changing. An invalid password forces the repeat flag to invalid
        // as well.
        InvalidPassword.Value = string.IsNullOrEmpty(m_password.text) || (m_password.text.Length < 6);
        InvalidRepeatPassword.Value = InvalidPassword.Value || string.IsNullOrEmpty(m_repeatPassword.text) || m_repeatPassword.text.Length < 6 || m_password.text != m_repeatPassword.text;
        FormIsValid.Value = !InvalidUsername.Value && !InvalidEmail.Value && !InvalidPassword.Value && !InvalidRepeatPassword.Value;
    }

    public void OnRepeatPasswordChanged()
    {
        InvalidRepeatPassword.Value = InvalidPassword.Value ||string.IsNullOrEmpty(m_repeatPassword.text) || m_repeatPassword.text.Length < 6 || m_password.text != m_repeatPassword.text;
        FormIsValid.Value = !InvalidUsername.Value && !InvalidEmail.Value && !InvalidPassword.Value && !InvalidRepeatPassword.Value;
    }
	
	/// <summary>
	/// Reports the tutorial phase as complete only when next is true; false does nothing.
	/// </summary>
	public void FinishedFTUEPhase(bool next)
	{
		if (next)
			FTUEManager.Instance.PhaseComplete();
	}
}
