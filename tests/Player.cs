using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Plays the game as a player does, through the example's scene and host: it sees what the last frame drew and clicks on it.
public static class Player
{
	/// <summary>
	/// A new writer every Start, so a test reads only the console output of its own start.
	/// </summary>
	public static StringWriter Output;

	// GameData's values as the program starts with them, kept from the first start.
	private static Dictionary<FieldInfo, object> s_FirstGameData;

	// A fresh start of the program: GameData as a new process has it, and the prefs from the file (none: empty).
	public static void Start(string prefsPath = null)
	{
		// Taken once, before any test has changed GameData; each start writes these values back so
		// no test sees another's. A field holding an object gets the same object back, not its
		// first contents.
		if (Player.s_FirstGameData == null)
		{
			Player.s_FirstGameData = new Dictionary<FieldInfo, object>();
			foreach (FieldInfo field in typeof(GameData).GetFields(BindingFlags.Public | BindingFlags.Static))
			{
				Player.s_FirstGameData[field] = field.GetValue(null);
			}
		}
		foreach (KeyValuePair<FieldInfo, object> field in Player.s_FirstGameData)
		{
			field.Key.SetValue(null, field.Value);
		}
		// Tests may change the screen size; every start begins at 640 x 960.
		Screen.width = 640;
		Screen.height = 960;
		Player.Output = new StringWriter();
		Console.SetOut(Player.Output);
		Host.Start(prefsPath);
		// Fails at once if starting logged an engine error, as each step below does after it runs.
		Player.Check();
	}

	// The program quits (prefs saved) and starts again.
	public static void Restart(string prefsPath)
	{
		// Quitting first writes the prefs to the file the next start reads.
		Engine.Quit();
		Player.Start(prefsPath);
	}

	private static void Check()
	{
		Assert.Empty(Engine.Errors);
	}

	public static void Wait(float seconds)
	{
		Host.Wait(seconds);
		Player.Check();
	}

	public static void Click(float x, float y)
	{
		Host.Click(x, y);
		Player.Check();
	}

	public static void Drag(float x1, float y1, float x2, float y2)
	{
		Host.Drag(x1, y1, x2, y2);
		Player.Check();
	}

	public static void Key(KeyCode key)
	{
		Host.Key(key);
		Player.Check();
	}

	// What the last frame drew under this style or texture name.
	public static List<GUIDrawCall> Drawn(string name)
	{
		// Only the last frame counts, and the name must match exactly.
		return GUI.Drawn.FindAll(call => call.Name == name);
	}

	public static bool Sees(string name)
	{
		return Player.Drawn(name).Count > 0;
	}

	// Clicks the middle of the first thing drawn under this name.
	public static void Tap(string name)
	{
		List<GUIDrawCall> drawn = Player.Drawn(name);
		Assert.True(drawn.Count > 0, name + " is not on screen");
		Rect rect = drawn[0].Position;
		// E.g. a rect at (100, 200), 50 x 20, is clicked at (125, 210).
		Player.Click(rect.x + rect.width / 2f, rect.y + rect.height / 2f);
	}

	// The texts of the labels drawn with this style.
	public static List<string> Labels(string style)
	{
		return Player.Drawn(style).ConvertAll(call => call.Text);
	}
}
