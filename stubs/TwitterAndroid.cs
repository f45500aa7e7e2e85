// Stand-in for the Twitter plug-in for Android (a social sign-in service, not rebuilt): no account
// here, so it is never logged in; its login dialog answers "refused" to the object named
// EventEscoltador, and a post, never reached, is only printed.
using System;
using UnityEngine;

public static class TwitterAndroid
{
	public static bool isLoggedIn() { return false; }
	public static void showLoginDialog()
	{
		Console.WriteLine("[Twitter] login dialog: refused (no account here)");
		GameObject escoltador = GameObject.Find("EventEscoltador");
		if (escoltador != null) escoltador.SendMessage("TwitterLoginError", "no account here");
	}
	public static void postUpdate(string status) { postUpdateWithImage(status, null); }
	public static void postUpdateWithImage(string status, byte[] image)
	{
		Console.WriteLine("[Twitter] not logged in: not posted: " + status + " (" + (image == null ? 0 : image.Length) + " bytes)");
	}
}
