/*
 * Gives each test a fresh scene and captures what its taps print.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Resets the static state and builds a scene as the example does.</summary>
public abstract class SceneTest
{
	readonly StringWriter output = new StringWriter();
	protected readonly Component Handler;

	protected SceneTest(string level)
	{
		Console.SetOut(output);
		// These are statics shared by every test, so each is reset before the scene is built; this
		// is also why parallel runs are turned off.
		PlayerPrefs.DeleteAll();
		Application.platform = default;
		SystemInfo.operatingSystem = "";
		Constants.canAttack = true;
		Time.timeScale = 1;
		Handler = Host.Build(level)[0];
	}

	protected string Tap(params string[] taps)
	{
		output.GetStringBuilder().Clear();
		foreach(string tap in taps)
			Host.Tap(Handler, tap);
		return output.ToString();
	}
}
