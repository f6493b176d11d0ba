/*
 * Checks the settings, achievements and scroll screens, first through the scripted player and then
 * by building GUI controls directly against a chosen screen size. Layout rects are written for 640
 * x 960 and scaled to the real screen: on 320 x 480 each axis halves, and on 320 x 1920 width
 * halves and height doubles. OnScreen sets the size and recomputes the scale before any control is
 * built. Tests about saving start from a temp file, restart from it to prove the values were
 * written, and then delete it.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

public class SettingsAndAchievementsTests
{
	// The sliders' bars run from x 126.5 for 387 pixels at y 300, 500 and 700; a thumb is 35 wide, centred on its position.
	private const float BarX = 126.5f;

	private static float SliderX(float position)
	{
		// Maps a slider position from 0 to 1 onto the bar: 0.25 gives 126.5 + 96.75 = 223.25.
		return SettingsAndAchievementsTests.BarX + 387f * position;
	}

	private static float ThumbCentre(int slider)
	{
		// The thumb's left edge plus half its 35 px width. Index 0 is sensitivity, 1 sound and 2
		// music, in draw order.
		return Player.Drawn("m_SliderThumbTexture")[slider].Position.x + 17.5f;
	}

	private static float TitleY(string title)
	{
		return Player.Drawn("StyleAchievementTitleText").Find(call => call.Text == title).Position.y;
	}

	private static void Open(string button)
	{
		// The wait before the tap lets the menu settle. The wait after it lets the new screen draw
		// its first frame.
		Player.Wait(0.5f);
		Player.Tap(button);
		Player.Wait(0.1f);
	}

	private static void Back(bool escape)
	{
		// Escape and the Back button are tested as two equal ways out.
		if (escape)
		{
			Player.Key(KeyCode.Escape);
		}
		else
		{
			Player.Tap("StyleBackButton");
		}
	}

	// Sets the three sliders by drags: sensitivity 0.25, sound 0.75, music 0.5.
	private static void DragSliders()
	{
		// Each drag starts on its bar, at y 317 inside the 35 px band from y 300, and ends at the
		// target x.
		Player.Drag(400f, 317f, SettingsAndAchievementsTests.SliderX(0.25f), 317f);
		Player.Drag(200f, 517f, SettingsAndAchievementsTests.SliderX(0.75f), 517f);
		Player.Drag(200f, 717f, SettingsAndAchievementsTests.SliderX(0.5f), 717f);
	}

	private static void OnScreen(int width, int height)
	{
		Screen.width = width;
		Screen.height = height;
		// The GUI reads its scale from here, so this must follow any change to the screen size.
		DrawingSettings.DetectDimensions();
	}

	[Fact]
	public void SettingsSlidersFollowADragAndTheMusicVolumeFollowsAtOnce()
	{
		Player.Start();
		SettingsAndAchievementsTests.Open("Settings");
		SettingsAndAchievementsTests.DragSliders();
		// The last argument is xunit's decimal precision, so thumbs must match to two decimal
		// places.
		Assert.Equal(SettingsAndAchievementsTests.SliderX(0.25f), SettingsAndAchievementsTests.ThumbCentre(0), 2);
		Assert.Equal(SettingsAndAchievementsTests.SliderX(0.75f), SettingsAndAchievementsTests.ThumbCentre(1), 2);
		Assert.Equal(SettingsAndAchievementsTests.SliderX(0.5f), SettingsAndAchievementsTests.ThumbCentre(2), 2);
		// The music source takes the new volume while settings are still open.
		Assert.Equal(0.5f, GameObject.Find("Music").GetComponent<AudioSource>().volume, 3);
		Assert.Equal(GameState.MenuOptions, GameData.GameState);
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void SettingsBackSavesTheSlidersAndReturnsToTheMainMenu(bool escape)
	{
		Player.Start();
		SettingsAndAchievementsTests.Open("Settings");
		SettingsAndAchievementsTests.DragSliders();
		SettingsAndAchievementsTests.Back(escape);
		Assert.Equal(GameState.MainMenu, GameData.GameState);
		// Leaving sets both the saved PlayerData values and the GameData values the game reads.
		Assert.Equal(0.25f, PlayerData.Sensitivity, 3);
		Assert.Equal(0.75f, PlayerData.Sound, 3);
		Assert.Equal(0.5f, PlayerData.Music, 3);
		Assert.Equal(0.25f, GameData.OptionSensitivity, 3);
		Assert.Equal(0.75f, GameData.OptionSoundVolume, 3);
		Assert.Equal(0.5f, GameData.OptionMusicVolume, 3);
	}

	[Fact]
	public void SettingsSlidersStandWhereTheyWereLeftAfterARestart()
	{
		// GetTempFileName creates an empty file to hold the saved settings.
		string path = Path.GetTempFileName();
		Player.Start(path);
		SettingsAndAchievementsTests.Open("Settings");
		SettingsAndAchievementsTests.DragSliders();
		SettingsAndAchievementsTests.Back(true);
		Player.Restart(path);
		File.Delete(path);
		SettingsAndAchievementsTests.Open("Settings");
		// After the restart, the thumbs stand where the drags left them.
		Assert.Equal(SettingsAndAchievementsTests.SliderX(0.25f), SettingsAndAchievementsTests.ThumbCentre(0), 2);
		Assert.Equal(SettingsAndAchievementsTests.SliderX(0.75f), SettingsAndAchievementsTests.ThumbCentre(1), 2);
		Assert.Equal(SettingsAndAchievementsTests.SliderX(0.5f), SettingsAndAchievementsTests.ThumbCentre(2), 2);
	}

	[Fact]
	public void AchievementsShowTheProfileAndEveryAchievementWithItsIcon()
	{
		string path = Path.GetTempFileName();
		Player.Start(path);
		PlayerData.Coins = 1234;
		PlayerData.BestScore = 5678;
		PlayerData.MostCoins = 90;
		PlayerData.FurthestDistance = 4321;
		PlayerData.TotalCoins = 12345;
		PlayerData.TotalDistance = 98765;
		// Completes the odd-indexed achievements only, which the icon check below relies on.
		for (int i = 1; i < AchievementData.Achievements.Length; i += 2)
		{
			AchievementData.Achievements[i].Progress = AchievementData.Achievements[i].Goal;
		}
		// Restarting means the profile and progress shown come from the saved file.
		Player.Restart(path);
		File.Delete(path);
		SettingsAndAchievementsTests.Open("Achievements");
		// Numbers are drawn with thousands separators.
		Assert.Equal(new List<string> { "16", "1,234", "5,678", "90", "4,321", "12,345", "98,765" }, Player.Labels("StyleAchievementStatText"));
		// Each row draws its title, its icon and its description; the list is read a screen at a time down to the end.
		Dictionary<string, string> rows = new Dictionary<string, string>();
		// Ten 500 px drags go past the end of the list. Rows seen on several pages simply
		// overwrite their entry.
		for (int page = 0; page < 10; page++)
		{
			List<GUIDrawCall> drawn = GUI.Drawn;
			for (int i = 0; i + 2 < drawn.Count; i++)
			{
				// A row's title, icon and description are drawn one after another. The icon's draw
				// name tells whether it is on or off.
				if (drawn[i].Name == "StyleAchievementTitleText" && drawn[i + 2].Name == "StyleAchievementDescriptionText")
				{
					rows[drawn[i].Text] = drawn[i + 1].Name + " " + drawn[i + 2].Text;
				}
			}
			Player.Drag(320f, 750f, 320f, 250f);
		}
		// Each of the 31 achievements appeared on some page.
		Assert.Equal(31, rows.Count);
		for (int i = 0; i < AchievementData.Achievements.Length; i++)
		{
			Achievement achievement = AchievementData.Achievements[i];
			// Odd indices were completed, so they show the On icon and the rest show Off.
			Assert.Equal((i % 2 == 1 ? "TextureAchievementOn " : "TextureAchievementOff ") + achievement.Description, rows[achievement.Title]);
		}
	}

	[Fact]
	public void AchievementsScrollByADragWithArrowsWhileMoreLiesAboveOrBelow()
	{
		Player.Start();
		SettingsAndAchievementsTests.Open("Achievements");
		// Jogger starts at y 490. A 300 px upward drag moves it to 190, one pixel of scroll per
		// pixel dragged.
		Assert.Equal(490f, SettingsAndAchievementsTests.TitleY("Jogger"));
		Assert.False(Player.Sees("UpArrow"));
		Assert.True(Player.Sees("DownArrow"));
		Player.Drag(320f, 700f, 320f, 400f);
		Assert.Equal(190f, SettingsAndAchievementsTests.TitleY("Jogger"));
		Assert.True(Player.Sees("UpArrow"));
		Assert.True(Player.Sees("DownArrow"));
		// Far past either end: the last row stops at the view's bottom (830), the first where it began.
		Player.Drag(320f, 800f, 320f, -4000f);
		Assert.Equal(710f, SettingsAndAchievementsTests.TitleY("Clan"));
		foreach (GUIDrawCall call in GUI.Drawn.FindAll(call => call.Name.StartsWith("StyleAchievement") || call.Name.StartsWith("TextureAchievement")))
		{
			// Nothing in the list is drawn outside the view's vertical span.
			Assert.InRange(call.Position.y, 100f, 830f);
		}
		Assert.True(Player.Sees("UpArrow"));
		Assert.False(Player.Sees("DownArrow"));
		// An overlong downward drag clamps back at the top, where Jogger started.
		Player.Drag(320f, 200f, 320f, 5000f);
		Assert.Equal(490f, SettingsAndAchievementsTests.TitleY("Jogger"));
		Assert.False(Player.Sees("UpArrow"));
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void AchievementsBackReturnsToTheMainMenuAndItsLogo(bool escape)
	{
		Player.Start();
		SettingsAndAchievementsTests.Open("Achievements");
		Assert.False(Player.Sees("m_Logo"));
		SettingsAndAchievementsTests.Back(escape);
		Assert.Equal(GameState.MainMenu, GameData.GameState);
		Assert.True(Player.Sees("m_Logo"));
	}

	[Fact]
	public void AnAchievementFirstReachedShowsItsPopupOnce()
	{
		Player.Start();
		// Every power-up upgraded once, as the store leaves it: opening the achievements reaches "Upgraded".
		GameData.TimeSlowlevel = GameData.SprintLevel = GameData.InvincibilityLevel = 1;
		GameData.CoinMultiplierLevel = GameData.MagnetLevel = GameData.TripleValueLevel = 1;
		SettingsAndAchievementsTests.Open("Achievements");
		Player.Wait(0.3f);
		// The popup is up after 0.3 s and gone 1 s later. Reopening the screen does not show it
		// again.
		Assert.True(Player.Sees("AchievementIcon"));
		Player.Wait(1f);
		Assert.False(Player.Sees("AchievementIcon"));
		SettingsAndAchievementsTests.Back(true);
		SettingsAndAchievementsTests.Open("Achievements");
		Assert.False(Player.Sees("AchievementIcon"));
	}

	[Fact]
	public void AchievementProgressIsSavedAndOnlyItsFirstReachShowsThePopup()
	{
		string path = Path.GetTempFileName();
		Player.Start(path);
		// 499 is one short of this achievement's goal of 500, so no popup yet.
		AchievementData.Achievements[0].Progress = 499;
		Player.Wait(0.1f);
		Assert.False(Player.Sees("AchievementIcon"));
		AchievementData.Achievements[0].Progress = 500;
		Player.Wait(0.1f);
		Assert.True(Player.Sees("AchievementIcon"));
		Player.Restart(path);
		File.Delete(path);
		// Progress survives the restart. Raising it past the goal again shows no second popup.
		Assert.Equal(500, AchievementData.Achievements[0].Progress);
		AchievementData.Achievements[0].Progress = 800;
		Player.Wait(0.1f);
		Assert.False(Player.Sees("AchievementIcon"));
		// A new profile has reached nothing.
		Player.Start();
		Assert.Equal(0, AchievementData.Achievements[0].Progress);
	}

	// On 320 x 1920 the width scale is 0.5 and the height scale 2; the parent stands at (40, 30), 600 x 400.
	[Theory]
	[InlineData(E_ScaleType.Width, 1f, 1f, 595f, 415f, 50f, 25f)]
	[InlineData(E_ScaleType.Height, 0.5f, 0f, 260f, 70f, 200f, 100f)]
	[InlineData(E_ScaleType.Both, 0f, 0.5f, 45f, 220f, 50f, 100f)]
	[InlineData(E_ScaleType.NoScale, 0.5f, 0.5f, 300f, 225f, 100f, 50f)]
	public void ControlsAreLaidOutByScaleTypeAndAnchorTheirChildrenInThem(E_ScaleType scaleType, float anchorX, float anchorY, float x, float y, float width, float height)
	{
		// The control's offset (10, 20) and size (100, 50) are scaled per type. It sits at parent
		// origin + anchor × (parent size − own size) + scaled offset. Width: 40 + 1 × (600 − 50) +
		// 5 = 595. Height: 40 + 0.5 × (600 − 200) + 20 = 260.
		SettingsAndAchievementsTests.OnScreen(320, 1920);
		GUIControl control = new GUITextureControl(new Texture2D(1, 1) { name = "Control" }, new Rect(10f, 20f, 100f, 50f), scaleType);
		// A NoScale child at (1, 2), 3 x 4, is placed relative to its parent's final position.
		control.AddChild(new GUITextureControl(new Texture2D(1, 1) { name = "Child" }, new Rect(1f, 2f, 3f, 4f), E_ScaleType.NoScale));
		control.OnUpdate(new Rect(40f, 30f, 600f, 400f), new Vector2(anchorX, anchorY));
		// Cleared so index 0 below is this draw.
		GUI.Drawn.Clear();
		control.OnDraw(new Rect(0f, 0f, 320f, 1920f));
		Assert.Equal(new Rect(x, y, width, height), Player.Drawn("Control")[0].Position);
		Assert.Equal(new Rect(x + 1f, y + 2f, 3f, 4f), Player.Drawn("Child")[0].Position);
	}

	private static void ScrollDrag(GUIControl view, Rect screen, float fromY, float toY)
	{
		// A press, a move and a release, each followed by an update, make one drag.
		Input.SetMouse(100f, fromY, true);
		view.OnUpdate(screen);
		Input.SetMouse(100f, toY, true);
		view.OnUpdate(screen);
		Input.SetMouse(100f, toY, false);
		view.OnUpdate(screen);
	}

	[Fact]
	public void ScrollIsClampedToTheScaledContentAndOnlyADragBegunInsideScrolls()
	{
		// On 320 x 480 the achievements' view stands at y 50, 365 high, over 1,755 pixels of content.
		SettingsAndAchievementsTests.OnScreen(320, 480);
		Rect screen = new Rect(0f, 0f, 320f, 480f);
		// The content is 3,510 px tall, halved on this screen. The last child spans 3,400 to
		// 3,510, which is 1,700 to 1,755.
		GUIScrollViewControl view = new GUIScrollViewControl(new Rect(0f, 100f, 640f, 730f), new Rect(0f, 0f, 600f, 3510f), E_ScaleType.Height);
		GUIControl last = view.AddChild(new GUIControl(new Rect(0f, 3400f, 240f, 110f), E_ScaleType.Height));
		SettingsAndAchievementsTests.ScrollDrag(view, screen, 300f, -5000f);
		// An overlong drag up stops with the last child's bottom at 415, the view's bottom edge
		// (50 + 365).
		Assert.Equal(415f, last.ScreenRect.y + last.ScreenRect.height);
		Assert.True(view.IsScrollAtBottom());
		// A drag begun at y 30, above the view's top at 50, scrolls nothing.
		SettingsAndAchievementsTests.ScrollDrag(view, screen, 30f, 3000f);
		Assert.Equal(415f, last.ScreenRect.y + last.ScreenRect.height);
		SettingsAndAchievementsTests.ScrollDrag(view, screen, 100f, 5000f);
		// Back at the top, the last child starts at 50 + 1,700 = 1,750.
		Assert.Equal(1750f, last.ScreenRect.y);
		Assert.True(view.IsScrollAtTop());
	}

	[Fact]
	public void ScrollViewRowsTakeOnlyClicksInTheViewThatDragNothing()
	{
		// On 640 x 960 the view stands at y 100, 730 high; scrolled by 100, Top lies at y 0 to 50 (out of view) and Row at 400 to 800.
		SettingsAndAchievementsTests.OnScreen(640, 960);
		Rect screen = new Rect(0f, 0f, 640f, 960f);
		List<string> pressed = new List<string>();
		GUIScrollViewControl view = new GUIScrollViewControl(new Rect(0f, 100f, 640f, 730f), new Rect(0f, 0f, 640f, 2000f), E_ScaleType.Height);
		view.AddChild(new GUIButtonControl(null, "Top", new Rect(0f, 0f, 640f, 50f), () => pressed.Add("Top"), E_ScaleType.Height));
		view.AddChild(new GUIButtonControl(null, "Row", new Rect(0f, 400f, 640f, 400f), () => pressed.Add("Row"), E_ScaleType.Height));
		// The 100 px drag scrolls but presses nothing, even though it is released over Row.
		SettingsAndAchievementsTests.ScrollDrag(view, screen, 800f, 700f);
		// A tap where Top lies, but outside the view, presses nothing.
		SettingsAndAchievementsTests.ScrollDrag(view, screen, 25f, 25f);
		Assert.Empty(pressed);
		// A tap with no movement inside the view presses Row.
		SettingsAndAchievementsTests.ScrollDrag(view, screen, 700f, 700f);
		Assert.Equal(new List<string> { "Row" }, pressed);
	}

	[Fact]
	public void SliderTakesThePointOnItClampedAndIgnoresPointsOffIt()
	{
		// On 320 x 480 (scale 0.5) the bar stands at (63.25, 150), 193.5 x 17.5.
		SettingsAndAchievementsTests.OnScreen(320, 480);
		GUISlider slider = new GUISlider(new SmartTexture2D { ResourcePath = "Bar" }, new SmartTexture2D { ResourcePath = "Thumb" }, new Rect(63.25f, 300f, 387f, 35f));
		// (111.625 − 63.25) / 193.5 = 0.25.
		slider.UpdateSlider(new Vector2(111.625f, 155f));
		Assert.Equal(0.25f, slider.sliderPos);
		GUI.Drawn.Clear();
		slider.OnGUI(0f);
		Assert.Equal(new Rect(63.25f, 150f, 193.5f, 17.5f), Player.Drawn("Bar")[0].Position);
		// Thumb x is 63.25 + 0.25 × 193.5 − 17.5 / 2 = 102.875.
		Assert.Equal(new Rect(102.875f, 150f, 17.5f, 17.5f), Player.Drawn("Thumb")[0].Position);
		// Points past the bar's ends clamp to 1 and 0.
		slider.UpdateSlider(new Vector2(270f, 158f));
		Assert.Equal(1f, slider.sliderPos);
		slider.UpdateSlider(new Vector2(50f, 158f));
		Assert.Equal(0f, slider.sliderPos);
		// Points with y above or below the bar's 150 to 167.5 band leave the position unchanged.
		slider.UpdateSlider(new Vector2(160f, 190f));
		slider.UpdateSlider(new Vector2(160f, 125f));
		Assert.Equal(0f, slider.sliderPos);
	}
}
