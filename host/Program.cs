// dotnet run --project host [SCENE]: starts the scene (the first of the scene table by default),
// then reads typed commands, one a line, and prints the screen after each.
using System;
using UnityEngine;

public static class Program
{
	public static int Main(string[] args)
	{
		Host.Start(args.Length > 0 ? args[0] : Scenes.Names[0]);
		Console.WriteLine(Host.C_HELP);
		Console.Write(Host.Screen());
		string line;
		while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
		{
			if (!Host.Run(line)) { Console.WriteLine(Host.C_HELP); continue; }
			Console.Write(Host.Screen());
		}
		// closing the program quits the game, which saves its PlayerPrefs as the engine does
		Application.Quit();
		return 0;
	}
}
