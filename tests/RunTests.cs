/*
 * Drives the game through a scripted player to check whole runs: the HUD, the tutorials, the
 * power-up buttons, pausing, death, the game-over character carousel, unlocking and what survives
 * a restart. Every test starts a fresh game with Player.Start and may seed PlayerData counts
 * first. Most then tap Play and replace the track with Lay, so distances and coin totals are known
 * in advance. RunTo steps frames until a distance is reached or the run stops playing, so the
 * asserts after it can tell the two apart. Die is shared setup that reaches the game-over screen
 * from a known run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

public class RunTests
{
	// Lays a plain track of coins (5 a cell of 10 m) under the run, the given cells of one kind.
	private static void Lay(enCellType type, params int[] cells)
	{
		// Callers lay after tapping Play, so this replaces the track of the run that has just
		// begun.
		csTempleRun run = UnityEngine.Object.FindObjectOfType(typeof(csTempleRun)) as csTempleRun;
		run.m_cells.Clear();
		// 400 cells of 10 m give 4,000 m of track, which covers the longest run here (515 m under
		// a boost).
		for (int i = 0; i < 400; i++)
		{
			// A cell takes the given type only if its index is listed, and is plain Run otherwise.
			// Lay(enCellType.Run) with no indices gives an all-Run track. Lay(JumpObstacle, 8)
			// puts the obstacle 80 m out.
			run.m_cells.Add(new stCell { CellType = Array.IndexOf(cells, i) >= 0 ? type : enCellType.Run, Coins = 5 });
		}
	}

	// Plays on while the run lasts, until it has gone so far.
	private static void RunTo(int metres)
	{
		// Stops on either condition, so a death short of the target returns at once instead of
		// looping forever.
		while (GameData.GameState == GameState.Playing && GameData.DistanceThisRun < metres)
		{
			// Advances one frame of game time per pass.
			Player.Wait(Engine.FrameTime);
		}
	}

	// A first run that meets a jump at 80 m: it ends at 90 m with 40 coins, the screen settled.
	private static void Die()
	{
		Player.Tap("Play");
		// Cell 8 starts at 80 m. With no swipe the run dies there at 90 m, after 8 cells of 5
		// coins, which is 40. RunTo returns on the death because the state leaves Playing.
		RunTests.Lay(enCellType.JumpObstacle, 8);
		RunTests.RunTo(100);
		// Gives the game-over screen time to come up before tests read it.
		Player.Wait(0.5f);
	}

	private static void Swipe(InputManager.Swipe swipe)
	{
		// Any other swipe value gives a drag of zero length.
		float dx = swipe == InputManager.Swipe.Left ? -200f : swipe == InputManager.Swipe.Right ? 200f : 0f;
		// Screen y grows downward here: an up swipe drags from y 300 to y 100.
		float dy = swipe == InputManager.Swipe.Up ? -200f : swipe == InputManager.Swipe.Down ? 200f : 0f;
		Player.Drag(320f, 300f, 320f + dx, 300f + dy);
	}

	// The character the carousel shows in front (the large one).
	private static string Front()
	{
		// Host.Show lists scene objects one per line. The front character is the line at scale (2,
		// 2, 2).
		foreach (string line in Host.Show().Split('\n'))
		{
			if (line.StartsWith("character ") && line.Contains("scale (2, 2, 2)"))
			{
				// The second space-separated word of that line is the character's name.
				return line.Split(' ')[1];
			}
		}
		// No match means no carousel is showing, as on the main menu.
		return null;
	}

	[Fact]
	public void ARunShowsItsScoreCoinsMultiplierDistanceHeroesAndCountsOnTheHud()
	{
		Player.Start();
		PlayerData.DoubleJump = 2;
		PlayerData.Resurrection = 3;
		Player.Tap("Play");
		// Hero bashes fill the cells at 200 m and 210 m.
		RunTests.Lay(enCellType.HeroBash, 20, 21);
		RunTests.RunTo(30);
		// The double jumps and resurrections left; no heroes yet.
		int score = int.Parse(Player.Labels("StyleScoreRect")[0]);
		int coins = int.Parse(Player.Labels("StyleGameText")[0]);
		float fill = Player.Drawn("HUDMultiplierFill")[0].Position.height;
		// Before any hero, the StyleCoinsText labels carry the seeded counts in this order: double
		// jumps, then resurrections.
		Assert.Equal(new List<string> { "2", "3" }, Player.Labels("StyleCoinsText"));
		Assert.False(Player.Sees("stHerosBashed"));
		RunTests.RunTo(60);
		// Score, coins and the multiplier bar must all grow between 30 m and 60 m of plain track.
		Assert.True(int.Parse(Player.Labels("StyleScoreRect")[0]) > score);
		Assert.True(int.Parse(Player.Labels("StyleGameText")[0]) > coins);
		Assert.True(Player.Drawn("HUDMultiplierFill")[0].Position.height > fill);
		// At 200 m: the first hero, and 100 coins raise the multiplier.
		RunTests.RunTo(205);
		Assert.True(Player.Sees("stHerosBashed"));
		// Once heroes are shown, the first StyleCoinsText label is their count.
		int heroes = int.Parse(Player.Labels("StyleCoinsText")[0]);
		Assert.Equal(new List<string> { "2x" }, Player.Labels("StyleGameOverUpgradesAvailable"));
		// No distance banner before 250 m.
		Assert.False(Player.Sees("StyleDistanceText"));
		RunTests.RunTo(215);
		// The second hero cell at 210 m adds exactly one.
		Assert.Equal(heroes + 1, int.Parse(Player.Labels("StyleCoinsText")[0]));
		RunTests.RunTo(255);
		Assert.Equal(new List<string> { "250m" }, Player.Labels("StyleDistanceText"));
	}

	[Fact]
	public void AFirstRunShowsTheTutorialsAtTheirDistancesAndALaterRunNone()
	{
		Player.Start();
		Player.Tap("Play");
		RunTests.Lay(enCellType.Run);
		RunTests.RunTo(45);
		// The hero bash tutorial appears between 45 m and 52 m of the first run.
		Assert.False(Player.Sees("HeroBashTex"));
		RunTests.RunTo(52);
		Assert.True(Player.Sees("HeroBashTex"));
		// The jump tutorial at 175 m, its first arrow at 225 m.
		RunTests.RunTo(177);
		Assert.True(Player.Sees("JumpTex"));
		Assert.False(Player.Sees("TexUpArrow"));
		RunTests.RunTo(227);
		Assert.True(Player.Sees("TexUpArrow"));
		// P pauses the run so the main-menu button can end it. Play then starts a second run, in
		// which the tutorial is not shown.
		Player.Key(KeyCode.P);
		Player.Wait(0.1f);
		Player.Tap("StyleMainMenuButton");
		Player.Tap("Play");
		RunTests.Lay(enCellType.Run);
		RunTests.RunTo(52);
		Assert.False(Player.Sees("HeroBashTex"));
	}

	[Fact]
	public void InTheFirst50MetresTheBoostSuperBoostAndSuperResurrectionButtonsEachUseOneAndAct()
	{
		Player.Start();
		PlayerData.Boost = 2;
		PlayerData.SuperBoost = 2;
		PlayerData.SuperResurrection = 2;
		Player.Tap("Play");
		RunTests.Lay(enCellType.Run);
		// Both buttons are tapped at the very start, well inside the first 50 m where they are
		// offered.
		Player.Tap("ButtonSuperResurrection");
		Player.Tap("ButtonSuperBoost");
		Player.Wait(0.1f);
		// Used, and the buttons of what is running are gone; it runs fast.
		Assert.Equal(1, PlayerData.SuperResurrection);
		Assert.Equal(1, PlayerData.SuperBoost);
		Assert.True(GameData.IsSuperResurrectionActive);
		Assert.False(Player.Sees("ButtonSuperResurrection"));
		// While the super boost runs, the plain boost button is hidden too.
		Assert.False(Player.Sees("ButtonBoost"));
		Player.Wait(1f);
		// More than 40 m in one second shows the boost is driving the run.
		Assert.True(GameData.DistanceThisRun > 40);
		Assert.True(GameData.IsSuperBoosting);
		Player.Key(KeyCode.P);
		Player.Wait(0.1f);
		Player.Tap("StyleMainMenuButton");
		Player.Tap("Play");
		RunTests.Lay(enCellType.Run);
		// A plain boost leaves the super resurrection button up, until the run passes 50 m.
		Player.Tap("ButtonBoost");
		Assert.Equal(1, PlayerData.Boost);
		Assert.True(Player.Sees("ButtonSuperResurrection"));
		Player.Wait(1f);
		Assert.True(GameData.DistanceThisRun > 40);
		RunTests.RunTo(51);
		Assert.False(Player.Sees("ButtonSuperResurrection"));
	}

	[Fact]
	public void SpaceUsesOneResurrectionAndNoMoreWhileItLasts()
	{
		Player.Start();
		PlayerData.Resurrection = 2;
		Player.Tap("Play");
		RunTests.Lay(enCellType.Run);
		// The resurrection button is up while one is in stock.
		Assert.True(Player.Sees("stResurrectionBack"));
		Player.Key(KeyCode.Space);
		// The second press falls while the first resurrection is active, so the count drops by one
		// only.
		Player.Key(KeyCode.Space);
		Assert.Equal(1, PlayerData.Resurrection);
		Assert.True(GameData.IsResurrectionActive);
		Assert.False(Player.Sees("stResurrectionBack"));
	}

	[Fact]
	public void PauseStopsTheRunAndShowsItAndResumeCountsThreeTwoOne()
	{
		Player.Start();
		Player.Tap("Play");
		RunTests.Lay(enCellType.Run);
		RunTests.RunTo(30);
		Player.Tap("StylePauseButton");
		// The distance at the moment of pausing. It must not move while paused or during the
		// countdown.
		int distance = GameData.DistanceThisRun;
		Player.Wait(1f);
		Assert.Equal(distance, GameData.DistanceThisRun);
		Assert.Equal(new List<string> { ((int)GameData.ScoreThisRun).ToString() }, Player.Labels("StyleScoreText"));
		// The stats list distance, the run's coins and the multiplier, which is 1 this early.
		Assert.Equal(new List<string> { distance.ToString(), GameData.CoinsCollectedOnRun.ToString(), "1" }, Player.Labels("StyleStatsText"));
		Player.Tap("StylePauseResumeButton");
		Player.Wait(0.1f);
		foreach (string count in new string[] { "3", "2", "1" })
		{
			// The countdown is drawn as a label with no style name, showing 3, 2 and 1 a second
			// apart.
			Assert.Equal(new List<string> { count }, Player.Labels("(none)"));
			Assert.Equal(distance, GameData.DistanceThisRun);
			Player.Wait(1f);
		}
		Player.Wait(0.5f);
		Assert.False(Player.Sees("(none)"));
		Assert.True(GameData.DistanceThisRun > distance);
		// Escape and P each pause. The 3.5 s wait lets each countdown finish before the next key.
		foreach (KeyCode key in new KeyCode[] { KeyCode.Escape, KeyCode.P })
		{
			Player.Key(key);
			Player.Wait(0.5f);
			Assert.True(Player.Sees("StylePauseResumeButton"));
			Player.Tap("StylePauseResumeButton");
			Player.Wait(3.5f);
		}
	}

	[Fact]
	public void MainMenuFromPauseEndsTheRunBanksItAndShowsTheMenu()
	{
		Player.Start();
		Player.Tap("Play");
		RunTests.Lay(enCellType.Run);
		RunTests.RunTo(40);
		Player.Key(KeyCode.Escape);
		Player.Wait(0.1f);
		// Coins read while paused, to compare with what the menu banks.
		int coins = GameData.CoinsCollectedOnRun;
		Player.Tap("StyleMainMenuButton");
		Player.Wait(1f);
		Assert.Equal(GameState.MainMenu, GameData.GameState);
		Assert.True(Player.Sees("Play"));
		// No character lines remain, so the carousel is gone.
		Assert.DoesNotContain("character ", Host.Show());
		Assert.Equal(coins, PlayerData.Coins);
		// At 40 m and multiplier 1 the score equals the distance, and both become the records.
		Assert.Equal(40, PlayerData.FurthestDistance);
		Assert.Equal(40, PlayerData.BestScore);
	}

	[Fact]
	public void AMissedObstacleEndsTheRunOnTheGameOverScreenAndHomeReturnsToTheMenu()
	{
		Player.Start();
		RunTests.Die();
		// Score 90 equals the 90 m distance at 1x, and the stats show 40 coins.
		Assert.Equal(new List<string> { "90" }, Player.Labels("StyleScoreText"));
		Assert.Equal(new List<string> { "90m", "40", "1x" }, Player.Labels("StyleStatsText"));
		// The first run beats the starting best, so the star shows.
		Assert.True(Player.Sees("TextureHighScoreStar"));
		Assert.Equal("VickingOriginal", RunTests.Front());
		Player.Tap("Home");
		Player.Wait(0.5f);
		Assert.Equal(GameState.MainMenu, GameData.GameState);
		Assert.True(Player.Sees("Play"));
		Assert.Null(RunTests.Front());
	}

	[Fact]
	public void SwipesArrowKeysAndClicksTurnTheCarouselAndALockedCharacterShowsItsPrice()
	{
		Player.Start();
		RunTests.Die();
		// A left swipe brings the next character forward.
		RunTests.Swipe(InputManager.Swipe.Left);
		Player.Wait(0.5f);
		Assert.Equal("VickingWonder", RunTests.Front());
		// A locked character shows its price, and with 40 coins neither Unlock nor RunAgain is
		// offered.
		Assert.Equal(new List<string> { "15k coins to unlock" }, Player.Labels("StyleDeathReasonText"));
		Assert.True(Player.Sees("TexturePadlock"));
		Assert.False(Player.Sees("UnlockCostume"));
		Assert.False(Player.Sees("RunAgain"));
		RunTests.Swipe(InputManager.Swipe.Right);
		Player.Wait(0.5f);
		Assert.Equal("VickingOriginal", RunTests.Front());
		Assert.True(Player.Sees("RunAgain"));
		// The left arrow key turns the carousel the opposite way to a left swipe.
		Player.Key(KeyCode.LeftArrow);
		Player.Wait(0.5f);
		Assert.Equal("VickingDino", RunTests.Front());
		Player.Key(KeyCode.RightArrow);
		Player.Wait(0.5f);
		Assert.Equal("VickingOriginal", RunTests.Front());
		// A click right of centre turns like a left swipe, one left of centre turns back.
		Player.Click(500f, 450f);
		Player.Wait(0.5f);
		Assert.Equal("VickingWonder", RunTests.Front());
		Player.Click(100f, 450f);
		Player.Wait(0.5f);
		Assert.Equal("VickingOriginal", RunTests.Front());
	}

	[Fact]
	public void WithCoinsEnoughALockedCharacterIsUnlockedAndRunAgainEquipsIt()
	{
		Player.Start();
		PlayerData.Coins = 20000;
		RunTests.Die();
		// The right arrow brings VickingWonder forward, the locked character priced at 15k.
		Player.Key(KeyCode.RightArrow);
		Player.Wait(0.5f);
		Assert.False(Player.Sees("RunAgain"));
		Player.Tap("UnlockCostume");
		// 20,000 seeded plus the run's 40 coins is 20,040. Less the 15,000 price, that leaves
		// 5,040.
		Assert.Equal(5040, PlayerData.Coins);
		Assert.Equal(1, PlayerData.SkinBUnlocked);
		Assert.False(Player.Sees("TexturePadlock"));
		Player.Tap("RunAgain");
		Assert.Equal(1, PlayerData.SkinSelected);
		Assert.Equal(GameState.Playing, GameData.GameState);
		// RunAgain starts a new run with the unlocked character and a zero coin count.
		Assert.Equal(0, GameData.CoinsCollectedOnRun);
	}

	[Fact]
	public void TheRunsCoinsRecordsAndUnlockedCharactersSurviveARestart()
	{
		// A unique file under the temp folder. The finally block deletes it even when an assert
		// fails.
		string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
		try
		{
			Player.Start(path);
			PlayerData.Coins = 20000;
			RunTests.Die();
			Player.Key(KeyCode.RightArrow);
			Player.Wait(0.5f);
			Player.Tap("UnlockCostume");
			// Restart reloads the game from the file, so each value below must have been saved.
			Player.Restart(path);
			Assert.Equal(5040, GameData.CoinsToSpend);
			Assert.Equal(90, GameData.BestScore);
			Assert.Equal(90, GameData.DistanceMostRun);
			Assert.Equal(40, GameData.CoinsMostCollectedOnRun);
			Assert.Equal(1, PlayerData.SkinBUnlocked);
		}
		finally
		{
			File.Delete(path);
		}
	}

	[Theory]
	[InlineData(enCellType.JumpGap, InputManager.Swipe.Up, true)]
	[InlineData(enCellType.JumpObstacle, InputManager.Swipe.Up, true)]
	[InlineData(enCellType.DuckObstacle, InputManager.Swipe.Down, true)]
	[InlineData(enCellType.CornerLeft, InputManager.Swipe.Left, true)]
	[InlineData(enCellType.CornerRight, InputManager.Swipe.Right, true)]
	[InlineData(enCellType.JumpObstacle, InputManager.Swipe.Down, false)]
	public void AnObstacleIsPassedOnlyWithTheSwipeItAsksFor(enCellType type, InputManager.Swipe swipe, bool passes)
	{
		Player.Start();
		Player.Tap("Play");
		// The obstacle is at 80 m, and the swipe comes at 81 m, once the run has reached its cell.
		RunTests.Lay(type, 8);
		RunTests.RunTo(81);
		RunTests.Swipe(swipe);
		RunTests.RunTo(100);
		// The last case shows that a wrong swipe does not pass: ducking under a jump obstacle ends
		// the run.
		Assert.Equal(passes ? GameState.Playing : GameState.Death, GameData.GameState);
	}

	[Theory]
	[InlineData("ButtonBoost", 102)]
	[InlineData("Space", 48)]
	[InlineData("ButtonSuperResurrection", 8)]
	public void ObstaclesArePassedUnderABoostOrAResurrectionUntilItEnds(string power, int fatalCell)
	{
		// A boost lasts 1,000 m, a resurrection 30 s (450 m), a super resurrection until the first obstacle it saves from.
		Player.Start();
		PlayerData.Boost = 1;
		PlayerData.Resurrection = 1;
		PlayerData.SuperResurrection = 1;
		Player.Tap("Play");
		// Cell 6 at 60 m must be passed under the power. fatalCell is the first obstacle after it
		// ends: 1,020 m after a 1,000 m boost, 480 m after a 450 m resurrection. For a super
		// resurrection, spent on cell 6, it is 80 m.
		RunTests.Lay(enCellType.JumpObstacle, 6, fatalCell);
		if (power == "Space")
		{
			Player.Key(KeyCode.Space);
		}
		else
		{
			Player.Tap(power);
		}
		RunTests.RunTo(fatalCell * 10);
		// Still playing on reaching the fatal cell's start.
		Assert.Equal(GameState.Playing, GameData.GameState);
		RunTests.RunTo(fatalCell * 10 + 20);
		Assert.Equal(GameState.Death, GameData.GameState);
		// Death leaves the distance at the end of the fatal cell, 1,030 m for cell 102.
		Assert.Equal(fatalCell * 10 + 10, GameData.DistanceThisRun);
	}

	[Fact]
	public void TheHighScoreStarShowsOnlyWhenTheBestIsBeaten()
	{
		Player.Start();
		RunTests.Die();
		Player.Tap("RunAgain");
		// The second run dies at cell 6, giving 70 m and score 70. That is below the 90 best, so
		// there is no star and the best stays.
		RunTests.Lay(enCellType.JumpObstacle, 6);
		RunTests.RunTo(100);
		Player.Wait(0.5f);
		Assert.Equal(new List<string> { "70" }, Player.Labels("StyleScoreText"));
		Assert.False(Player.Sees("TextureHighScoreStar"));
		Assert.Equal(90, PlayerData.BestScore);
	}

	[Fact]
	public void TheDistanceBannerShowsEvery250MetresUnderABoostToo()
	{
		Player.Start();
		PlayerData.Boost = 1;
		Player.Tap("Play");
		RunTests.Lay(enCellType.Run);
		// The boost covers the whole 500 m, and the banner still shows at the 250 m step.
		Player.Tap("ButtonBoost");
		RunTests.RunTo(515);
		Assert.Equal(new List<string> { "500m" }, Player.Labels("StyleDistanceText"));
	}

	[Fact]
	public void UnlockingACharacterWithTooFewCoinsTakesNothing()
	{
		Player.Start();
		// One coin short of the 15,000 price.
		PlayerData.Coins = 14999;
		GamePlayer player = UnityEngine.Object.FindObjectOfType(typeof(GamePlayer)) as GamePlayer;
		// Index 1 is the character whose unlock flag is SkinBUnlocked. The call reports failure
		// and changes nothing.
		Assert.False(player.unlockChar(1));
		Assert.Equal(14999, PlayerData.Coins);
		Assert.Equal(0, PlayerData.SkinBUnlocked);
	}
}
