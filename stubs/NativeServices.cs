// Stand-in for the phone's native side behind ExternalInterfaceHandler (ads, store, leaderboards,
// achievements, rating, quit): not rebuilt. It prints each request; the store answers "false" (unpaid)
// unless a test sets StorePaid, and ApplicationQuit quits.
using System;

public static class NativeServices
{
	public static bool StorePaid;

	public static string Request(string type, string data)
	{
		Console.WriteLine(("phone: " + type + " " + data).Trim());
		if (type == "ApplicationQuit") UnityEngine.Application.Quit();
		return type.StartsWith("InApp") ? (StorePaid ? "true" : "false") : "";
	}
}
