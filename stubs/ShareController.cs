// Plain stand-in for the iOS share sheet: prints the text it would share.
using System;

public class ShareController
{
	static ShareController sharedController = new ShareController();

	public static ShareController SharedController() { return sharedController; }

	public void ShowView(string text) { Console.WriteLine("iOS share: " + text); }
}
