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
			catch (FormatException)
			{
				Console.WriteLine("? " + line);
			}
		}
		Engine.Quit();
	}
}
