// The host's part, which Unity does for these scripts: see the README.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

if(args.Length > 0)
	Application.platform = Enum.Parse<RuntimePlatform>(args[0]);
if(args.Length > 1)
	SystemInfo.operatingSystem = args[1];
Application.LoadLevel("Menu");
List<Component> scene = null;
string tap;
while((tap = Console.ReadLine()) != null)
{
	if(Application.levelToLoad != null)
		scene = Host.Build(Application.levelToLoad);
	Dictionary<string, string> before = Host.Inspect(scene);
	Console.WriteLine("> " + tap);
	if(!Host.Tap(scene[0], tap.Trim()))
		Console.WriteLine("No such button here");
	foreach(KeyValuePair<string, string> field in Host.Inspect(scene))
		if(before[field.Key] != field.Value)
			Console.WriteLine(field.Key + " = " + field.Value);
}

public static class Host
{
	/// <summary>Builds a scene fresh, its button handler first.</summary>
	public static List<Component> Build(string level)
	{
		Application.levelToLoad = null;
		GameObject root = new GameObject(level);
		if(level == "Menu")
			return new List<Component> { root.AddComponent<MenuClickHandler>() };
		GameObject camera = new GameObject("Main Camera");
		return new List<Component> { root.AddComponent<GameplayClickHandler>(), root.AddComponent<GameController>(), root.AddComponent<KTInApp>(), camera.AddComponent<Camera>(), camera.AddComponent<KTCamera>() };
	}

	/// <summary>Calls the handler's method as a button would; false when there is none.</summary>
	public static bool Tap(Component handler, string method)
	{
		MethodInfo button = handler.GetType().GetMethod(method);
		if(button == null)
			return false;
		button.Invoke(handler, button.GetParameters().Length == 0 ? null : new object[] { new GameObject(method) });
		return true;
	}

	/// <summary>The public fields of the scene's components and of those they hold.</summary>
	public static Dictionary<string, string> Inspect(List<Component> scene)
	{
		List<Component> components = new List<Component>(scene);
		Dictionary<string, string> values = new Dictionary<string, string>();
		for(int i = 0; i < components.Count; i++)
			foreach(FieldInfo field in components[i].GetType().GetFields())
			{
				object value = field.GetValue(components[i]);
				if(value is MonoBehaviour held)
					components.Add(held);
				else if(!(value is UnityEngine.Object))
					values[components[i].GetType().Name + "." + field.Name] = value + "";
			}
		return values;
	}
}
