using System.Collections.Generic;

/// <summary>
/// One world (kingdom) server from the auth server's list; URL is host:port/path.
/// </summary>
public class WorldServer
{
	public string Name;
	public string URL;

	public WorldServer(string name, string url)
	{
		Name = name;
		URL = url;
	}
}

/// <summary>
/// Holds the world server list the landing page shows; ServersValidated is set once a fetch has
/// filled it.
/// </summary>
public class WorldServerManager : MonoSingleton<WorldServerManager>
{
	public List<WorldServer> WorldServers = new List<WorldServer>();
	public bool ServersValidated;
}
