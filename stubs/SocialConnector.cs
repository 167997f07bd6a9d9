// Small replacement for the SocialConnector script library: prints what the device's share sheet
// would get.
using UnityEngine;

public class SocialConnector {
	public static void Share (string text, string url, string textureUrl)
	{
		PlayerLoop.log.WriteLine ("share \"" + text + "\"" + (url == null ? "" : " " + url) + (textureUrl == null ? "" : " image " + textureUrl));
	}
}
