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

	/// <summary>The plug-in: logged in. The post goes on from the screen that asked for the login.</summary>
	void TwitterLoginOk(string _resposta)
	{
		switch (pantallaOnFaElLogin)
		{
		case "menu":
			Shared.TwitterPostAfterDialog(Toast.GetDialogMessage());
			break;
		case "factory":
			Factory.TwitterPostAfterDialogImage(Toast.GetDialogMessage());
			break;
		}
	}

	/// <summary>The plug-in: the login was refused.</summary>
	void TwitterLoginError(string _error) {Toast.ConnectionError();}

	/// <summary>The plug-in: the post was sent.</summary>
	void TwitterPostOk(string _resposta) {Toast.TwitterUpdateSended();}

	/// <summary>The plug-in: the post failed.</summary>
	void TwitterPostError(string _error) {Toast.ConnectionError();}
}
