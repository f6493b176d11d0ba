using UnityEngine;

// The player: ends the run and banks it, unlocks characters, and takes the boosts and the super resurrection.
public class GamePlayer : MonoBehaviour
{
	// By the game-over carousel's index: 1 SkinB ... 9 SkinG, as DecideUnlockCostumeButton names them.
	private static readonly int[] SkinPrices = new int[] { 0, 15000, 20000, 25000, 30000, 50000, 60000, 70000, 80000, 90000 };

	// Metres a boost and a super boost last.
	public float BoostLength = 1000f;

	public float SuperBoostLength = 2500f;

	private float m_PoweredUntil;

	private void Update()
	{
		if ((GameData.IsBoosting || GameData.IsSuperBoosting) && GameData.DistanceThisRun >= this.m_PoweredUntil)
		{
			GameData.IsBoosting = false;
			GameData.IsSuperBoosting = false;
		}
	}

	public void SetPlayerAsPowered()
	{
		this.m_PoweredUntil = GameData.DistanceThisRun + (GameData.IsSuperBoosting ? this.SuperBoostLength : this.BoostLength);
	}

	public void ActivateSuperResurrection()
	{
		GameData.SuperResurrectionQuantity--;
		PlayerData.SuperResurrection = GameData.SuperResurrectionQuantity;
		GameData.IsSuperResurrectionActive = true;
	}

	// With coins enough the character is paid for and unlocked.
	public bool unlockChar(int skin)
	{
		if (PlayerData.Coins < GamePlayer.SkinPrices[skin])
		{
			return false;
		}
		PlayerData.Coins -= GamePlayer.SkinPrices[skin];
		switch (skin)
		{
			case 1:
				PlayerData.SkinBUnlocked = 1;
				break;
			case 2:
				PlayerData.SkinCUnlocked = 1;
				break;
			case 3:
				PlayerData.SkinDUnlocked = 1;
				break;
			case 4:
				PlayerData.SkinEUnlocked = 1;
				break;
			case 5:
				PlayerData.SkinHUnlocked = 1;
				break;
			case 6:
				PlayerData.SkinGirlUnlocked = 1;
				break;
			case 7:
				PlayerData.SkinNinjaUnlocked = 1;
				break;
			case 8:
				PlayerData.SkinFUnlocked = 1;
				break;
			case 9:
				PlayerData.SkinGUnlocked = 1;
				break;
		}
		return true;
	}

	// The run ends: its coins banked, the records and run goals updated, and the game-over screen opened.
	public void KillPlayer(string reason)
	{
		Debug.Log("The run ends: " + reason);
		int score = (int)GameData.ScoreThisRun;
		int coins = GameData.CoinsCollectedOnRun;
		int distance = GameData.DistanceThisRun;
		PlayerData.Coins += coins;
		GameData.HitHighscore = score > PlayerData.BestScore;
		if (GameData.HitHighscore)
		{
			PlayerData.BestScore = score;
		}
		if (coins > PlayerData.MostCoins)
		{
			PlayerData.MostCoins = coins;
		}
		if (distance > PlayerData.FurthestDistance)
		{
			PlayerData.FurthestDistance = distance;
		}
		PlayerData.TotalCoins += coins;
		PlayerData.TotalDistance += distance;
		AchievementData.UpdateRunGoals(distance, coins, score, GameData.HerosHit);
		GameData.LoadSavedData();
		if (GameData.GameState != GameState.Playing)
		{
			// Quitting to the menu: the run is banked, and no game-over screen comes up behind the menu.
			return;
		}
		GameData.GameState = GameState.Death;
		MenuSysData.Instance.OpenDeathMenu();
	}
}
