/*
 * Formats whole numbers with comma grouping, e.g. 1234567 as "1,234,567", and opens URLs.
 */
using System.Globalization;
using UnityEngine;

public static class Utility
{
	public static string NumberWithCommas(int number)
	{
		return number.ToString("N0", CultureInfo.InvariantCulture);
	}

	public static void OpenURL(string url)
	{
		Application.OpenURL(url);
	}
}
