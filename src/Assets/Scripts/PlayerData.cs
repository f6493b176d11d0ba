/*
 * Reads and writes the saved profile straight through PlayerPrefs. Every property keeps no copy
 * and uses its own name as the key, with a default of 0 for ints, 0.5 for sensitivity and 1 for
 * music and sound. The upgrade tables hold six entries each, indexed by level 0 to 5, and the
 * single prices cover the consumables and the permanent abilities. GameData.LoadSavedData copies
 * these values into live fields, and the run's end reads the totals for the achievements.
 */
using UnityEngine;

// The saved profile: each value is kept in PlayerPrefs, so that it survives a restart; the tables are the store's game data.
public static class PlayerData
{
	// The price of the next level from levels 0 to 4; entry 5 is read once fully upgraded.
	public static int[] TimeSlowPrices = new int[] { 1000, 2500, 5000, 10000, 25000, 0 };

	/// <summary>
	/// Same layout as TimeSlowPrices: at level 2, the next level costs 5000.
	/// </summary>
	public static int[] SprintPrices = new int[] { 1000, 2500, 5000, 10000, 25000, 0 };

	public static int[] InvincibilityPrices = new int[] { 1500, 3000, 6000, 12000, 30000, 0 };

	public static int[] CoinMultiplierPrices = new int[] { 2000, 4000, 8000, 16000, 40000, 0 };

	public static int[] MagnetPrices = new int[] { 1000, 2500, 5000, 10000, 25000, 0 };

	/// <summary>
	/// The dearest table: going from level 4 to level 5 costs 50000.
	/// </summary>
	public static int[] TripleValuePrices = new int[] { 2500, 5000, 10000, 20000, 50000, 0 };

	// Seconds, by level.
	public static float[] TimeSlowLengths = new float[] { 0f, 5f, 6f, 7f, 8f, 10f };

	/// <summary>
	/// Level 0 gives 0 seconds, and level 3 gives 14.
	/// </summary>
	public static float[] MagnetLengths = new float[] { 0f, 10f, 12f, 14f, 16f, 20f };

	// Metres, by level.
	public static int[] SprintDistances = new int[] { 0, 250, 500, 750, 1000, 1500 };

	/// <summary>
	/// The entries rise by 250 up to level 4, then by 500.
	/// </summary>
	public static int[] InvincibilityDistances = new int[] { 0, 250, 500, 750, 1000, 1500 };

	// A fraction of the coins, by level.
	public static float[] CoinMultiplierAmounts = new float[] { 0f, 0.1f, 0.2f, 0.3f, 0.4f, 0.5f };

	/// <summary>
	/// One flat price each, unlike the tables above.
	/// </summary>
	public static int DoubleJumpPrice = 1000;

	public static int ResurrectionPrice = 2500;

	public static int SuperResurrectionPrice = 5000;

	public static int BoostPrice = 2500;

	public static int SuperBoostPrice = 5000;

	/// <summary>
	/// The permanent abilities cost far more than their consumable forms: 100000 against 1000 for a
	/// double jump.
	/// </summary>
	public static int PermaDoubleJumpPrice = 100000;

	public static int PermaBoostPrice = 150000;

	public static int PermaSuperBoostPrice = 250000;

	/// <summary>
	/// Each read goes to PlayerPrefs, so a value set here is seen at once by the next read, but
	/// GameData.CoinsToSpend keeps its older copy.
	/// </summary>
	public static int Coins
	{
		get
		{
			return PlayerPrefs.GetInt("Coins", 0);
		}
		set
		{
			PlayerPrefs.SetInt("Coins", value);
		}
	}

	/// <summary>
	/// Whatever is set is kept: the setter does not compare it with the old value.
	/// </summary>
	public static int BestScore
	{
		get
		{
			return PlayerPrefs.GetInt("BestScore", 0);
		}
		set
		{
			PlayerPrefs.SetInt("BestScore", value);
		}
	}

	public static int MostCoins
	{
		get
		{
			return PlayerPrefs.GetInt("MostCoins", 0);
		}
		set
		{
			PlayerPrefs.SetInt("MostCoins", value);
		}
	}

