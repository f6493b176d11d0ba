// The live state that the menus and the run share.
public static class GameData
{
	/// <summary>
	/// Starts in the main menu; Host.Show prints the track only while the state is Playing or
	/// Pause.
	/// </summary>
	public static GameState GameState = GameState.MainMenu;

	/// <summary>
	/// A copy of the saved coins made by LoadSavedData; a later change on either side is not
	/// mirrored in the other.
	/// </summary>
	public static int CoinsToSpend;

	public static int TimeSlowlevel;

	public static int SprintLevel;

	public static int InvincibilityLevel;

	public static int CoinMultiplierLevel;

	public static int MagnetLevel;

	public static int TripleValueLevel;

	public static int DoubleJumpQuantity;

	public static int ResurrectionQuantity;

	public static int SuperResurrectionQuantity;

	public static int BoostQuantity;

	public static int SuperBoostQuantity;

	public static float OptionSensitivity;

	public static float OptionMusicVolume;

	/// <summary>
	/// AudioManager applies this value to each sound it plays.
	/// </summary>
	public static float OptionSoundVolume;

	public static int BestScore;

	public static int CoinsTotalCollected;

	public static int CoinsMostCollectedOnRun;

	public static int DistanceMostRun;

	public static int DistanceTotalRun;

	public static float ScoreThisRun;

	/// <summary>
	/// In metres; Host.Show subtracts it from the end of the player's cell to give the metres left.
	/// </summary>
	public static int DistanceThisRun;

	public static int CoinsCollectedOnRun;

	public static string CoinHUDString = "0";

	public static string DoubleJumpHUDString = "0";

	public static string ResurrectionHUDString = "0";

	/// <summary>
	/// Starts at 1, unlike the counters around it.
	/// </summary>
	public static int ScoreMultiplier = 1;

	public static int ScoreCoinMultiplier;

	// How far the coins have filled the way to the next multiplier, from 0 to 1.
	public static float MultiplierHeight;

	public static float MultiplierGlowTime;

	public static int HerosHit;

	/// <summary>
	/// Starts as a fresh cell rather than null.
	/// </summary>
	public static stCell PlayerCurrentCell = new stCell();

	public static float PlayerTimer;

	public static float ResurrectionCooldownLeft;

	public static bool IsPaused;

	public static bool IsBoosting;

	public static bool IsSuperBoosting;

	public static bool IsResurrectionActive;

	public static bool IsSuperResurrectionActive;

	public static bool IsInTutorial;

	public static bool IsCameraInCutscene;

	public static bool HitHighscore;

	public static bool HasPostedToFacebook;

	public static bool HasPostedToTwitter;

	public static bool MovingBackBarDown;

	/// <summary>
	/// Copies the saved profile into the live fields in one go, reading each value from
	/// PlayerPrefs. It must run after the prefs are loaded, and nothing here writes the values
	/// back.
	/// </summary>
	public static void LoadSavedData()
	{
		GameData.CoinsToSpend = PlayerData.Coins;
		GameData.TimeSlowlevel = PlayerData.TimeSlow;
		GameData.SprintLevel = PlayerData.Sprint;
		GameData.InvincibilityLevel = PlayerData.Invincibility;
		GameData.CoinMultiplierLevel = PlayerData.CoinMultiplier;
		GameData.MagnetLevel = PlayerData.Magnet;
		GameData.TripleValueLevel = PlayerData.TripleValue;
		GameData.DoubleJumpQuantity = PlayerData.DoubleJump;
		GameData.ResurrectionQuantity = PlayerData.Resurrection;
		GameData.SuperResurrectionQuantity = PlayerData.SuperResurrection;
		GameData.BoostQuantity = PlayerData.Boost;
		GameData.SuperBoostQuantity = PlayerData.SuperBoost;
		GameData.OptionSensitivity = PlayerData.Sensitivity;
		GameData.OptionMusicVolume = PlayerData.Music;
		// The saved default is 1, so sounds play at full volume until the option changes.
		GameData.OptionSoundVolume = PlayerData.Sound;
		GameData.BestScore = PlayerData.BestScore;
		GameData.CoinsTotalCollected = PlayerData.TotalCoins;
		GameData.CoinsMostCollectedOnRun = PlayerData.MostCoins;
		// The saved name differs from this field's name: FurthestDistance feeds DistanceMostRun.
		GameData.DistanceMostRun = PlayerData.FurthestDistance;
		GameData.DistanceTotalRun = PlayerData.TotalDistance;
	}
}
