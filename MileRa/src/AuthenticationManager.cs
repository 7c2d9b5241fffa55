using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Lorsalio.Localisation;
using Lorsalio.Server;
using Lorsalio.UI;
using MileRa;

using OptionallyLocalisedString = Lorsalio.Localisation.OptionallyLocalisedString;

/// <summary>
/// Holds the player's credentials and tokens (kept in the PropertyStore) and runs the sign-in
/// steps: guest or account login against the auth server, then the world server list. Connecting
/// to a world server is left to the landing page.
/// </summary>
public class AuthenticationManager : MonoSingleton<AuthenticationManager>
{
	/// <summary>
	/// Passed to the request's timeout field.
	/// </summary>
	private const int HTTP_TIMEOUT = 15;

	public string Username { get; set; }
	public string Password { get; set; }
	public string AccessToken { get; private set; }
	public string RefreshToken { get; private set; }
	/// <summary>
	/// Set from the game server's AuthResponse; it is not saved.
	/// </summary>
	public AccountType AccountType { get; set; }
	/// <summary>
	/// Set when the player logs out, cleared once the login page has been shown; saved with the tokens.
	/// </summary>
	public bool ShouldPrompt { get; set; }
	public string LastServerURL { get; set; }
	public string LastServerName { get; set; }
	public List<WorldServer> WorldServers { get; private set; }

	protected override void Awake()
	{
		base.Awake();

		Username = string.Empty;
		Password = string.Empty;
		WorldServers = new List<WorldServer>();

		PropertyStore.AddSaveHandler(Save);
		PropertyStore.AddLoadHandler(Load, true);
	}

	/// <summary>
	/// Saved tokens go straight to the server list; otherwise the player logs in, or picks guest
	/// login, on the login page.
	/// </summary>
	public static void BeginAuthentication()
	{
		if (!string.IsNullOrEmpty(MonoSingleton<AuthenticationManager>.Instance.AccessToken))
		{
			MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_landing_page));
		}
		else
		{
			MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_login_page));
		}
	}

	public void SetTokens(string accessToken, string refreshToken)
	{
		AccessToken = accessToken;
		RefreshToken = refreshToken;
		PropertyStore.Save();
	}

	/// <summary>
	/// The access token always goes; clearUserTokens also drops the refresh token, so the player
	/// has to sign in again.
	/// </summary>
	public void ClearTokens(bool clearUserTokens = false)
	{
		AccessToken = null;
		if (clearUserTokens)
		{
			RefreshToken = null;
		}
		PropertyStore.Save();
	}

	public IEnumerator DoBeginAccountLogin()
	{
		LoadingPage.ResetProgress(Strings.LOADING_CONNECTING);
		yield return AuthServer.TokenGrant.sendPassword(Username, Password, OnLoginResult);
	}

	/// <summary>
	/// Asks for a new guest account for this device, whatever tokens are saved.
	/// </summary>
	public IEnumerator DoBeginForceGuestLogin()
	{
		LoadingPage.ResetProgress(Strings.LOADING_CONNECTING);
		yield return AuthServer.TokenGrant.sendGuest(SystemInfo.deviceUniqueIdentifier, OnLoginResult);
	}

	/// <summary>
	/// GET ServerRoot/servers with the access token; onFetched runs once WorldServers holds the
	/// answer. A failed fetch leaves the list as it was.
	/// </summary>
	public void SendServerListFetch(Action onFetched)
	{
		StartCoroutine(FetchServerList(onFetched));
	}

	private IEnumerator FetchServerList(Action onFetched)
	{
		HTTP.Request request = new HTTP.Request("GET", ServerURL.ServerRoot + "/servers");
		request.headers.Set("Authorization", "Bearer " + AccessToken);
		request.timeout = HTTP_TIMEOUT;

		yield return request.Send();

		ArrayList servers = (request.exception == null && request.response != null && request.response.status == 200) ? JsonSerializer.Decode(request.response.Text) as ArrayList : null;
		if (servers == null)
		{
			HLOutput.LogError("Server list fetch failed : " + (request.exception != null ? request.exception.Message : request.response == null ? "no response" : request.response.status.ToString()));
			yield break;
		}

		List<WorldServer> worldServers = new List<WorldServer>();
		foreach (Hashtable server in servers)
		{
			worldServers.Add(new WorldServer(server["name"] as string, server["url"] as string));
		}
		WorldServers = worldServers;
		onFetched();
	}

	/// <summary>
	/// Success moves on to the server list; a refusal goes back to the login page with its error.
	/// </summary>
	private void OnLoginResult(string text)
	{
		AuthenticationResult result = AuthenticationResult.FromJSONString(text);

		if (result != null && result.result == AuthenticationResultCode.SUCCESS)
		{
			SetTokens(result.accessToken, result.refreshToken);
			MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_landing_page));
			return;
		}

		Strings message = (result != null && result.result == AuthenticationResultCode.NETWORK_FAILURE) ? Strings.CONNECTION_FAILURE : Strings.LOGIN_AUTHORISATION_FAILED;
		AuthenticationErrorParameters parameters = new AuthenticationErrorParameters(new OptionallyLocalisedString(message), new OptionallyLocalisedString(Strings.LOGIN_ERROR));
		MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_login_page, parameters));
	}

	private void Save(PropertyList properties)
	{
		properties.AddProperty("Username", Username);
		properties.AddProperty("Password", Password);
		properties.AddProperty("AccessToken", AccessToken);
		properties.AddProperty("RefreshToken", RefreshToken);
		properties.AddProperty("ShouldPrompt", ShouldPrompt);
		properties.AddProperty("LastServerURL", LastServerURL);
		properties.AddProperty("LastServerName", LastServerName);
	}

	private void Load(PropertyList properties, bool isNewFile)
	{
		Username = properties.AsString("Username") ?? string.Empty;
		Password = properties.AsString("Password") ?? string.Empty;
		AccessToken = properties.AsString("AccessToken");
		RefreshToken = properties.AsString("RefreshToken");
		ShouldPrompt = properties.AsString("ShouldPrompt") == bool.TrueString;
		LastServerURL = properties.AsString("LastServerURL");
		LastServerName = properties.AsString("LastServerName");
	}
}
