using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A landing-page button for one world server: shows its name and connects to it when pressed.
/// Buttons sort by server name.
/// </summary>
public class ConnectToServer : MonoBehaviour, IComparable<ConnectToServer>
{
	[SerializeField]
	private Text m_serverName;

	private WorldServer m_server;

	public void SetServer(WorldServer server)
	{
		m_server = server;
		if (m_serverName != null)
		{
			m_serverName.text = server.Name;
		}
	}

	public void Connect()
	{
		MonoSingleton<GameSequence>.Instance.ConnectToKingdomServer(m_server.URL, m_server.Name);
	}

	public int CompareTo(ConnectToServer other)
	{
		return string.CompareOrdinal(m_server.Name, other.m_server.Name);
	}
}
