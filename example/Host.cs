using System;
using System.Globalization;
using System.Text;
using UnityEngine;

// Unity's part: it starts the scene, turns each typed command into a frame's input, steps the frames and says what the last one drew.
public static class Host
{
	public static void Start(string prefsPath)
	{
		Engine.Reset();
		IAP.Reset();
		PlayerPrefs.Load(prefsPath);
		Scene.Build();
		Engine.Step();
	}

	public static void Frames(int count)
	{
		for (int i = 0; i < count; i++)
		{
			Engine.Step();
		}
	}

	public static void Wait(float seconds)
	{
		Host.Frames((int)Math.Round(seconds / Engine.FrameTime));
	}

	// Press and release at a point, in GUI pixels from the top left.
	public static void Click(float x, float y)
	{
		Input.SetMouse(x, y, true);
		Engine.Step();
		Input.SetMouse(x, y, false);
		Engine.Step();
	}

	// Press, move over a few frames and release.
	public static void Drag(float x1, float y1, float x2, float y2)
	{
		const int steps = 5;
		Input.SetMouse(x1, y1, true);
		Engine.Step();
		for (int i = 1; i <= steps; i++)
		{
			Input.SetMouse(x1 + (x2 - x1) * i / steps, y1 + (y2 - y1) * i / steps, true);
			Engine.Step();
		}
		Input.SetMouse(x2, y2, false);
		Engine.Step();
	}

	public static void Key(KeyCode key)
	{
		Input.PressKey(key);
		Engine.Step();
	}

	// What the last frame drew: GUI calls, active GUITextures, the characters on screen and the sound volumes; then the game state and coins.
	public static string Show()
	{
		StringBuilder text = new StringBuilder();
		text.AppendLine("-- frame " + Engine.FrameCount + " --");
		foreach (GUIDrawCall call in GUI.Drawn)
		{
			text.AppendLine(call.ToString());
		}
		foreach (GameObject gameObject in Engine.Objects)
		{
			if (!Engine.IsActive(gameObject))
			{
				continue;
			}
			GUITexture guiTexture = gameObject.GetComponent<GUITexture>();
			if (guiTexture != null)
			{
				text.AppendLine("guitexture " + gameObject.name + " " + (guiTexture.texture == null ? "(none)" : guiTexture.texture.name) + " " + guiTexture.pixelInset);
			}
			SkinnedMeshRenderer renderer = gameObject.GetComponent<SkinnedMeshRenderer>();
			if (renderer != null)
			{
				text.AppendLine("character " + gameObject.name + " at " + gameObject.transform.localPosition + " scale " + gameObject.transform.localScale + " " + renderer.material.color);
			}
			AudioSource source = gameObject.GetComponent<AudioSource>();
			if (source != null)
			{
				text.AppendLine("audio " + gameObject.name + " volume " + source.volume.ToString("0.##", CultureInfo.InvariantCulture));
			}
		}
		// The renderer's part during a run: the cell the player is in, the metres left in it, and the next three.
		csTempleRun run = UnityEngine.Object.FindObjectOfType(typeof(csTempleRun)) as csTempleRun;
		int cell = run == null ? -1 : run.m_cells.IndexOf(GameData.PlayerCurrentCell);
		if ((GameData.GameState == GameState.Playing || GameData.GameState == GameState.Pause) && cell >= 0)
		{
			text.Append("track " + GameData.PlayerCurrentCell.CellType + " (" + ((cell + 1) * run.CellLength - GameData.DistanceThisRun).ToString("0", CultureInfo.InvariantCulture) + " m left), then");
			for (int i = cell + 1; i < cell + 4 && i < run.m_cells.Count; i++)
			{
				text.Append(" " + run.m_cells[i].CellType);
			}
			text.AppendLine();
		}
		text.Append("state " + GameData.GameState + ", coins " + Utility.NumberWithCommas(PlayerData.Coins));
		return text.ToString();
	}

	// Runs one typed command; false once the game has quit.
	public static bool Execute(string line)
	{
		string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
		{
			return true;
		}
		float[] numbers = new float[words.Length - 1];
		for (int i = 1; i < words.Length && words[0] != "key"; i++)
		{
			numbers[i - 1] = float.Parse(words[i], CultureInfo.InvariantCulture);
		}
		switch (words[0])
		{
			case "click":
				Host.Click(numbers[0], numbers[1]);
				break;
			case "drag":
				Host.Drag(numbers[0], numbers[1], numbers[2], numbers[3]);
				break;
			case "key":
				Host.Key((KeyCode)Enum.Parse(typeof(KeyCode), words[1], true));
				break;
			case "wait":
				Host.Wait(numbers[0]);
				break;
			case "show":
				Console.WriteLine(Host.Show());
				break;
			case "quit":
				return false;
			default:
				Console.WriteLine("commands: click X Y, drag X1 Y1 X2 Y2, key NAME, wait SECONDS, show, quit");
				break;
		}
		return !Application.QuitRequested;
	}
}
