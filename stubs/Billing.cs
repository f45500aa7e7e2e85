// Stand-in for the app store's in-app billing (a billing service, not rebuilt): every purchase
// answers unpaid. Only a test's own call (SetPaidForTest, visible to the tests alone) makes it pay.
using System;

public static class Billing
{
	private static bool paid;

	/// <summary>Billing is there, but nobody pays here.</summary>
	public static bool Supported { get { return true; } }

	/// <summary>True when the product was paid for.</summary>
	public static bool Purchase(string product)
	{
		Console.WriteLine("[Billing] " + product + ": " + (paid ? "paid" : "not paid"));
		return paid;
	}

	internal static void SetPaidForTest(bool value) { paid = value; }
}
