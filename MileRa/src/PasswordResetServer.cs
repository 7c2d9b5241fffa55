using System.Collections;
using Lorsalio;
using Lorsalio.Localisation;
using Lorsalio.UI;

/// <summary>
/// Singleton that posts a password reset request for an email address. Either way the menu goes
/// back to the login page; a failure reopens the reset dialog with the error.
/// </summary>
public class PasswordResetServer : MonoSingleton<PasswordResetServer>
{
	/// <summary>
	/// Passed to the request's timeout field.
	/// </summary>
	private const int HTTP_TIMEOUT = 15;

	private bool sendingRequest = false;

	public bool SendingRequest
	{
		get { return this.sendingRequest; }
	}

	public string Email
	{
		get;
		set;
	}

	protected override void Awake()
	{
		base.Awake();

		Email = string.Empty;
	}

	public static IEnumerator AttemptPasswordReset()
	{
		LoadingPage.BumpProgress(0.25f, MileRa.Strings.LOADING_CONNECTING);

		yield return MonoSingleton<PasswordResetServer>.Instance.StartCoroutine(MonoSingleton<PasswordResetServer>.Instance.SendPasswordResetRequest());
	}

	/// <summary>
	/// POST ServerRoot/password/reset with {"email": ...}; 200 means the reset mail is on its way
	/// and 400 that the server refused the address.
	/// </summary>
	public IEnumerator SendPasswordResetRequest()
	{
		this.sendingRequest = true;

		HTTP.Request request = new HTTP.Request("POST", ServerURL.ServerRoot + "/password/reset");
		request.headers.Set("Content-Type", "application/json");
		request.timeout = HTTP_TIMEOUT;

		Hashtable payload = new Hashtable();
		payload["email"] = this.Email;
		request.Text = JsonSerializer.Encode(payload);

		yield return request.Send();

		OptionallyLocalisedString error = null;
		if (request.exception is System.TimeoutException)
		{
			error = new OptionallyLocalisedString(MileRa.Strings.CONNECTION_TIMEOUT);
		}
		else if (request.exception != null || request.response == null)
		{
			error = new OptionallyLocalisedString(MileRa.Strings.CONNECTION_FAILURE);
		}
		else if (request.response.status == 400)
		{
			error = new OptionallyLocalisedString(MileRa.Strings.PASSWORD_RESET_INVALID_REQUEST);
		}
		else if (request.response.status != 200)
		{
			error = new OptionallyLocalisedString(MileRa.Strings.GENERIC_SERVER_ERROR_MESSAGE);
		}

		this.sendingRequest = false;

		MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_login_page));
		if (error != null)
		{
			DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_password_reset_page, new PasswordResetPageParameters(error)));
		}
	}
}
