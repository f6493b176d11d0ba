using UnityEngine;
using Xunit;

// The more-coins screen's packs and Restore, through the billing stand-in.
public class BillingTests
{
	/// <summary>
	/// Main menu, then the store, then its more-coins screen, each given time to come up before the
	/// next tap.
	/// </summary>
	private static void OpenMoreCoins()
	{
		Player.Start();
		Player.Wait(0.5f);
		Player.Tap("StyleStoreButton");
		Player.Wait(0.1f);
		Player.Tap("StyleMoreCoinsButton");
		Player.Wait(0.1f);
	}

	[Fact]
	public void AnUnpaidPackAsksBillingAndGrantsNothing()
	{
		BillingTests.OpenMoreCoins();
		Player.Tap("MoreCoinsBronze");
		// IAP.Pays is not set, so the purchase is only asked for: no coins, and the label still
		// reads 0.
		Assert.Contains("[billing] purchase coinpack1", Player.Output.ToString());
		Assert.Equal(0, PlayerData.Coins);
		Assert.Equal(new[] { "0" }, Player.Labels("StyleCoinsText"));
	}

	[Fact]
	public void ACancelledPurchaseGrantsNothing()
	{
		BillingTests.OpenMoreCoins();
		// Cancels outweighs Pays: a cancelled purchase grants nothing even where payment would go
		// through.
		IAP.Cancels = true;
		IAP.Pays = true;
		Player.Tap("MoreCoinsGold");
		Assert.Equal(0, PlayerData.Coins);
	}

	[Fact]
	public void EachPaidCoinPackAddsItsCoins()
	{
		BillingTests.OpenMoreCoins();
		IAP.Pays = true;
		Player.Tap("MoreCoinsBronze");
		// The packs add 4,999, 50,000, 300,000 and 1,000,000 coins in turn, so the totals run
		// 4,999, 54,999, 354,999 and 1,354,999.
		Assert.Equal(4999, PlayerData.Coins);
		Player.Tap("MoreCoinsSilver");
		Assert.Equal(54999, PlayerData.Coins);
		Player.Tap("MoreCoinsGold");
		Assert.Equal(354999, PlayerData.Coins);
		Player.Tap("MoreCoinsGoldLarge");
		Assert.Equal(1354999, PlayerData.Coins);
		Assert.Equal(new[] { "1,354,999" }, Player.Labels("StyleCoinsText"));
	}

	[Fact]
	public void TheResourcePackAddsItsBundleOnceAndItsButtonGoes()
	{
		BillingTests.OpenMoreCoins();
		IAP.Pays = true;
		Player.Tap("MoreCoinsDiamond");
		Assert.Equal(GameState.MenuStore, GameData.GameState);
		Assert.Equal(150000, PlayerData.Coins);
		Assert.Equal(1, PlayerData.SkinHUnlocked);
		Assert.Equal(1, PlayerData.SkinNinjaUnlocked);
		Assert.Equal(new[] { 2, 2, 2, 2 }, new[] { PlayerData.DoubleJump, PlayerData.Resurrection, PlayerData.Boost, PlayerData.SuperBoost });
		Player.Wait(0.1f);
		Player.Tap("StyleMoreCoinsButton");
		Player.Wait(0.1f);
		Assert.False(Player.Sees("MoreCoinsDiamond"));
		// Restoring a pack already delivered grants nothing a second time: coins and boosts stay
		// as the purchase left them.
		IAP.Owned.Add("resourcepack");
		Player.Tap("Restore");
		Assert.Equal(150000, PlayerData.Coins);
		Assert.Equal(2, PlayerData.Boost);
	}

	[Fact]
	public void RestoreRedeliversRemoveAdsAndHidesItsButton()
	{
		BillingTests.OpenMoreCoins();
		Player.Tap("Restore");
		// With nothing owned, Restore sets nothing and its button stays.
		Assert.Equal(0, PlayerPrefs.GetInt("removeads", 0));
		Assert.True(Player.Sees("Restore"));
		IAP.Owned.Add("removeadsbutton_vikingsNON");
		Player.Tap("Restore");
		Assert.Equal(1, PlayerPrefs.GetInt("removeads", 0));
		Assert.False(Player.Sees("Restore"));
	}
}
