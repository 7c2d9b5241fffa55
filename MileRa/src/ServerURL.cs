using System;
using UnityEngine;

/// <summary>
/// Where the client finds its servers. ServerRoot is the base URL of the HTTP auth and
/// registration endpoints; it comes from the scene setting m_serverRoot, or from a
/// "-serverRoot URL" command-line argument, which wins. World and chat servers are given as
/// host:port/path by the servers themselves.
/// </summary>
public class ServerURL : MonoSingleton<ServerURL>
{
	public static event Action _onURLsChanged = delegate { };

	[SerializeField]
	private string m_serverRoot = string.Empty;

	private static string serverRoot = string.Empty;

	public static string ServerRoot
	{
		get { return serverRoot; }
		set
		{
			serverRoot = (value ?? string.Empty).TrimEnd('/');
			_onURLsChanged();
		}
	}

	public string HL4XRegistrationServerRegister
	{
		get { return ServerRoot + "/register"; }
	}

	protected override void Awake()
	{
		base.Awake();

		string[] args = Environment.GetCommandLineArgs();
		int index = Array.IndexOf(args, "-serverRoot");
		string root = (index >= 0 && index + 1 < args.Length) ? args[index + 1] : m_serverRoot;
		if (!string.IsNullOrEmpty(root))
		{
			ServerRoot = root;
		}
	}

	/// <summary>
	/// "host:port/path" becomes "ws://host:port/path"; a URL that already names ws or wss is kept.
	/// </summary>
	public static string MakeWebSocketUri(string serverUrl)
	{
		if (serverUrl.StartsWith("ws://", StringComparison.OrdinalIgnoreCase) || serverUrl.StartsWith("wss://", StringComparison.OrdinalIgnoreCase))
		{
			return serverUrl;
		}
		return "ws://" + serverUrl;
	}
}
