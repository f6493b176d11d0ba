using UnityEngine;
using Xunit;

public class MainMenuTests
{
	[Fact]
	public void StartShowsTheLogoAndTheButtonsComingInOneAfterAnother()
	{
		Player.Start();
		Assert.True(Player.Sees("m_Logo"));
		Assert.True(Player.Sees("Play"));
		Assert.True(Player.Sees("StyleStoreButton"));
		Assert.False(Player.Sees("Achievements"));
		Assert.False(Player.Sees("Settings"));
		Assert.Contains("[ads] AppLovin.InitializeSdk", Player.Output.ToString());
		Player.Wait(0.5f);
		Assert.True(Player.Sees("Achievements"));
		Assert.True(Player.Sees("Settings"));
		Player.Tap("Settings");
		Assert.Equal(GameState.MenuOptions, GameData.GameState);
	}
}
