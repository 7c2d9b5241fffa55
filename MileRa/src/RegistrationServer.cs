/*
 * Sends a new-account request to the registration server and turns the reply into a menu page
 * change. AttemptRegistration bumps the loading progress and then runs SendRegistrationRequest on
 * the singleton instance as a coroutine. That coroutine posts the Email, Username and Password
 * properties as JSON, which callers set beforehand and Awake resets to empty. It then maps the
 * outcome to a localised message. Success moves to the login page, and every failure moves back to
 * the register page with the error attached.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Lorsalio;
using Lorsalio.Localisation;
using Lorsalio.UI;
using Lorsalio.Utils;


public class RegistrationServer : MonoSingleton< RegistrationServer >
{
	class ErrorResponse
	{
		public string Error = null;

		/// <summary>
		/// Returns null when decoding throws or the decoded value is not a usable Hashtable; the
		/// exception is swallowed, so callers only see null.
		/// </summary>
		public static ErrorResponse FromJSONString(string jsonString)
		{
			try
			{
				return FromJSON(JsonSerializer.Decode(jsonString) as Hashtable);
			}
			catch (System.Exception)
			{ }

			return null;
		}

		public static ErrorResponse FromJSON(Hashtable json)
		{
			if (json == null)
				return null;

			// A body without an "error" key gives null rather than a response with a null Error,
			// so the caller falls back to the generic failure message.
			if (!json.ContainsKey("error"))
				return null;

			// Error ends up null if the "error" value is present but not a string.
			return new ErrorResponse()
			{
				Error = json["error"] as string
			};
		}
	}

	/// <summary>
	/// Assigned to request.timeout; when it expires the request reports a TimeoutException, which
	/// gets its own message below.
	/// </summary>
	private const int HTTP_TIMEOUT = 15;

	private const string REGISTRATION_AUTHORIZATION = "Basic <REGISTRATION_API_CREDENTIALS>";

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

	public string Username
	{
		get;
		set;
	}

	public string Password
	{
		get;
		set;
	}

	public string RepeatedPassword
	{
		get;
		set;
	}

	protected override void Awake()
	{
		base.Awake();

		Username = string.Empty;
		Email = string.Empty;
		Password = string.Empty;
		RepeatedPassword = string.Empty;
	}

	public static IEnumerator AttemptRegistration()
	{
		LoadingPage.BumpProgress(0.25f, MileRa.Strings.REGISTRATION_CREATING_ACCOUNT);

		// Yielding on the nested coroutine means the caller resumes only after the request has
		// finished and the page change has been made.
		yield return MonoSingleton<RegistrationServer>.Instance.StartCoroutine(MonoSingleton<RegistrationServer>.Instance.SendRegistrationRequest());
	}

	public IEnumerator SendRegistrationRequest()
	{
		// Stays true from before the send until the outcome is decided, and is exposed through
		// SendingRequest.
		this.sendingRequest = true;

		HTTP.Request request = new HTTP.Request("POST", MonoSingleton<ServerURL>.Instance.HL4XRegistrationServerRegister);
		request.headers.Add("Authorization", REGISTRATION_AUTHORIZATION);
		request.headers.Set("Content-Type", "application/json");
		request.timeout = HTTP_TIMEOUT;

		Hashtable payload = new Hashtable();
		payload["deviceId"] = SystemInfo.deviceUniqueIdentifier;
		payload["username"] = this.Username;
		payload["email"] = this.Email;
		payload["password"] = this.Password;
		payload["platform"] = Application.platform.ToString();
		payload["language"] = Language.GetLanguage().ToString();
		payload["region"] = Application.systemLanguage.ToString();

		string encodedJSONString = JsonSerializer.Encode(payload);
		request.Text = encodedJSONString;

		yield return request.Send();

		OptionallyLocalisedString error = null;

		// Checked in order: transport exception first, then a missing response, then the HTTP
		// status, so a status is only read when a response exists.
		if (request.exception != null)
		{
			if (request.exception is System.TimeoutException)
			{
				error = new OptionallyLocalisedString(MileRa.Strings.CONNECTION_TIMEOUT);
			}
			else
			{
				HLOutput.LogError("HTTP Request error : " + request.exception);
				error = new OptionallyLocalisedString(MileRa.Strings.CONNECTION_FAILURE);
			}
		}
		else if (request.response == null)
		{
			error = new OptionallyLocalisedString(MileRa.Strings.CONNECTION_FAILURE);
		}
		else if (request.response.status == 200)
		{
			// The address entered at registration, not the username, is stored as the
			// authentication manager's username.
			MonoSingleton<AuthenticationManager>.Instance.Username = Email;

			LoginPageParameters pageParams = new LoginPageParameters(new OptionallyLocalisedString(MileRa.Strings.REGISTRATION_SUCCEEDED), new OptionallyLocalisedString(MileRa.Strings.REGISTRATION_SUCCESS));
			MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_login_page, pageParams) );
		}
		else
		{
			// Any non-200 body is parsed first; if it cannot be read, the generic failure is shown
			// whatever the status was.
			ErrorResponse errorResponse = ErrorResponse.FromJSONString(request.response.Text);
			if (errorResponse == null)
			{
				error = new OptionallyLocalisedString(MileRa.Strings.REGISTRATION_FAILURE);
			}
			else if (request.response.status == 400)
			{
				// Only a 400 distinguishes error codes. For example, 400 with "duplicate_email"
				// shows the email-exists message, while 409 with the same body shows the generic
				// failure.
				if (errorResponse.Error == "duplicate_username")
				{
					error = new OptionallyLocalisedString(MileRa.Strings.REGISTRATION_ACCOUNT_ALREADY_EXISTS);
				}
				else if (errorResponse.Error == "duplicate_email")
				{
					error = new OptionallyLocalisedString(MileRa.Strings.REGISTRATION_EMAIL_ALREADY_EXISTS);
				}
				else if (errorResponse.Error == "invalid_request")
				{
					error = new OptionallyLocalisedString(MileRa.Strings.REGISTRATION_INVALID_REQUEST);
				}
				else
				{
					error = new OptionallyLocalisedString(MileRa.Strings.REGISTRATION_FAILURE);
				}
			}
			else if (request.response.status == 500)
			{
				error = new OptionallyLocalisedString(MileRa.Strings.REGISTRATION_FAILURE);
			}
			else
			{
				error = new OptionallyLocalisedString(MileRa.Strings.REGISTRATION_FAILURE);
			}
		}

		// Cleared before navigating, on both the success and failure paths.
		this.sendingRequest = false;

		// error stays null only on the 200 path, which has already navigated to the login page.
		if (error != null)
		{
			RegisterPageParameters pageParams = new RegisterPageParameters(error);
			MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_register_page, pageParams));
		}
	}
}
