// Stand-in for the social plug-in's ResultLogger: prints the result it is given.
using System;
using System.Collections;

public static class ResultLogger
{
	public static void logObject(object result)
	{
		IEnumerable list = result as IEnumerable;
		if (list == null || result is string) { Console.WriteLine("[Result] " + result); return; }
		foreach (object o in list) Console.WriteLine("[Result] " + o);
	}
}
