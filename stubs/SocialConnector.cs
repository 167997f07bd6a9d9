// Small replacement for the SocialConnector script library: prints what the device's share sheet
// would get, the image read from its file as the device attaches it.
using System.IO;
using UnityEngine;

public class SocialConnector {
	public static void Share (string text, string url, string textureUrl)
	{
		PlayerLoop.log.WriteLine ("share \"" + text + "\"" + (url == null ? "" : " " + url) + (textureUrl == null ? "" : " image " + textureUrl + " (" + File.ReadAllBytes (textureUrl).Length + " bytes)"));
	}
}
