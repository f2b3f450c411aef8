// Plain stand-in for the Android share plug-in: prints the text it would share.
using System;

public class ShareBunch
{
	static ShareBunch instance = new ShareBunch();

	public static ShareBunch GetInstance() { return instance; }

	public void ShareText(string text) { Console.WriteLine("Android share: " + text); }
}