	/// <summary>
	/// Saved under FurthestDistance and copied to GameData.DistanceMostRun.
	/// </summary>
	public static int FurthestDistance
	{
		get
		{
			return PlayerPrefs.GetInt("FurthestDistance", 0);
		}
		set
		{
			PlayerPrefs.SetInt("FurthestDistance", value);
		}
	}

	/// <summary>
	/// Read by UpdateRunGoals for the all-time coin achievements.
	/// </summary>
	public static int TotalCoins
	{
		get
		{
			return PlayerPrefs.GetInt("TotalCoins", 0);
		}
		set
		{
			PlayerPrefs.SetInt("TotalCoins", value);
		}
	}

	/// <summary>
	/// Read by UpdateRunGoals for the all-time distance achievements.
	/// </summary>
	public static int TotalDistance
	{
		get
		{
			return PlayerPrefs.GetInt("TotalDistance", 0);
		}
		set
		{
			PlayerPrefs.SetInt("TotalDistance", value);
		}
	}

	/// <summary>
	/// An index that stays 0 until one is set.
	/// </summary>
	public static int SkinSelected
	{
		get
		{
			return PlayerPrefs.GetInt("SkinSelected", 0);
		}
		set
		{
			PlayerPrefs.SetInt("SkinSelected", value);
		}
	}

	/// <summary>
	/// The skin flags are ints that stay 0 until set.
	/// </summary>
	public static int SkinBUnlocked
	{
		get
		{
			return PlayerPrefs.GetInt("SkinBUnlocked", 0);
		}
		set
		{
			PlayerPrefs.SetInt("SkinBUnlocked", value);
		}
	}

	public static int SkinCUnlocked
	{
		get
		{
			return PlayerPrefs.GetInt("SkinCUnlocked", 0);
		}
		set
		{
			PlayerPrefs.SetInt("SkinCUnlocked", value);
		}
	}

	public static int SkinDUnlocked
	{
		get
		{
			return PlayerPrefs.GetInt("SkinDUnlocked", 0);
		}
		set
		{
			PlayerPrefs.SetInt("SkinDUnlocked", value);
		}
	}

	public static int SkinEUnlocked
	{
		get
		{
			return PlayerPrefs.GetInt("SkinEUnlocked", 0);
		}
		set
		{
			PlayerPrefs.SetInt("SkinEUnlocked", value);
		}
	}

	public static int SkinFUnlocked
	{
		get
		{
			return PlayerPrefs.GetInt("SkinFUnlocked", 0);
		}
		set
		{
			PlayerPrefs.SetInt("SkinFUnlocked", value);
		}
	}

	public static int SkinGUnlocked
	{
		get
		{
			return PlayerPrefs.GetInt("SkinGUnlocked", 0);
		}
		set
		{
			PlayerPrefs.SetInt("SkinGUnlocked", value);
		}
	}

	public static int SkinHUnlocked
	{
		get
		{
			return PlayerPrefs.GetInt("SkinHUnlocked", 0);
		}
		set
		{
			PlayerPrefs.SetInt("SkinHUnlocked", value);
		}
	}

	public static int SkinGirlUnlocked
	{
		get
		{
			return PlayerPrefs.GetInt("SkinGirlUnlocked", 0);
		}
		set
		{
			PlayerPrefs.SetInt("SkinGirlUnlocked", value);
		}
	}

	public static int SkinNinjaUnlocked
	{
		get
		{
			return PlayerPrefs.GetInt("SkinNinjaUnlocked", 0);
		}
		set
		{
			PlayerPrefs.SetInt("SkinNinjaUnlocked", value);
		}
	}

	/// <summary>
	/// The upgrade level stays 0 until bought, and it matches the level index of the tables above.
	/// </summary>
	public static int TimeSlow
	{
		get
		{
			return PlayerPrefs.GetInt("TimeSlow", 0);
		}
		set
		{
			PlayerPrefs.SetInt("TimeSlow", value);
		}
	}

	public static int Sprint
	{
		get
		{
			return PlayerPrefs.GetInt("Sprint", 0);
		}
		set
		{
			PlayerPrefs.SetInt("Sprint", value);
		}
	}

