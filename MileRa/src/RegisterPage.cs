/*
 * Drives a registration form: it validates the username, email and two password fields as the user
 * types, and publishes the results through bindable flags and ReadyToRegister. On submit it copies
 * the fields into the RegistrationServer singleton and moves to a loading page that runs
 * AttemptRegistration. OnEnable shows any error passed in the page parameters and refills the
 * fields from the values the server stored, so returning after a failed attempt keeps the input.
 * Per-keystroke checks start only after a field's change handler has once seen non-empty text.
 */
using Lorsalio;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using Lorsalio.Localisation;
using MileRa;
using Lorsalio.Server;
using Lorsalio.Utils;
using static Lorsalio.Grid;
using UnityEngine;
using UnityEngine.UI;

using OptionallyLocalisedString = Lorsalio.Localisation.OptionallyLocalisedString;


public class RegisterPage : MonoBehaviour
{
    [SerializeField]
    private InputField m_userName;
    [SerializeField]
    private InputField m_email;
    [SerializeField]
    private InputField m_password;
    [SerializeField]
    private InputField m_repeatPassword;

    /// <summary>
    /// All invalid flags start true, so ReadyToRegister cannot become true until every field has
    /// been checked.
    /// </summary>
    public readonly Bindable<bool> InvalidPassword1 = new Bindable<bool>(true);
    public readonly Bindable<bool> InvalidPassword2 = new Bindable<bool>(true);
    public readonly Bindable<bool> InvalidEmail = new Bindable<bool>(true);
    public readonly Bindable<bool> InvalidUsername = new Bindable<bool>(true);
    public readonly Bindable<bool> ReadyToRegister = new Bindable<bool>();

    /// <summary>
    /// Set by a field's change handler once a check has run and never reset; after that, the
    /// matching editing handler re-checks on each call.
    /// </summary>
    bool instantCheckUsername;
    bool instantCheckEmail;
    bool instantCheckPassword1;
    bool instantCheckPassword2;

    RegisterPageParameters m_pageParameters;

    /// <summary>
    /// Ignored while a registration request is in flight. Only username and password are required
    /// here; an empty email still goes through.
    /// </summary>
    public void AttemptRegister()
    {
        if (MonoSingleton<RegistrationServer>.Instance.SendingRequest)
            return;

        if (string.IsNullOrEmpty(m_userName.text) || string.IsNullOrEmpty(m_password.text))
        {
            var dialogParams = new GeneralInfoDialogParameters(MileRa.Strings.LOGIN_FIELD_EMPTY, MileRa.Strings.REGISTRATION_ERROR, MileRa.Strings.BUTTON_OK);
            DialogSystem.Instance.EnqueuePage(new GuiPageData(GuiPageIdentifier.s_dialog_general_info, dialogParams));
            return;
        }

        MonoSingleton<RegistrationServer>.Instance.Username = m_userName.text;
        MonoSingleton<RegistrationServer>.Instance.Email = m_email.text;
        MonoSingleton<RegistrationServer>.Instance.Password = m_password.text;
        MonoSingleton<RegistrationServer>.Instance.RepeatedPassword = m_repeatPassword.text;

        var loadingParameters = new LoadingPageParameters(RegistrationServer.AttemptRegistration);
        var menuData = new GuiPageData(GuiPageIdentifier.s_menu_loading_page, loadingParameters);

        MenuSystem.Instance.MoveToPage(menuData);

        PropertyStore.Save();
    }

