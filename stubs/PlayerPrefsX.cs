// Small replacement for the PlayerPrefsX script library: int arrays kept as PlayerPrefs strings.
using System;
using UnityEngine;

public class PlayerPrefsX {
	public static void SetIntArray (string key, int[] intArray)
	{
		PlayerPrefs.SetString (key, string.Join (",", intArray));
	}

	public static int[] GetIntArray (string key)
	{
		string value = PlayerPrefs.GetString (key);
		return value == "" ? new int[0] : Array.ConvertAll (value.Split (','), int.Parse);
	}
}