	public static int Invincibility
	{
		get
		{
			return PlayerPrefs.GetInt("Invincibility", 0);
		}
		set
		{
			PlayerPrefs.SetInt("Invincibility", value);
		}
	}

	public static int CoinMultiplier
	{
		get
		{
			return PlayerPrefs.GetInt("CoinMultiplier", 0);
		}
		set
		{
			PlayerPrefs.SetInt("CoinMultiplier", value);
		}
	}

	public static int Magnet
	{
		get
		{
			return PlayerPrefs.GetInt("Magnet", 0);
		}
		set
		{
			PlayerPrefs.SetInt("Magnet", value);
		}
	}

	public static int TripleValue
	{
		get
		{
			return PlayerPrefs.GetInt("TripleValue", 0);
		}
		set
		{
			PlayerPrefs.SetInt("TripleValue", value);
		}
	}

	/// <summary>
	/// The count owned of each consumable starts at 0.
	/// </summary>
	public static int DoubleJump
	{
		get
		{
			return PlayerPrefs.GetInt("DoubleJump", 0);
		}
		set
		{
			PlayerPrefs.SetInt("DoubleJump", value);
		}
	}

	public static int Resurrection
	{
		get
		{
			return PlayerPrefs.GetInt("Resurrection", 0);
		}
		set
		{
			PlayerPrefs.SetInt("Resurrection", value);
		}
	}

	public static int SuperResurrection
	{
		get
		{
			return PlayerPrefs.GetInt("SuperResurrection", 0);
		}
		set
		{
			PlayerPrefs.SetInt("SuperResurrection", value);
		}
	}

	public static int Boost
	{
		get
		{
			return PlayerPrefs.GetInt("Boost", 0);
		}
		set
		{
			PlayerPrefs.SetInt("Boost", value);
		}
	}

	public static int SuperBoost
	{
		get
		{
			return PlayerPrefs.GetInt("SuperBoost", 0);
		}
		set
		{
			PlayerPrefs.SetInt("SuperBoost", value);
		}
	}

	/// <summary>
	/// The permanent abilities stay 0 until set.
	/// </summary>
	public static int PermaDoubleJump
	{
		get
		{
			return PlayerPrefs.GetInt("PermaDoubleJump", 0);
		}
		set
		{
			PlayerPrefs.SetInt("PermaDoubleJump", value);
		}
	}

	public static int PermaBoost
	{
		get
		{
			return PlayerPrefs.GetInt("PermaBoost", 0);
		}
		set
		{
			PlayerPrefs.SetInt("PermaBoost", value);
		}
	}

	public static int PermaSuperBoost
	{
		get
		{
			return PlayerPrefs.GetInt("PermaSuperBoost", 0);
		}
		set
		{
			PlayerPrefs.SetInt("PermaSuperBoost", value);
		}
	}

	/// <summary>
	/// Saved as ints like the skin flags, and 0 until set.
	/// </summary>
	public static int FacebookLiked
	{
		get
		{
			return PlayerPrefs.GetInt("FacebookLiked", 0);
		}
		set
		{
			PlayerPrefs.SetInt("FacebookLiked", value);
		}
	}

	public static int TwitterLiked
	{
		get
		{
			return PlayerPrefs.GetInt("TwitterLiked", 0);
		}
		set
		{
			PlayerPrefs.SetInt("TwitterLiked", value);
		}
	}

	public static float Sensitivity
	{
		get
		{
			return PlayerPrefs.GetFloat("Sensitivity", 0.5f);
		}
		set
		{
			PlayerPrefs.SetFloat("Sensitivity", value);
		}
	}

	/// <summary>
	/// Music and sound default to 1, and GameData copies them as the option volumes.
	/// </summary>
	public static float Music
	{
		get
		{
			return PlayerPrefs.GetFloat("Music", 1f);
		}
		set
		{
			PlayerPrefs.SetFloat("Music", value);
		}
	}

	/// <summary>
	/// AudioManager reads the copy in GameData, not this value, when it plays a sound.
	/// </summary>
	public static float Sound
	{
		get
		{
			return PlayerPrefs.GetFloat("Sound", 1f);
		}
		set
		{
			PlayerPrefs.SetFloat("Sound", value);
		}
	}
}
