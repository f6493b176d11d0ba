/*
 * Starts the game, runs each console line as a command until input ends or the game quits, then
 * shuts the engine down.
 */
using System;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		Host.Start("playerprefs.txt");
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			try
			{
				if (!Host.Execute(line))
				{
					break;
				}
			}
			catch (Exception exception) when (exception is FormatException || exception is IndexOutOfRangeException || exception is ArgumentException)
			{
				Console.WriteLine("? " + line);
			}
		}
		Engine.Quit();
	}
}
