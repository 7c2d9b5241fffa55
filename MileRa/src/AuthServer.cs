using System;
using System.Collections;

/// <summary>
/// Client side of the HTTP auth server. Every answer is a JSON object holding "result" (an
/// AuthenticationResultCode name) and, on success, "accessToken" and "refreshToken"; callers get
/// that text and read it with AuthenticationResult.FromJSONString.
/// </summary>
public static class AuthServer
{
	/// <summary>
	/// Passed to the request's timeout field.
	/// </summary>
	private const int HTTP_TIMEOUT = 15;

	/// <summary>
	/// POST ServerRoot/auth/token: trades a refresh token, a username and password, or a device id
	/// (guest) for a new pair of tokens.
	/// </summary>
	public static class TokenGrant
	{
		public static void sendRefresh(string refreshToken, Action<string> callback)
		{
			Hashtable payload = new Hashtable();
			payload["grantType"] = "refresh";
			payload["refreshToken"] = refreshToken;
			MonoSingleton<AuthenticationManager>.Instance.StartCoroutine(send(payload, callback));
		}

		public static IEnumerator sendPassword(string username, string password, Action<string> callback)
		{
			Hashtable payload = new Hashtable();
			payload["grantType"] = "password";
			payload["username"] = username;
			payload["password"] = password;
			return send(payload, callback);
		}

		public static IEnumerator sendGuest(string deviceId, Action<string> callback)
		{
			Hashtable payload = new Hashtable();
			payload["grantType"] = "guest";
			payload["deviceId"] = deviceId;
			return send(payload, callback);
		}

		/// <summary>
		/// A request that gets no answer is reported as a NETWORK_FAILURE result.
		/// </summary>
		private static IEnumerator send(Hashtable payload, Action<string> callback)
		{
			HTTP.Request request = new HTTP.Request("POST", ServerURL.ServerRoot + "/auth/token");
			request.headers.Set("Content-Type", "application/json");
			request.timeout = HTTP_TIMEOUT;
			request.Text = JsonSerializer.Encode(payload);

			yield return request.Send();

			if (request.exception != null || request.response == null)
			{
				HLOutput.LogError("Auth request failed : " + request.exception);
				Hashtable failure = new Hashtable();
				failure["result"] = AuthenticationResultCode.NETWORK_FAILURE.ToString();
				callback(JsonSerializer.Encode(failure));
			}
			else
			{
				callback(request.response.Text);
			}
		}
	}
}

public enum AuthenticationResultCode
{
	SUCCESS,
	NETWORK_FAILURE,
	INVALID_CREDENTIALS,
}

public class AuthenticationResult
{
	public AuthenticationResultCode result;
	public string accessToken;
	public string refreshToken;

	/// <summary>
	/// Null for text that is not a JSON object with a known "result".
	/// </summary>
	public static AuthenticationResult FromJSONString(string text)
	{
		Hashtable json = text == null ? null : JsonSerializer.Decode(text) as Hashtable;
		AuthenticationResultCode code;
		if (json == null || !Enum.TryParse(json["result"] as string, out code))
		{
			return null;
		}

		return new AuthenticationResult
		{
			result = code,
			accessToken = json["accessToken"] as string,
			refreshToken = json["refreshToken"] as string
		};
	}
}
