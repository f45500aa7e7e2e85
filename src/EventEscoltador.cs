using UnityEngine;

/// <summary>
/// The social plug-in's listener, made once from the menu and kept across scenes under its own
/// name, so the menu finds it and makes no other. pantallaOnFaElLogin says which screen asked for
/// the login ("menu" or "factory").
/// </summary>
public class EventEscoltador : MonoBehaviour
{
	public static string pantallaOnFaElLogin = string.Empty;

	void Awake()
	{
		gameObject.name = "EventEscoltador";
		DontDestroyOnLoad(gameObject);
	}
}
