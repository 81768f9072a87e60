using UnityEngine;

/// <summary>
/// The game server's address, from the setting Resources/ServerURLConfig (one line).
/// </summary>
public class ServerURLConfig
{
	const string CONFIG_PATH = "ServerURLConfig";

	public static string ServerURL;

	public static void LoadLocalServerConfig()
	{
		TextAsset config = Resources.Load<TextAsset>(CONFIG_PATH);
		ServerURL = config.text.Trim();
	}
}
