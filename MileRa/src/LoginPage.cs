using HLPlugin;
using Lorsalio.UI;
using UnityEngine;
using UnityEngine.UI;
using Lorsalio;
using MileRa;

/// <summary>
/// Handles displaying the login page UI.
/// </summary>
public class LoginPage : MonoBehaviour
{
	/// <summary>
	/// Field names stay as they are, since the page prefab's serialized references bind to them by
	/// name.
	/// </summary>
	[SerializeField]
	private InputField m_userName;
	[SerializeField]
	private InputField m_password;

	private LoginPageParameters m_pageParameters;

	#region Public methods

	/// <summary>
	/// Attempts to log the user into their 2x account, displays an error if there are empty username or password fields.
	/// </summary>
	public void AttemptLogIn()
	{
		// sanity check - prevent sending empty credentials to server
		bool errorFound = false;
		// An empty username or password never reaches the authentication service; the user gets a
		// dialog instead.
		if (string.IsNullOrEmpty(m_userName.text) || string.IsNullOrEmpty(m_password.text))
		{
			errorFound = true;
		}

		if (errorFound)
		{
			GeneralInfoDialogParameters parameters = new GeneralInfoDialogParameters(Strings.LOGIN_FIELD_EMPTY, Strings.LOGIN_ERROR, Strings.BUTTON_OK);
			DialogSystem.Instance.EnqueuePage(new GuiPageData(GuiPageIdentifier.s_dialog_general_info, parameters));
		}
		else // submit username / password to authentication service
		{
			// Credentials are stored on the manager before the loading page starts, because the
			// login callback reads them from there.
			AuthenticationManager.Instance.Username = m_userName.text;
			AuthenticationManager.Instance.Password = m_password.text;

			// The login call is handed to the loading page, which invokes it, so the request only
			// starts once that page is shown.
			LoadingPageParameters loadingParams = new LoadingPageParameters(AuthenticationManager.Instance.DoBeginAccountLogin);

			MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_loading_page, loadingParams));

			// Saving here keeps the entered credentials across restarts, and OnEnable refills the
			// fields from them.
			PropertyStore.Save();
		}
	}

	/// <summary>
	/// Alternate Login flow here, calls into AuthenticationManager.DoBeginForceGuestLogin
	/// </summary>
	public void AttemptGuestLogin()
	{
		// Guest login does not check or use the username and password fields.
		LoadingPageParameters loadingParams = new LoadingPageParameters(AuthenticationManager.Instance.DoBeginForceGuestLogin);
		MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_loading_page, loadingParams));
		PropertyStore.Save();
	}

	/// <summary>
	/// Shows the password reset dialog page.
	/// </summary>
	public void ShowPasswordResetPage()
	{
		DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_password_reset_page));
		PropertyStore.Save();
	}

	#endregion

	#region Monobehaviour methods

	private void OnEnable()
	{
		TelemetryEvent telemetryEvent = new TelemetryEvent("hello");
		if (telemetryEvent != null)
		{
			telemetryEvent.AddParameter("test", "value");
			Analytics.SendTelemetryEvent(telemetryEvent);
		}

		// Parameters come from the enclosing GuiPage, so this component must sit under one;
		// otherwise GetComponentInParent returns null and this line throws.
		GuiPageParameters parameters = gameObject.GetComponentInParent<GuiPage>().PageParameters;

		m_pageParameters = parameters as LoginPageParameters;
		// A login message is queued only when the parameters are LoginPageParameters and carry
		// one.
		if (m_pageParameters != null && m_pageParameters.LoginMessage != null)
		{
			GeneralInfoDialogParameters info = new GeneralInfoDialogParameters(m_pageParameters.LoginMessage, m_pageParameters.LoginTitle);

			DialogSystem.Instance.EnqueuePage(new GuiPageData(GuiPageIdentifier.s_dialog_general_info, info));
		}

		// An authentication error passed back in the parameters is also shown, queued behind any
		// login message.
		if (parameters is AuthenticationErrorParameters)
		{
			AuthenticationErrorParameters errorParameters = parameters as AuthenticationErrorParameters;
			GeneralInfoDialogParameters info = new GeneralInfoDialogParameters(errorParameters.Message, errorParameters.Title);
			DialogSystem.Instance.EnqueuePage(new GuiPageData(GuiPageIdentifier.s_dialog_general_info, info));
		}

		if (AuthenticationManager.Instance != null)
		{
			// Fields are refilled from the manager so a failed attempt or a return to this page
			// keeps what was last typed.
			m_userName.text = AuthenticationManager.Instance.Username;
			m_password.text = AuthenticationManager.Instance.Password;

			//After the first time displaying this menu, we no longer want to show this login prompt
			if (AuthenticationManager.Instance.ShouldPrompt)
			{
				// ShouldPrompt is cleared and saved so the change persists across sessions.
				AuthenticationManager.Instance.ShouldPrompt = false;
				PropertyStore.Save();
			}
		}
	}

	#endregion
}
