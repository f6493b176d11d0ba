/*
 * Drives the store and its more-coins screen through the scripted player. It covers opening and
 * leaving, scrolling, buying upgrades, consumables and permanent abilities, the two like rewards,
 * what survives a restart, and the coin mismatch message. Rows are found by the icon drawn on
 * them, so TapRow works only on a row now on screen; ScrollDown brings later rows into view first.
 * OpenStore sets the coin count before the store opens, so every price check starts from a known
 * balance.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class StoreTests
{
	// The main menu's Store button, with these coins.
	private static void OpenStore(int coins)
	{
		// Set before the tap so the store opens showing this balance.
		PlayerData.Coins = coins;
		StoreTests.TapAndWait("StyleStoreButton");
	}

	// A screen's buttons are laid out from its second frame: tap, then let it settle.
	private static void TapAndWait(string button)
	{
		Player.Tap(button);
		Player.Wait(0.1f);
	}

	// Taps the middle of the store row whose icon is drawn under this name.
	private static void TapRow(string icon)
	{
		// Fails naming the icon rather than throwing on an empty list.
		Assert.True(Player.Sees(icon), icon + " is not on screen");
		Rect rect = Player.Drawn(icon)[0].Position;
		// Taps at x 320, halfway down the icon's row.
		Player.Click(320f, rect.y + rect.height / 2f);
	}

	// Drags the list up, 500 pixels a time, released over a row.
	private static void ScrollDown(int times)
	{
		for (int i = 0; i < times; i++)
		{
			// Each drag moves the list 500 px up.
			Player.Drag(320f, 750f, 320f, 250f);
		}
	}

	[Fact]
	public void StoreOpensFromTheMainMenuWithTheCoinsAndTheRows()
	{
		Player.Start();
		StoreTests.OpenStore(12345);
		Assert.Equal(GameState.MenuStore, GameData.GameState);
		// The balance is drawn with thousands separators.
		Assert.Equal(new[] { "12,345" }, Player.Labels("StyleCoinsText"));
		Assert.True(Player.Sees("SlowTimeIcon"));
		Assert.Contains("Unlock the Time Slow powerup.\nSlows time when picked up.", Player.Labels("StyleRowText"));
		Assert.True(Player.Sees("UpgradeLevelTextures0"));
		Assert.True(Player.Sees("UpgradeTextButtonTexture"));
		// The first Time Slow upgrade costs 1,000.
		Assert.Contains("1,000", Player.Labels("StyleRowText"));
	}

	[Fact]
	public void ADragScrollsWithoutBuyingAndTheArrowsFollow()
	{
		Player.Start();
		StoreTests.OpenStore(1000000);
		Assert.False(Player.Sees("UpArrow"));
		Assert.True(Player.Sees("DownArrow"));
		StoreTests.ScrollDown(3);
		Assert.True(Player.Sees("UpArrow"));
		Assert.False(Player.Sees("DownArrow"));
		// After three drags the list is at its end: the first row is off screen and the last on.
		// No purchase happened.
		Assert.False(Player.Sees("SlowTimeIcon"));
		Assert.True(Player.Sees("PermaSuperBoost"));
		Assert.Equal(1000000, PlayerData.Coins);
	}

	[Fact]
	public void BuyingAnUpgradeTakesItsPriceAndShowsTheNextLevel()
	{
		Player.Start();
		StoreTests.OpenStore(10000);
		StoreTests.TapRow("SlowTimeIcon");
		// 10,000 − 1,000 = 9,000, and the next level is priced at 2,500.
		Assert.Equal(9000, PlayerData.Coins);
		Assert.Equal(1, PlayerData.TimeSlow);
		Assert.Equal(new[] { "9,000" }, Player.Labels("StyleCoinsText"));
		Assert.Contains("Slows time when picked up.\nSlows time for 5 seconds.", Player.Labels("StyleRowText"));
		Assert.True(Player.Sees("UpgradeLevelTextures1"));
		Assert.Contains("2,500", Player.Labels("StyleRowText"));
	}

	[Fact]
	public void AnUpgradeStopsAtLevelFiveAndShowsFullyUpgraded()
	{
		Player.Start();
		PlayerData.TimeSlow = 4;
		StoreTests.OpenStore(100000);
		StoreTests.TapRow("SlowTimeIcon");
		Assert.Equal(5, PlayerData.TimeSlow);
		// Level 4 to 5 costs TimeSlowPrices[4].
		Assert.Equal(100000 - PlayerData.TimeSlowPrices[4], PlayerData.Coins);
		Assert.True(Player.Sees("FullyUpgradedTexture"));
		Assert.True(Player.Sees("UpgradeLevelTextures5"));
		// A tap at level 5 changes neither the level nor the coins.
		StoreTests.TapRow("SlowTimeIcon");
		Assert.Equal(5, PlayerData.TimeSlow);
		Assert.Equal(100000 - PlayerData.TimeSlowPrices[4], PlayerData.Coins);
	}

	[Fact]
	public void BuyingAConsumableRaisesItsCount()
	{
		Player.Start();
		StoreTests.OpenStore(10000);
		StoreTests.ScrollDown(1);
		StoreTests.TapRow("DoubleJumpIcon");
		StoreTests.TapRow("DoubleJumpIcon");
		// Two double jumps at 1,000 each take 10,000 to 8,000. Both the saved count and the
		// in-game count rise.
		Assert.Equal(8000, PlayerData.Coins);
		Assert.Equal(2, PlayerData.DoubleJump);
		Assert.Equal(2, GameData.DoubleJumpQuantity);
		Assert.Contains("x2", Player.Labels("StyleRowText"));
	}

	[Fact]
	public void APermanentAbilityIsBoughtOnceAndShownOwned()
	{
		Player.Start();
		StoreTests.OpenStore(1000000);
		StoreTests.ScrollDown(3);
		Assert.False(Player.Sees("StoreEquippedTexture"));
		StoreTests.TapRow("PermaDoubleJump");
		// The second tap charges nothing once the ability is owned.
		StoreTests.TapRow("PermaDoubleJump");
		Assert.Equal(1000000 - PlayerData.PermaDoubleJumpPrice, PlayerData.Coins);
		Assert.Equal(1, PlayerData.PermaDoubleJump);
		Assert.True(Player.Sees("StoreEquippedTexture"));
	}

	[Fact]
	public void TooFewCoinsBuyNothing()
	{
		Player.Start();
		StoreTests.OpenStore(999);
		// 999 is one short of the 1,000 first upgrade and double jump, and too few for the
		// permanent ability.
		StoreTests.TapRow("SlowTimeIcon");
		StoreTests.ScrollDown(1);
		StoreTests.TapRow("DoubleJumpIcon");
		StoreTests.ScrollDown(2);
		StoreTests.TapRow("PermaDoubleJump");
		Assert.Equal(999, PlayerData.Coins);
		Assert.Equal(0, PlayerData.TimeSlow);
		Assert.Equal(0, PlayerData.DoubleJump);
		Assert.Equal(0, PlayerData.PermaDoubleJump);
		Assert.False(Player.Sees("StoreEquippedTexture"));
	}

	[Fact]
	public void EveryPowerUpOnceCompletesAchievement14AndAllAtFiveAchievement25()
	{
		Player.Start();
		// Every other power-up is at 5, so the first Time Slow upgrade completes the "each once"
		// achievement.
		PlayerData.Sprint = PlayerData.Invincibility = PlayerData.CoinMultiplier = PlayerData.Magnet = PlayerData.TripleValue = 5;
		StoreTests.OpenStore(100000);
		StoreTests.TapRow("SlowTimeIcon");
		Assert.Equal(1, AchievementData.Achievements[14].Progress);
		Assert.Equal(0, AchievementData.Achievements[25].Progress);
		Assert.True(Player.Sees("AchievementIcon"));
		// Four more taps take Time Slow to 5 too, completing the "all at five" achievement.
		for (int i = 0; i < 4; i++)
		{
			StoreTests.TapRow("SlowTimeIcon");
		}
		Assert.Equal(1, AchievementData.Achievements[25].Progress);
	}

	[Fact]
	public void BackAndEscapeReturnToTheMenu()
	{
		Player.Start();
		StoreTests.OpenStore(0);
		Player.Tap("StyleBackButton");
		Assert.Equal(GameState.MainMenu, GameData.GameState);
		// The store rows are gone along with the store state.
		Assert.False(Player.Sees("SlowTimeIcon"));
		StoreTests.TapAndWait("StyleStoreButton");
		Player.Key(KeyCode.Escape);
		Assert.Equal(GameState.MainMenu, GameData.GameState);
		Assert.False(Player.Sees("SlowTimeIcon"));
	}

	[Fact]
	public void MoreCoinsOpensFromTheStoreAndBackReturnsToIt()
	{
		Player.Start();
		StoreTests.OpenStore(0);
		StoreTests.TapAndWait("StyleMoreCoinsButton");
		Assert.Equal(GameState.MenuMoreCoins, GameData.GameState);
		Assert.True(Player.Sees("MoreCoinsBronze"));
		Assert.False(Player.Sees("SlowTimeIcon"));
		Player.Tap("StyleBackButton");
		// Back from more-coins returns to the store, not the main menu.
		Assert.Equal(GameState.MenuStore, GameData.GameState);
		Assert.True(Player.Sees("SlowTimeIcon"));
	}

	[Fact]
	public void TheFacebookLikeGivesAThousandCoinsOnceOpensItsPagesAndHides()
	{
		Player.Start();
		StoreTests.OpenStore(0);
		StoreTests.TapAndWait("StyleMoreCoinsButton");
		Player.Tap("Facebook250Icon");
		// The wait lets the reward land before the balance is read.
		Player.Wait(1.1f);
		Assert.Equal(1000, PlayerData.Coins);
		Assert.Equal(new[] { "1,000" }, Player.Labels("StyleCoinsText"));
		// The like reward opens its pages, which the game writes to the output as url lines.
		Assert.Contains("[url] fb://profile/", Player.Output.ToString());
		Assert.Contains("[url] http://www.Facebook.com/ExampleStudio", Player.Output.ToString());
		Assert.False(Player.Sees("Facebook250Icon"));
		// A click where the icon stood does nothing once it is hidden.
		Player.Click(545f, 884f);
		Assert.Equal(1000, PlayerData.Coins);
	}

	[Fact]
	public void TheTwitterLikeGives250CoinsOnceOpensItsPageAndHides()
	{
		Player.Start();
		StoreTests.OpenStore(0);
		StoreTests.TapAndWait("StyleMoreCoinsButton");
		Player.Tap("Twitter250Icon");
		Assert.Equal(250, PlayerData.Coins);
		Assert.Equal(new[] { "250" }, Player.Labels("StyleCoinsText"));
		Assert.Contains("[url] http://www.Twitter.com/ExampleStudio", Player.Output.ToString());
		Assert.False(Player.Sees("Twitter250Icon"));
		// A click on the hidden icon's old place does nothing.
		Player.Click(375f, 884f);
		Assert.Equal(250, PlayerData.Coins);
	}

	[Fact]
	public void CoinsLevelsCountsAndLikesSurviveARestart()
	{
		string path = Path.GetTempFileName();
		try
		{
			Player.Start(path);
			StoreTests.OpenStore(10000);
			StoreTests.TapRow("SlowTimeIcon");
			StoreTests.ScrollDown(1);
			StoreTests.TapRow("DoubleJumpIcon");
			StoreTests.TapAndWait("StyleMoreCoinsButton");
			Player.Tap("Facebook250Icon");
			Player.Tap("Twitter250Icon");
			Player.Restart(path);
			StoreTests.TapAndWait("StyleStoreButton");
			// 10,000 − 1,000 upgrade − 1,000 double jump + 1,000 + 250 = 9,250.
			Assert.Equal(new[] { "9,250" }, Player.Labels("StyleCoinsText"));
			Assert.Contains("Slows time when picked up.\nSlows time for 5 seconds.", Player.Labels("StyleRowText"));
			StoreTests.ScrollDown(1);
			Assert.Contains("x1", Player.Labels("StyleRowText"));
			StoreTests.TapAndWait("StyleMoreCoinsButton");
			Assert.False(Player.Sees("Facebook250Icon"));
			Assert.False(Player.Sees("Twitter250Icon"));
		}
		finally
		{
			File.Delete(path);
		}
	}

	[Fact]
	public void CoinsThatDisagreeWithTheStoreShowCheatingIsBadUntilOK()
	{
		Player.Start();
		PlayerData.CoinMultiplier = 1;
		StoreTests.OpenStore(10000);
		// Changes the balance behind the open store's back, so the two disagree.
		PlayerData.Coins = 1000;
		StoreTests.TapRow("CoinMultiplierIcon");
		Player.Wait(0.5f);
		Assert.Equal(new[] { "Cheating is bad." }, Player.Labels("StyleMessage"));
		// The purchase attempt resets both the coin multiplier level and the coins to 0.
		Assert.Equal(0, PlayerData.CoinMultiplier);
		Assert.Equal(0, PlayerData.Coins);
		StoreTests.TapAndWait("StyleOKButton");
		Assert.False(Player.Sees("StyleMessage"));
	}
}
