using UnityEngine;
using Xunit;

public class MainMenuTests
{
	[Fact]
	public void StartShowsTheLogoAndTheButtonsComingInOneAfterAnother()
	{
		Player.Start();
		// Centred, 10 from the top, 615 x 299, all scaled by the height as ConstructLogoRect lays it out.
		Rect logo = Player.Drawn("m_Logo")[0].Position;
		Assert.Equal(615f * DrawingSettings.HeightMultiplier, logo.width);
		Assert.Equal(299f * DrawingSettings.HeightMultiplier, logo.height);
		Assert.Equal(Screen.width / 2 - logo.width / 2f, logo.x);
		Assert.Equal(10f * DrawingSettings.HeightMultiplier, logo.y);
		// Play and the store show at once; Achievements and Settings only come in after 0.5 s.
		Assert.True(Player.Sees("Play"));
		Assert.True(Player.Sees("StyleStoreButton"));
		Assert.False(Player.Sees("Achievements"));
		Assert.False(Player.Sees("Settings"));
		// The ad SDK is started as the program starts.
		Assert.Contains("[ads] AppLovin.InitializeSdk", Player.Output.ToString());
		Player.Wait(0.5f);
		Assert.True(Player.Sees("Achievements"));
		Assert.True(Player.Sees("Settings"));
		Player.Tap("Settings");
		Assert.Equal(GameState.MenuOptions, GameData.GameState);
	}
}
