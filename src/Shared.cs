using UnityEngine;

/// <summary>
/// Shared state and helpers of every scene. Saved data goes through PlayerPrefs; flags are stored
/// as the ints TRUE and FALSE.
/// </summary>
public class Shared
{
	public const int TRUE = 1;
	public const int FALSE = 0;

	//==============================================================================
	public static int GetInt(string _key) {return PlayerPrefs.GetInt(_key);}
	public static int GetInt(string _key, int _default) {return PlayerPrefs.GetInt(_key, _default);}
	public static void SetInt(string _key, int _value) {PlayerPrefs.SetInt(_key, _value);}
	public static string GetString(string _key, string _default) {return PlayerPrefs.GetString(_key, _default);}
	public static void SetString(string _key, string _value) {PlayerPrefs.SetString(_key, _value);}
}