    public void CancelRegister()
    {
        MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_login_page));
    }



    private void OnEnable()
    {
        // A direct cast, so parameters of another type throw InvalidCastException; null is allowed
        // and handled below.
        m_pageParameters = (RegisterPageParameters)this.gameObject.GetComponentInParent<GuiPage>().PageParameters;

        if (m_pageParameters != null && m_pageParameters.RegisterError != null)
        {
            var dialogParams = new GeneralInfoDialogParameters(m_pageParameters.RegisterError, new OptionallyLocalisedString(Strings.REGISTRATION_ERROR));
            DialogSystem.Instance.EnqueuePage(new GuiPageData(GuiPageIdentifier.s_dialog_general_info, dialogParams));
        }

        m_userName.text = RegistrationServer.Instance.Username;
        m_email.text = RegistrationServer.Instance.Email;
        m_password.text = RegistrationServer.Instance.Password;
        m_repeatPassword.text = RegistrationServer.Instance.RepeatedPassword;
    }


    public void OnUsernameChanged()
    {
        if (CheckUsername())
        {
            instantCheckUsername = true;
        }

        CheckReady();
    }

    public void OnEmailChanged()
    {
        if (CheckEmail())
        {
            instantCheckEmail = true;
        }

        CheckReady();
    }

    public void OnPassword1Changed()
    {
        if (CheckPassword1())
        {
            instantCheckPassword1 = true;
        }

        // The repeat check depends on both passwords, so it is re-run whenever the first one
        // changes.
        CheckPassword2();
        CheckReady();
    }


    public void OnPassword2Changed()
    {
        if (CheckPassword2())
        {
            instantCheckPassword2 = true;
        }

        CheckReady();
    }


    public void OnUsernameEditing()
    {
        if (instantCheckUsername)
        {
            CheckUsername();
        }
    }
    public void OnEmailEditing()
    {
        if (instantCheckEmail)
        {
            CheckEmail();
        }
    }
    public void OnPassword1Editing()
    {
        if (instantCheckPassword1)
        {
            CheckPassword1();
        }
    }
    public void OnPassword2Editing()
    {
        if (instantCheckPassword2)
        {
            CheckPassword2();
        }
    }




    /// <summary>
    /// Valid lengths are 3 to 12 characters, so "ab" is invalid and "abc" is valid. Returns whether
    /// a check ran; empty text leaves the flag unchanged.
    /// </summary>
    bool CheckUsername()
    {
        if (!string.IsNullOrEmpty(m_userName.text))
        {
            InvalidUsername.Value = m_userName.text.Length < 3 || m_userName.text.Length > 12;
            return true;
        }

        return false;
    }

    bool CheckEmail()
    {
        if (!string.IsNullOrEmpty(m_email.text))
        {
            InvalidEmail.Value = !TextUtils.IsValidEmail(m_email.text);
            return true;
        }

        return false;
    }

    /// <summary>
    /// At least 6 characters is valid, so "12345" is invalid.
    /// </summary>
    bool CheckPassword1()
    {
        if (!string.IsNullOrEmpty(m_password.text))
        {
            InvalidPassword1.Value = m_password.text.Length < 6;
            return true;
        }

        return false;
    }

    /// <summary>
    /// Invalid when shorter than 6 characters or when it differs from the first password.
    /// </summary>
    bool CheckPassword2()
    {
        if (!string.IsNullOrEmpty(m_repeatPassword.text))
        {
            // Re-checked when either password field changes, so editing the first password
            // afterwards updates this flag too.
            InvalidPassword2.Value = m_repeatPassword.text.Length < 6 || m_password.text != m_repeatPassword.text;

            return true;
        }

        return false;
    }

    /// <summary>
    /// Updates only when all four fields are non-empty; otherwise ReadyToRegister keeps its
    /// previous value.
    /// </summary>
    void CheckReady()
    {
        if (!string.IsNullOrEmpty(m_userName.text) &&
            !string.IsNullOrEmpty(m_email.text) &&
            !string.IsNullOrEmpty(m_password.text) &&
            !string.IsNullOrEmpty(m_repeatPassword.text))
        {
            ReadyToRegister.Value = !InvalidUsername.Value &&
                !InvalidEmail.Value &&
                !InvalidPassword1.Value &&
                !InvalidPassword2.Value;
        }

        return;
    }
}
