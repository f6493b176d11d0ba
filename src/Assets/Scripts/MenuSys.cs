/*
 * Runs every menu screen and the in-run HUD of the runner game through Unity's immediate-mode
 * OnGUI, switching on the shared GameData.GameState. Start lays out the always-needed screens with
 * sizes scaled by the DrawingSettings multipliers. The store, options, statistics and more-coins
 * screens are built the first time they open, and their textures are released again on leaving or
 * when a run starts. OnUpdate advances input and animation for the current state, while OnGUI
 * draws it. Coin purchases move value from the persisted PlayerData into items and copy the result
 * into GameData mirrors, and real-money packs return through IAP events. On the death screen a
 * coroutine animates a character carousel, guarded by the moving counter so only one swap animates
 * at a time.
 */
using System;
using System.Collections;
using System.Text;
using UnityEngine;

/// <summary>
/// Menu and HUD controller. Awake publishes this component as MenuSysData.Instance, and Start wires
/// input swipes and purchase events to the handlers below.
/// </summary>
public class MenuSys : MenuSysData
{
	/// <summary>
	/// Reset to false whenever a run starts; ShowTutorialArrow checks it to end an arrow's wait or
	/// fade early.
	/// </summary>
	private bool cancelArrows;
	/// <summary>
	/// Built lazily by the first PlayCountdownTimer call; OnGUIPlaying draws it only once it is
	/// non-null.
	/// </summary>
	private GUILabelControl m_CountdownTimerControl;
	private GUIStyle m_CountdownTimerStyle;
	/// <summary>
	/// Carousel index on the death screen, used to index SelectionDots and to choose the unlock
	/// cost shown; MoveCurrentSkinSelection and ShowCurrentSkinInCharacterSelect keep it within
	/// 0..8.
	/// </summary>
	private int m_CurrentSelectedSkin;
	private static SmartTexture2D m_LinkCursor;
	/// <summary>
	/// The six m_Tutorial...Shown flags record which tutorial cards have already appeared this run,
	/// so UpdateHUD shows each card once; OnPlayPressed and OnRunAgainPressed clear them.
	/// </summary>
	private bool m_TutorialHeroBashShown;
	private bool m_TutorialCornersShown;
	/// <summary>
	/// Seconds a tutorial card stays fully visible; UpdateHUD counts it down and starts fading
	/// GUITutorial.TutorialAlpha once it reaches zero.
	/// </summary>
	private float m_TutorialDisplayTime;
	private bool m_TutorialJumpShown;
	private bool m_TutorialLeanShown;
	private bool m_TutorialMultiplierShown;
	private bool m_TutorialSlideShown;
	/// <summary>
	/// Store-screen button beside Back that opens the more-coins screen; built in
	/// ConstructMainMenuButtons.
	/// </summary>
	private GUIButtonControl m_BuyMoreCoins;
	/// <summary>
	/// True while a CheckForPurchases timer coroutine is waiting, so calls made every frame start
	/// at most one timer at a time.
	/// </summary>
	protected bool m_WaitingOnPurchaseCheck;
	/// <summary>
	/// Number of carousel animations currently holding the carousel; MoveCurrentSkinSelection waits
	/// for it to reach zero, increments it, and decrements it on every exit path.
	/// </summary>
	private int moving;
	/// <summary>
	/// Set by OnApplicationPause; OpenFacebookPage clears it before opening the app link and checks
	/// it a second later to see whether the app left focus.
	/// </summary>
	private bool leftApp;
	/// <summary>
	/// Set by OpenDeathMenu so the first carousel animation after a death skips the early-exit
	/// checks and always moves; MoveCurrentSkinSelection clears it.
	/// </summary>
	private bool firstAfterDead;
	private string androidAppToken = "android app token";
	private string androidAppSecret = "android secret";
	private string gcmProjectNumber = "12312312";
	private string iosAppToken = "ios app token";
	private string iosAppSecret = "ios app secret";

	/// <summary>
	/// Uses a horizontal offset of 104 for the amount label.
	/// </summary>
	private void AddAmountToMoreCoinsButton(GUIControl button, string text)
	{
		this.AddAmountToMoreCoinsButton(button, text, 104);
	}
	
	/// <summary>
	/// Places a shadow label at (distance, 32) inside the button and nests the real text label 2
	/// units up and left inside it, so the text draws over its own drop shadow; the 2000x2000 rects
	/// leave room so the text is not cut off.
	/// </summary>
	private void AddAmountToMoreCoinsButton(GUIControl button, string text, int distance)
	{
		GUILabelControl shadowLabel = new GUILabelControl(text, new Rect(distance, 32f, 2000f, 2000f), GUIMoreCoins.StyleCoinAmountShadowText, E_ScaleType.Height);
		shadowLabel.Children.Add(new GUILabelControl(text, new Rect(-2f, -2f, 2000f, 2000f), GUIMoreCoins.StyleCoinAmountText, E_ScaleType.Height));
		button.Children.Add(shadowLabel);
	}
	
	/// <summary>
	/// Adds the buy icon anchored at the right edge, vertically centred (anchor 1, 0.5), and pulled
	/// 15 units inward.
	/// </summary>
	private void AddBuyButtonToMoreCoinsButton(GUIControl button)
	{
		button.Children.Add(new GUITextureControl(GUIMoreCoins.TextureBuyIcon, new Rect(-15f, 0f, 149f, 100f), E_ScaleType.Height, new Vector2(1f, 0.5f)));
	}
	
	/// <summary>
	/// Centres the icon horizontally on x = 60 using integer division: a 41-pixel-wide icon gives
	/// 60 - 20 = 40 as its left edge. The anchor (0, 0.5) centres it vertically.
	/// </summary>
	private void AddIconToButton(GUIControl button, Texture2D icon)
	{
		button.Children.Add(new GUITextureControl(icon, new Rect(60 - icon.width / 2, 0f, icon.width, icon.height), E_ScaleType.Height, new Vector2(0f, 0.5f)));
	}
	
	private void AddPriceToButton(GUIControl button, string text)
	{
		this.AddPriceToButton(button, text, 100);
	}
	
	private void AddPriceToButton(GUIControl button, string text, int distance)
	{
	}
	
	/// <summary>
	/// Shows the Play button at once and hides its two side buttons, then brings the side buttons
	/// back after 0.3 seconds in total (two waits of 0.1 and 0.2). The waits use scaled time, so
	/// they only progress while Time.timeScale is above zero.
	/// </summary>
	private IEnumerator AnimateMainMenuButtons()
	{
		this.m_GUIMainMenuPlayButton.Active = true;
		this.m_GUIMainMenuSettingsButton.Active = false;
		this.m_GUIMainMenuStatsButton.Active = false;
		yield return new WaitForSeconds(0.1f);
		yield return new WaitForSeconds(0.2f);
		this.m_GUIMainMenuSettingsButton.Active = true;
		this.m_GUIMainMenuStatsButton.Active = true;
		if (PlayerPrefs.GetInt("removeads", 0) == 0)
		{
			yield return new WaitForSeconds(0.3f);
		}
	}
	
	/// <summary>
	/// Yields a single frame and ends; OpenMoreCoins starts it after switching state.
	/// </summary>
	private IEnumerator AnimateMoreCoinsButtons()
	{
		yield return false;
	}
	
	/// <summary>
	/// Makes the shared Back button visible as the store opens, then waits 0.1 seconds.
	/// </summary>
	private IEnumerator AnimateStoreButtons()
	{
		this.m_ControlBackButton.Active = true;
		yield return new WaitForSeconds(0.1f);
	}
	
	/// <summary>
	/// Equips a skin only when its unlock flag allows it. For 1..9 the matching PlayerData flag is
	/// checked and a value of 0 returns without changing SkinSelected; 0 and any value outside 1..9
	/// skip the checks and are selected directly. Example: skin 3 with SkinDUnlocked 0 leaves the
	/// current selection unchanged.
	/// </summary>
	private void AttemptToEquipSkin(int skin)
	{
		switch (skin)
		{
			case 1:
			{
				if (PlayerData.SkinBUnlocked == 0)
				{
					return;
				}
				break;
			}
			case 2:
			{
				if (PlayerData.SkinCUnlocked == 0)
				{
					return;
				}
				break;
			}
			case 3:
			{
				if (PlayerData.SkinDUnlocked == 0)
				{
					return;
				}
				break;
			}
			case 4:
			{
				if (PlayerData.SkinEUnlocked == 0)
				{
					return;
				}
				break;
			}
			case 5:
			{
				if (PlayerData.SkinHUnlocked == 0)
				{
					return;
				}
				break;
			}
			case 6:
			{
				if (PlayerData.SkinGirlUnlocked == 0)
				{
					return;
				}
				break;
			}
			case 7:
			{
				if (PlayerData.SkinNinjaUnlocked == 0)
				{
					return;
				}
				break;
			}
			case 8:
			{
				if (PlayerData.SkinFUnlocked == 0)
				{
					return;
				}
				break;
			}
			case 9:
			{
				if (PlayerData.SkinGUnlocked == 0)
				{
					return;
				}
				break;
			}
		}
		PlayerData.SkinSelected = skin;
	}
	
	/// <summary>
	/// Runs before any Start in the scene, so other scripts can reach this menu through
	/// MenuSysData.Instance during their own Start.
	/// </summary>
	private void Awake()
	{
		MenuSysData.Instance = this;
	}
	
	/// <summary>
	/// Immediate-mode button: it returns true only in the OnGUI pass in which it was clicked. Both
	/// width and height are scaled by WidthMultiplier, which keeps the 140:122 shape on any screen.
	/// </summary>
	private bool BackButtonPressed()
	{
		return GUI.Button(new Rect(21f * DrawingSettings.WidthMultiplier, 824f * DrawingSettings.HeightMultiplier, 140f * DrawingSettings.WidthMultiplier, 122f * DrawingSettings.WidthMultiplier), string.Empty, StyleBackButton);
	}
	
	/// <summary>
	/// Uses the shared x position and size computed in Start, so only the vertical position varies
	/// between buttons.
	/// </summary>
	private bool ButtonPressed(float height, GUIStyle buttonStyle)
	{
		return GUI.Button(new Rect(this.m_ButtonXPos, height * DrawingSettings.HeightMultiplier, this.m_ButtonWidth, this.m_ButtonHeight), string.Empty, buttonStyle);
	}
	
	/// <summary>
	/// Shows the store's touch-scroll list again after a message box that covered the store is
	/// dismissed.
	/// </summary>
	protected void CancelMessageBoxFromStore()
	{
		this.m_TouchScroll.gameObject.active = true;
	}
	
	/// <summary>
	/// Takes the lowest of the six upgrade levels. A minimum above 0 means every upgrade has been
	/// bought at least once (achievement 14); above 4 means every upgrade is at level 5
	/// (achievement 25). Example: levels 5,5,3,5,5,5 give a minimum of 3, so only 14 is marked.
	/// </summary>
	private void CheckForAchievements()
	{
		int lowestLevel = Mathf.Min(Mathf.Min(Mathf.Min(Mathf.Min(Mathf.Min(GameData.TimeSlowlevel, GameData.SprintLevel), GameData.InvincibilityLevel), GameData.CoinMultiplierLevel), GameData.MagnetLevel), GameData.TripleValueLevel);
		if (lowestLevel > 0)
		{
			AchievementData.Achievements[14].Progress = 1;
			if (lowestLevel > 4)
			{
				AchievementData.Achievements[25].Progress = 1;
			}
		}
	}
	
	/// <summary>
	/// Called every frame while the more-coins screen is open; the flag lets only one one-second
	/// timer run at a time.
	/// </summary>
	protected void CheckForPurchases()
	{
		if (!this.m_WaitingOnPurchaseCheck)
		{
			base.StartCoroutine(this.CheckForPurchases(1f));
		}
	}
	
	/// <summary>
	/// Holds m_WaitingOnPurchaseCheck true for timeBetweenChecks seconds of scaled time, then
	/// clears it so the next CheckForPurchases call can start another timer.
	/// </summary>
	protected IEnumerator CheckForPurchases(float timeBetweenChecks)
	{
		this.m_WaitingOnPurchaseCheck = true;
		yield return new WaitForSeconds(timeBetweenChecks);
		this.m_WaitingOnPurchaseCheck = false;
	}
	
	/// <summary>
	/// Waits one second when the more-coins screen is open and otherwise ends at once.
	/// </summary>
	private IEnumerator CheckPurchases()
	{
		if (GameData.GameState == GameState.MenuMoreCoins)
		{
			yield return new WaitForSeconds(1f);
		}
	}
	
	/// <summary>
	/// Builds the statistics screen once. OpenStatistics calls it only while TextureControlTitle is
	/// null, and UnloadAchievements releases textures without clearing the controls, so the
	/// controls are not rebuilt. The arrow geometry matches ConstructStore: arrows at the right
	/// edge, 80 scaled units above and below mid-screen.
	/// </summary>
	private void ConstructAchievements()
	{
		this.m_ArrowWidth = this.UpArrow.width * DrawingSettings.HeightMultiplier;
		this.m_ArrowHeight = this.UpArrow.height * DrawingSettings.HeightMultiplier;
		this.m_ArrowXPos = Screen.width - this.m_ArrowWidth;
		this.m_UpArrowYPos = Screen.height / 2 - 80f * DrawingSettings.HeightMultiplier;
		this.m_DownArrowYPos = Screen.height / 2 + 80f * DrawingSettings.HeightMultiplier;
		GUIAchievements.TextureControlTitle = new GUITextureControl(GUIAchievements.TextureTitle, new Rect(0f, 10f, 569f, 65f), E_ScaleType.Width, new Vector2(0.5f, 0f));
		int length = AchievementData.Achievements.Length;
		GUIAchievements.StyleAchievementTitleText.font = FontManager.Manager.GetFont(string.Empty, 48);
		GUIAchievements.StyleAchievementStatText.font = FontManager.Manager.GetFont(string.Empty, 48);
		GUIAchievements.StyleAchievementDescriptionText.font = FontManager.Manager.GetFont(string.Empty, 30);
		// The scroll content holds the stats block (about 380 units) followed by one 100-unit row
		// per achievement starting at 390, hence length * 100 + 410. With 20 achievements the
		// content is 2410 units tall.
		GUIAchievements.RectAchievements = new GUIScrollViewControl(new Rect(0f, 100f, 640f, 730f), new Rect(0f, 0f, 600f, length * 100 + 410), E_ScaleType.Height);
		GUIAchievements.RectAchievements.Anchor = new Vector2(0.5f, 0f);
		// Each stats row is 50 units below the previous one. Labels are centred on labelX and
		// start 10 units into the row; icons are placed from iconX with iconOffset, so label and
		// icon share a row.
		float statsTop = 0f;
		float iconOffset = 10f;
		float labelX = 95f;
		float iconX = 85f;
		GUIAchievements.LabelMultiplier = new GUILabelControl("1x", new Rect(labelX, statsTop + 10f, 200f, 200f), GUIAchievements.StyleAchievementStatText, E_ScaleType.Height);
		GUIAchievements.LabelMultiplier.Anchor = new Vector2(0.5f, 0f);
		GUIAchievements.RectAchievements.Children.Add(GUIAchievements.LabelMultiplier);
		GUIAchievements.RectAchievements.Children.Add(new GUITextureControl(GUIAchievements.TextureMultiplier, new Rect(iconX, statsTop + iconOffset, 160f, 48f), E_ScaleType.Height, new Vector2(0f, 0f)));
		GUIAchievements.LabelCoins = new GUILabelControl("15856", new Rect(labelX, statsTop + 60f, 200f, 200f), GUIAchievements.StyleAchievementStatText, E_ScaleType.Height);
		GUIAchievements.LabelCoins.Anchor = new Vector2(0.5f, 0f);
		GUIAchievements.RectAchievements.Children.Add(GUIAchievements.LabelCoins);
		GUIAchievements.RectAchievements.Children.Add(new GUITextureControl(GUIAchievements.TextureCoins, new Rect(iconX, statsTop + 50f + iconOffset, 142f, 48f), E_ScaleType.Height, new Vector2(0f, 0f)));
		GUIAchievements.LabelBestScore = new GUILabelControl("15856", new Rect(labelX, statsTop + 110f, 200f, 200f), GUIAchievements.StyleAchievementStatText, E_ScaleType.Height);
		GUIAchievements.LabelBestScore.Anchor = new Vector2(0.5f, 0f);
		GUIAchievements.RectAchievements.Children.Add(GUIAchievements.LabelBestScore);
		GUIAchievements.RectAchievements.Children.Add(new GUITextureControl(GUIAchievements.TextureBestScore, new Rect(iconX, statsTop + 100f + iconOffset, 182f, 40f), E_ScaleType.Height, new Vector2(0f, 0f)));
		GUIAchievements.LabelMostCoins = new GUILabelControl("15856", new Rect(labelX, statsTop + 160f, 200f, 200f), GUIAchievements.StyleAchievementStatText, E_ScaleType.Height);
		GUIAchievements.LabelMostCoins.Anchor = new Vector2(0.5f, 0f);
		GUIAchievements.RectAchievements.Children.Add(GUIAchievements.LabelMostCoins);
		GUIAchievements.RectAchievements.Children.Add(new GUITextureControl(GUIAchievements.TextureMostCoins, new Rect(iconX, statsTop + 150f + iconOffset, 181f, 39f), E_ScaleType.Height, new Vector2(0f, 0f)));
		GUIAchievements.LabelFarthestDistance = new GUILabelControl("9999m", new Rect(labelX, statsTop + 210f, 200f, 200f), GUIAchievements.StyleAchievementStatText, E_ScaleType.Height);
		GUIAchievements.LabelFarthestDistance.Anchor = new Vector2(0.5f, 0f);
		GUIAchievements.RectAchievements.Children.Add(GUIAchievements.LabelFarthestDistance);
		GUIAchievements.RectAchievements.Children.Add(new GUITextureControl(GUIAchievements.TextureFarthestDistance, new Rect(iconX, statsTop + 200f + iconOffset, 290f, 39f), E_ScaleType.Height, new Vector2(0f, 0f)));
		GUIAchievements.LabelTotalCoins = new GUILabelControl("489464", new Rect(labelX, statsTop + 260f, 200f, 200f), GUIAchievements.StyleAchievementStatText, E_ScaleType.Height);
		GUIAchievements.LabelTotalCoins.Anchor = new Vector2(0.5f, 0f);
		GUIAchievements.RectAchievements.Children.Add(GUIAchievements.LabelTotalCoins);
		GUIAchievements.RectAchievements.Children.Add(new GUITextureControl(GUIAchievements.TextureTotalCoins, new Rect(iconX, statsTop + 250f + iconOffset, 180f, 38f), E_ScaleType.Height, new Vector2(0f, 0f)));
		GUIAchievements.LabelTotalDistance = new GUILabelControl("15856m", new Rect(labelX, statsTop + 310f, 200f, 200f), GUIAchievements.StyleAchievementStatText, E_ScaleType.Height);
		GUIAchievements.LabelTotalDistance.Anchor = new Vector2(0.5f, 0f);
		GUIAchievements.RectAchievements.Children.Add(GUIAchievements.LabelTotalDistance);
		GUIAchievements.RectAchievements.Children.Add(new GUITextureControl(GUIAchievements.TextureTotalDistance, new Rect(iconX, statsTop + 300f + iconOffset, 232f, 38f), E_ScaleType.Height, new Vector2(0f, 0f)));
		// Divider placed at 375, just under the last stats row (300 + 10) and above the first
		// achievement row at 390.
		GUIAchievements.RectAchievements.Children.Add(new GUITextureControl(GUIAchievements.TextureDivider, new Rect(0f, statsTop + 300f + iconOffset + 65f, 592f, 9f), E_ScaleType.Height, new Vector2(0.5f, 0f)));
		// Parallel to AchievementData.Achievements by index; every icon starts with the off
		// texture and UpdateAchievements swaps it once the matching goal is reached.
		GUIAchievements.AchievementIcons = new GUITextureControl[length];
		for (int i = 0; i < length; i++)
		{
			// Row i starts at 390 + i * 100. The icon (90 units left of the title) and the
			// description (52 units below it) are children of the title label, so they move with
			// it.
			GUILabelControl titleLabel = new GUILabelControl(AchievementData.Achievements[i].Title, new Rect(0f, 390 + i * 100, 240f, 200f), GUIAchievements.StyleAchievementTitleText, E_ScaleType.Height);
			titleLabel.Anchor = new Vector2(0.5f, 0f);
			GUIAchievements.RectAchievements.Children.Add(titleLabel);
			GUIAchievements.AchievementIcons[i] = new GUITextureControl(GUIAchievements.TextureAchievementOff, new Rect(-90f, 15f, 78f, 75f), E_ScaleType.Height);
			titleLabel.Children.Add(GUIAchievements.AchievementIcons[i]);
			titleLabel.Children.Add(new GUILabelControl(AchievementData.Achievements[i].Description, new Rect(0f, 52f, 240f, 200f), GUIAchievements.StyleAchievementDescriptionText, E_ScaleType.Height));
		}
	}
	
	/// <summary>
	/// Centres the coin icon and the coin text as one group. The icon's x moves left by half the
	/// measured text width, and the text starts 10 units after the icon. Example with a 640-wide
	/// screen, multiplier 1 and text 100 wide: icon at 320 - 141.5 - 10 - 50 = 118.5, text at
	/// 411.5. Callers run it again whenever the coin total changes, because the measured width
	/// depends on the new string.
	/// </summary>
	private void ConstructCoinCountTextures()
	{
		float width = 283f * DrawingSettings.HeightMultiplier;
		float height = 60f * DrawingSettings.HeightMultiplier;
		this.m_CoinCountString = Utility.NumberWithCommas(GameData.CoinsToSpend);
		float x = Screen.width / 2 - width / 2f - 10f * DrawingSettings.HeightMultiplier - this.StyleCoinsText.CalcSize(new GUIContent(this.m_CoinCountString)).x / 2f;
		float y = 90f * DrawingSettings.HeightMultiplier;
		this.CoinCountImageRect = new Rect(x, y, width, height);
		this.CoinCountTextRect = new Rect(x + width + 10f * DrawingSettings.HeightMultiplier, y, width, height);
	}
	
	/// <summary>
	/// Builds the game-over panel once, from Start. The stat labels hold placeholder text that
	/// UpdateDeathMenu overwrites every frame. Every size is height-scaled except the unlock label,
	/// which spans the full screen width.
	/// </summary>
	private void ConstructGameOverScreen()
	{
		E_ScaleType eScaleType = E_ScaleType.Height;
		GUIGameover.ControlBackPanel = new GUITextureControl(GUIGameover.TexturePanel, new Rect(0f, 0f, 596f, 700f), eScaleType);
		GUIGameover.ControlBackPanel.Active = false;
		GUIGameover.ControlScoreTitle = new GUITextureControl(GUIGameover.TextureScore, new Rect(214f, 60f, 169f, 71f), eScaleType);
		GUIGameover.ControlBackPanel.Children.Add(GUIGameover.ControlScoreTitle);
		GUIGameover.StyleScoreText.font = FontManager.Manager.GetFont(string.Empty, 70);
		GUIGameover.LabelScoreText = new GUILabelControl("99,999", new Rect(0f, 80f, 300f, 200f), GUIGameover.StyleScoreText, eScaleType);
		GUIGameover.LabelScoreText.Anchor = new Vector2(0.5f, 0f);
		GUIGameover.ControlScoreTitle.Children.Add(GUIGameover.LabelScoreText);
		GUIGameover.ControlBackPanel.Children.Add(new GUITextureControl(GUIGameover.TextureDistance, new Rect(150f, 220f, 143f, 38f), eScaleType, new Vector2(0f, 0f)));
		GUIGameover.ControlBackPanel.Children.Add(new GUITextureControl(GUIGameover.TextureCoins, new Rect(150f, 270f, 142f, 48f), eScaleType, new Vector2(0f, 0f)));
		GUIGameover.ControlBackPanel.Children.Add(new GUITextureControl(GUIGameover.TextureMultiplier, new Rect(150f, 320f, 163f, 48f), eScaleType, new Vector2(0f, 0f)));
		GUIGameover.StyleStatsText.font = FontManager.Manager.GetFont(string.Empty, 41);
		// All three stat labels use the height of "9,999m" at width 200, so the rows stay equal in
		// height whatever text they later hold. Anchor (1, 0) with x -150 right-aligns them 150
		// units in from the panel's right edge.
		GUIGameover.LabelDistanceText = new GUILabelControl("9,999m", new Rect(-150f, 220f, 200f, GUIGameover.StyleStatsText.CalcHeight(new GUIContent("9,999m"), 200f)), GUIGameover.StyleStatsText, eScaleType);
		GUIGameover.LabelDistanceText.Anchor = new Vector2(1f, 0f);
		GUIGameover.ControlBackPanel.Children.Add(GUIGameover.LabelDistanceText);
		GUIGameover.LabelCoinsText = new GUILabelControl("5127", new Rect(-150f, 270f, 200f, GUIGameover.StyleStatsText.CalcHeight(new GUIContent("9,999m"), 200f)), GUIGameover.StyleStatsText, eScaleType);
		GUIGameover.LabelCoinsText.Anchor = new Vector2(1f, 0f);
		GUIGameover.ControlBackPanel.Children.Add(GUIGameover.LabelCoinsText);
		GUIGameover.LabelMultiplierText = new GUILabelControl("11x", new Rect(-150f, 320f, 200f, GUIGameover.StyleStatsText.CalcHeight(new GUIContent("9,999m"), 200f)), GUIGameover.StyleStatsText, eScaleType);
		GUIGameover.LabelMultiplierText.Anchor = new Vector2(1f, 0f);
		GUIGameover.ControlBackPanel.Children.Add(GUIGameover.LabelMultiplierText);
		// Run Again is a separate root control, drawn and updated apart from the back panel. The
		// unlock-costume button sits 120 units above it and Home 135 units to its left, both as
		// children, so all three move together.
		GUIGameover.ControlRunAgainButton = new GUIButtonControl(ButtonStyles.RunAgain, string.Empty, new Rect(50f, 650f, 370f, 122f), new GUIButtonFunction(this.OnRunAgainPressed_GameOver), eScaleType, new Vector2(0.5f, 0f));
		GUIGameover.ControlUnlockCostumeButton = (GUIButtonControl)GUIGameover.ControlRunAgainButton.AddChild(new GUIButtonControl(ButtonStyles.UnlockCostume, string.Empty, new Rect(0f, -120f, 370f, 122f), new GUIButtonFunction(this.OnUnlockCostumePressed), eScaleType, new Vector2(0.5f, 0f)));
		GUIGameover.ControlRunAgainButton.Children.Add(new GUIButtonControl(ButtonStyles.Home, string.Empty, new Rect(-135f, 0f, 140f, 122f), new GUIButtonFunction(this.OnHomePressed_GameOver), eScaleType, new Vector2(0f, 0f)));
		GUIGameover.StyleDeathReasonText.font = FontManager.Manager.GetFont(string.Empty, 30);
		// Full-width label anchored bottom-centre that shows the unlock cost;
		// DecideUnlockCostumeButton sets or clears its text.
		this.m_CharacterUnlockLabel = new GUILabelControl(string.Empty, new Rect(0f, 20f, Screen.width, 100f), GUIGameover.StyleDeathReasonText, E_ScaleType.Width);
		this.m_CharacterUnlockLabel.Anchor = new Vector2(0.5f, 1f);
		GUIGameover.ControlBackPanel.AddChild(this.m_CharacterUnlockLabel);
		// Carousel arrows. The left arrow starts hidden when SkinSelected is 0 and the right one
		// when it is 6; MoveCurrentSkinSelection makes both visible again on its first frame of
		// work.
		GUIGameover.ControlTexLeft = (GUITextureControl)GUIGameover.ControlBackPanel.AddChild(new GUITextureControl(GUIGameover.TextureLeftArrow, new Rect(50f, 0f, 30f, 46f), eScaleType, new Vector2(0f, 0.75f)));
		if (PlayerData.SkinSelected == 0)
		{
			GUIGameover.ControlTexLeft.Active = false;
		}
		GUIGameover.ControlTexRight = (GUITextureControl)GUIGameover.ControlBackPanel.AddChild(new GUITextureControl(GUIGameover.TextureRightArrow, new Rect(-50f, 0f, 30f, 46f), eScaleType, new Vector2(1f, 0.75f)));
		if (PlayerData.SkinSelected == 6)
		{
			GUIGameover.ControlTexRight.Active = false;
		}
		// Nine dots 20 units apart, from -80 to +80 around the panel's centre, so dot i sits at x
		// = (i - 4) * 20: index 4 is centred and index 0 is at -80. The array index matches
		// m_CurrentSelectedSkin.
		int dotSpacing = 20;
		GUIGameover.SelectionDots = new GUITextureControl[] { (GUITextureControl)GUIGameover.ControlBackPanel.AddChild(new GUITextureControl(GUIGameover.TextureCharacterDot, new Rect(-dotSpacing * 4, -90f, 12f, 10f), eScaleType, new Vector2(0.5f, 1f))), (GUITextureControl)GUIGameover.ControlBackPanel.AddChild(new GUITextureControl(GUIGameover.TextureCharacterDot, new Rect(-dotSpacing * 3, -90f, 12f, 10f), eScaleType, new Vector2(0.5f, 1f))), (GUITextureControl)GUIGameover.ControlBackPanel.AddChild(new GUITextureControl(GUIGameover.TextureCharacterDot, new Rect(-dotSpacing * 2, -90f, 12f, 10f), eScaleType, new Vector2(0.5f, 1f))), (GUITextureControl)GUIGameover.ControlBackPanel.AddChild(new GUITextureControl(GUIGameover.TextureCharacterDot, new Rect(-dotSpacing, -90f, 12f, 10f), eScaleType, new Vector2(0.5f, 1f))), (GUITextureControl)GUIGameover.ControlBackPanel.AddChild(new GUITextureControl(GUIGameover.TextureCharacterDot, new Rect(0f, -90f, 12f, 10f), eScaleType, new Vector2(0.5f, 1f))), (GUITextureControl)GUIGameover.ControlBackPanel.AddChild(new GUITextureControl(GUIGameover.TextureCharacterDot, new Rect(dotSpacing, -90f, 12f, 10f), eScaleType, new Vector2(0.5f, 1f))), (GUITextureControl)GUIGameover.ControlBackPanel.AddChild(new GUITextureControl(GUIGameover.TextureCharacterDot, new Rect(dotSpacing * 2, -90f, 12f, 10f), eScaleType, new Vector2(0.5f, 1f))), (GUITextureControl)GUIGameover.ControlBackPanel.AddChild(new GUITextureControl(GUIGameover.TextureCharacterDot, new Rect(dotSpacing * 3, -90f, 12f, 10f), eScaleType, new Vector2(0.5f, 1f))), (GUITextureControl)GUIGameover.ControlBackPanel.AddChild(new GUITextureControl(GUIGameover.TextureCharacterDot, new Rect(dotSpacing * 4, -90f, 12f, 10f), eScaleType, new Vector2(0.5f, 1f))) };
		// Highlights the dot of the saved skin; PlayerData.SkinSelected has to be 0..8 here for
		// the array index to exist.
		GUIGameover.SelectionDots[PlayerData.SkinSelected].DrawTexture = GUIGameover.TextureCharacterDotSelect;
		// The padlock is centred over the carousel. Its child button calls OnUnlockCostume, and
		// DecideUnlockCostumeButton shows or hides it depending on the price and the player's
		// coins.
		GUIGameover.ControlPadlock = (GUITextureControl)GUIGameover.ControlBackPanel.AddChild(new GUITextureControl(GUIGameover.TexturePadlock, new Rect(0f, 0f, 53f, 77f), eScaleType, new Vector2(0.5f, 0.75f)));
		GUIGameover.ControlPad = (GUIButtonControl)GUIGameover.ControlPadlock.AddChild(new GUIButtonControl(ButtonStyles.UnlockCostume, string.Empty, new Rect(0f, -2f, 185f, 80f), new GUIButtonFunction(this.OnUnlockCostume), eScaleType, new Vector2(0.5f, 0f)));
	}

	/// <summary>
	/// Hides the banner ad when the banner object can be found by name; it does nothing else.
	/// </summary>
	private void OnFBSharedPressed()
	{
		if (GameObject.Find("RevMob") != null)
		{
			GameObject.Find("RevMob").GetComponent<RevMobAds>().HideBanner();
		}
	}
	
	private void OnTwitterSharedPressed()
	{
		if (GameObject.Find("RevMob") != null)
		{
			GameObject.Find("RevMob").GetComponent<RevMobAds>().HideBanner();
		}
	}
	
	/// <summary>
	/// Game-over wrappers: each one hides the banner when the object exists, then delegates to the
	/// shared handler of the same name.
	/// </summary>
	private void OnRunAgainPressed_GameOver()
	{
		if (GameObject.Find("RevMob") != null)
		{
			GameObject.Find("RevMob").GetComponent<RevMobAds>().HideBanner();
		}
		this.OnRunAgainPressed();
	}
	
	private void OnStorePressed_GameOver()
	{
		if (GameObject.Find("RevMob") != null)
		{
			GameObject.Find("RevMob").GetComponent<RevMobAds>().HideBanner();
		}
		this.OnStorePressed();
	}
	
	private void OnHomePressed_GameOver()
	{
		if (GameObject.Find("RevMob") != null)
		{
			GameObject.Find("RevMob").GetComponent<RevMobAds>().HideBanner();
		}
		this.OnHomePressed();
	}
	
	/// <summary>
	/// Asks the GamePlayer found among the parent's children to unlock the skin currently centred
	/// in the carousel. A false result goes to NotEnoughCoins. The buttons are re-evaluated and the
	/// coin label is refreshed from PlayerData.Coins either way, so the screen reflects the balance
	/// after the attempt. The object has to have a parent holding a GamePlayer.
	/// </summary>
	private void OnUnlockCostume()
	{
		if (!base.gameObject.transform.parent.GetComponentInChildren<GamePlayer>().unlockChar(this.m_CurrentSelectedSkin))
		{
			this.NotEnoughCoins();
		}
		this.DecideUnlockCostumeButton();
		GameData.CoinsToSpend = PlayerData.Coins;
		GUIGameover.LabelCoinsText.DrawText = Utility.NumberWithCommas(GameData.CoinsToSpend);
	}
	
	/// <summary>
	/// Lays out the in-run HUD once, from Start, with everything scaled by the height multiplier.
	/// Draw positions are fixed rects or control trees; UpdateHUD moves the sliding panels by
	/// passing offset rects to their OnUpdate.
	/// </summary>
	private void ConstructHUD()
	{
		float buttonWidth = 140f * DrawingSettings.HeightMultiplier;
		float buttonHeight = ButtonTargetHeight * DrawingSettings.HeightMultiplier;
		// The pause button sits in the bottom-right corner with a 10-unit margin. The three
		// power-up buttons stack directly above it, each one button height higher: super boost at
		// buttonY - h, boost at buttonY - 2h, super resurrection at buttonY - 3h.
		float buttonX = Screen.width - buttonWidth - 10f * DrawingSettings.HeightMultiplier;
		float buttonY = Screen.height - buttonHeight - 10f * DrawingSettings.HeightMultiplier;
		this.HUDPauseButtonRect = new Rect(buttonX, buttonY, buttonWidth, buttonHeight);
		this.HUDTextures.RectSuperResurrection = new Rect(buttonX, buttonY - buttonHeight * 3f, buttonWidth, buttonHeight);
		this.HUDTextures.RectBoost = new Rect(buttonX, buttonY - buttonHeight * 2f, buttonWidth, buttonHeight);
		this.HUDTextures.RectSuperBoost = new Rect(buttonX, buttonY - buttonHeight, buttonWidth, buttonHeight);
		float scoreX = 10f * DrawingSettings.HeightMultiplier;
		float scoreY = 12f * DrawingSettings.HeightMultiplier;
		float scoreWidth = this.HUDTextures.HUDScoreTexture.width * DrawingSettings.HeightMultiplier;
		float scoreHeight = this.HUDTextures.HUDScoreTexture.height * DrawingSettings.HeightMultiplier;
		this.HUDScoreTextRect = new Rect(scoreX, scoreY, scoreWidth, scoreHeight);
		float multiplierWidth = 56f * DrawingSettings.HeightMultiplier;
		float multiplierHeight = 430f * DrawingSettings.HeightMultiplier;
		// The multiplier bar is 430 units tall and vertically centred, moved 10 units down.
		// Example at multiplier 1 on a 960-high screen: y = 480 - 215 + 10 = 275.
		float multiplierY = Screen.height / 2 - multiplierHeight / 2f + 10f * DrawingSettings.HeightMultiplier;
		this.HUDMultiplierRect = new Rect(15f * DrawingSettings.HeightMultiplier, multiplierY, multiplierWidth, multiplierHeight);
		this.HUDMultiplierTextRect = new Rect(this.HUDMultiplierRect.x, this.HUDMultiplierRect.y, 50f * DrawingSettings.HeightMultiplier, 60f * DrawingSettings.HeightMultiplier);
		float glowWidth = 86f * DrawingSettings.HeightMultiplier;
		float glowHeight = 86f * DrawingSettings.HeightMultiplier;
		// The 86-unit glow square starts 15 units up and left of the bar, so it frames the bar's
		// top end.
		this.HUDMultiplierGlowRect = new Rect(this.HUDMultiplierRect.x - 15f * DrawingSettings.HeightMultiplier, this.HUDMultiplierRect.y - 15f * DrawingSettings.HeightMultiplier, glowWidth, glowHeight);
		float bashedWidth = 142f * DrawingSettings.HeightMultiplier;
		float bashedHeight = 30f * DrawingSettings.HeightMultiplier;
		this.HUDHerosBashedRect = new Rect(0f, 80f * DrawingSettings.HeightMultiplier, bashedWidth, bashedHeight);
		this.HUDHerosBashedTextRect = new Rect(this.HUDHerosBashedRect.x + this.HUDHerosBashedRect.width + 5f * DrawingSettings.HeightMultiplier, this.HUDHerosBashedRect.y - 25f, this.HUDHerosBashedRect.width, this.HUDHerosBashedRect.height + 50f);
		// The heroes-bashed panel and the distance panel share a background texture, 100 units
		// apart vertically. UpdateHUD slides them horizontally by passing an offset rect to
		// OnUpdate.
		this.m_GUIHerosBashedControl = new GUITextureControl(this.HUDTextures.stHerosBashedBack, new Rect(-15f, 55f, 266f, 132f), E_ScaleType.Height);
		this.m_GUIHerosBashedControl.Children.Add(new GUITextureControl(this.HUDTextures.stHerosBashed, new Rect(50f, 51f, 142f, 30f), E_ScaleType.Height));
		this.m_GUIHerosBashedTextControl = new GUILabelControl("0", new Rect(200f, 0f, 266f, 132f), this.StyleCoinsText, E_ScaleType.Height);
		this.m_GUIHerosBashedControl.Children.Add(this.m_GUIHerosBashedTextControl);
		this.m_GUIDistanceControl = new GUITextureControl(this.HUDTextures.stHerosBashedBack, new Rect(-15f, 155f, 266f, 132f), E_ScaleType.Height);
		this.m_GUIDistanceTextControl = new GUILabelControl("1000m", new Rect(0f, 0f, 266f, 132f), this.StyleDistanceText, E_ScaleType.Height);
		this.m_GUIDistanceControl.Children.Add(this.m_GUIDistanceTextControl);
		// Double-jump and resurrection counters anchored to the right edge (anchor 1, 0);
		// UpdateHUD moves them 13 units left per character of their count string.
		this.m_GUIDoubleJumpsRemaining = new GUITextureControl(this.HUDTextures.stDoubleJumpBack, new Rect(113f, 70f, 200f, 64f), E_ScaleType.Height);
		this.m_GUIDoubleJumpsRemaining.Anchor = new Vector2(1f, 0f);
		this.m_GUIDoubleJumpsText = new GUILabelControl("0", new Rect(68f, 0f, 200f, 64f), this.StyleCoinsText, E_ScaleType.Height);
		this.m_GUIDoubleJumpsRemaining.Children.Add(this.m_GUIDoubleJumpsText);
		this.m_GUIResurrectionsRemaining = new GUITextureControl(this.HUDTextures.stResurrectionBack, new Rect(113f, 135f, 200f, 64f), E_ScaleType.Height);
		this.m_GUIResurrectionsRemaining.Anchor = new Vector2(1f, 0f);
		this.m_GUIResurrectionsText = new GUILabelControl("0", new Rect(68f, 0f, 200f, 64f), this.StyleCoinsText, E_ScaleType.Height);
		this.m_GUIResurrectionsRemaining.Children.Add(this.m_GUIResurrectionsText);
		// The score and coin panels are scene textures placed by pixelInset. The negative y inset
		// puts them 69 units below their anchor point. They start hidden and OnUpdate shows them
		// only while the state is Playing.
		this.HUDTextures.ScorePanelBack.texture = this.HUDTextures.s_TexScorePanelBack.Texture;
		this.HUDTextures.CoinPanelBack.texture = this.HUDTextures.s_TexCoinPanelBack.Texture;
		this.HUDTextures.ScorePanelBack.pixelInset = new Rect(0f, -69f * DrawingSettings.HeightMultiplier, 320f * DrawingSettings.HeightMultiplier, 64f * DrawingSettings.HeightMultiplier);
		this.HUDTextures.CoinPanelBack.pixelInset = new Rect(-186f * DrawingSettings.HeightMultiplier, -69f * DrawingSettings.HeightMultiplier, 186f * DrawingSettings.HeightMultiplier, 64f * DrawingSettings.HeightMultiplier);
		this.HUDTextures.CoinPanelBack.gameObject.active = false;
		this.HUDTextures.ScorePanelBack.gameObject.active = false;
	}
	
	/// <summary>
	/// Scales the 615x299 logo by height, falling back to width scaling when that would be wider
	/// than the screen. Example: HeightMultiplier 1.5 gives 922.5, wider than a 640 screen, so the
	/// width multiplier is used. The logo is then centred 10 units from the top.
	/// </summary>
	private void ConstructLogoRect()
	{
		float width = 615f * DrawingSettings.HeightMultiplier;
		float height = 299f * DrawingSettings.HeightMultiplier;
		if (width > Screen.width)
		{
			width = 615f * DrawingSettings.WidthMultiplier;
			height = 299f * DrawingSettings.WidthMultiplier;
		}
		this.m_LogoRect = new Rect(Screen.width / 2 - width / 2f, 10f * DrawingSettings.HeightMultiplier, width, height);
	}
	
	/// <summary>
	/// Builds the main-menu button tree and the shared Back and buy-coins buttons, all
	/// width-scaled. Play is anchored bottom-centre, and the other menu buttons are its children,
	/// so drawing and updating Play covers them all. The m_MainMenuButton... size and position
	/// fields are computed here as well.
	/// </summary>
	private void ConstructMainMenuButtons()
	{
		E_ScaleType eScaleType = E_ScaleType.Width;
		this.m_MainMenuButtonGap = 5f * DrawingSettings.HeightMultiplier;
		this.m_MainMenuButtonWidth = ButtonTargetWidth * DrawingSettings.HeightMultiplier;
		this.m_MainMenuButtonHeight = ButtonTargetHeight * DrawingSettings.HeightMultiplier;
		this.m_MainMenuButtonXPos = Screen.width / 2 - this.m_MainMenuButtonWidth / 2f;
		this.m_MainMenuButtonStartHeight = 300f * DrawingSettings.HeightMultiplier;
		this.m_GUIMainMenuPlayButton = new GUIButtonControl(ButtonStyles.Play, string.Empty, new Rect(0f, 0f, 370f, 122f), new GUIButtonFunction(this.OnPlayPressed), eScaleType);
		this.m_GUIMainMenuPlayButton.Anchor = new Vector2(0.5f, 1f);
		// The field named m_GUIMainMenuSettingsButton holds the button wired to
		// OnAchievementsPressed (250 left of Play), and m_GUIMainMenuStatsButton holds the one
		// wired to OnSettingsPressed (250 right). AnimateMainMenuButtons toggles these two.
		this.m_GUIMainMenuSettingsButton = (GUIButtonControl)this.m_GUIMainMenuPlayButton.AddChild(new GUIButtonControl(ButtonStyles.Achievements, string.Empty, new Rect(-250f, 0f, 140f, 122f), new GUIButtonFunction(this.OnAchievementsPressed), eScaleType, new Vector2(0.5f, 0f)));
		this.m_GUIMainMenuStatsButton = (GUIButtonControl)this.m_GUIMainMenuPlayButton.AddChild(new GUIButtonControl(ButtonStyles.Settings, string.Empty, new Rect(250f, 0f, 140f, 122f), new GUIButtonFunction(this.OnSettingsPressed), eScaleType, new Vector2(0.5f, 0f)));
		this.m_GUIMainMenuStoreButton = (GUIButtonControl)this.m_GUIMainMenuPlayButton.AddChild(new GUIButtonControl(this.StyleStoreButton, string.Empty, new Rect(0f, -130f, 370f, 122f), new GUIButtonFunction(this.OnMenuStorePressed), eScaleType, new Vector2(0.5f, 0f)));
		float titleWidth = 344f * DrawingSettings.HeightMultiplier;
		float titleHeight = 72f * DrawingSettings.HeightMultiplier;
		// The statistics and pause titles are centred 30 units from the top, each sized from its
		// own texture dimensions.
		this.StatisticsTitleRect = new Rect(Screen.width / 2 - titleWidth / 2f, 30f * DrawingSettings.HeightMultiplier, titleWidth, titleHeight);
		float pauseTitleWidth = 235f * DrawingSettings.HeightMultiplier;
		float pauseTitleHeight = 72f * DrawingSettings.HeightMultiplier;
		this.PauseTitleRect = new Rect(Screen.width / 2 - pauseTitleWidth / 2f, 30f * DrawingSettings.HeightMultiplier, pauseTitleWidth, pauseTitleHeight);
		// The achievement toast is anchored bottom-right; OnGUI draws it over any screen while
		// m_AchievementShowing is set.
		this.AchievementControl = new GUITextureControl(this.AchievementIcon, new Rect(-10f, -150f, 78f, 75f), E_ScaleType.Height, new Vector2(1f, 1f));
		// One Back button serves the statistics, options, store, more-coins and pause screens,
		// anchored bottom-left 15 units from the corner; the buy-more-coins button sits 200 units
		// to its right.
		this.m_ControlBackButton = new GUIButtonControl(this.StyleBackButton, string.Empty, new Rect(15f, -15f, 140f, 122f), new GUIButtonFunction(this.OnBackPressed), E_ScaleType.Width, new Vector2(0f, 1f));
		this.m_BuyMoreCoins = new GUIButtonControl(this.StyleMoreCoinsButton, string.Empty, new Rect(200f, -15f, 400f, 122f), new GUIButtonFunction(this.OnMoreCoinsPressed), E_ScaleType.Width, new Vector2(0f, 1f));
	}
	
	private void OnFBPressed() {
		Debug.Log ("OnFBPressed");
	}
	
	public void facebookLogged() {
	}
	
	/// <summary>
	/// Builds the more-coins screen once; OpenMoreCoins calls it only while ButtonCoinPurchaseA is
	/// null. The five purchase buttons form a chain in which each is the only child of the previous
	/// one, placed 105 units below it. Drawing and updating the bronze button therefore covers the
	/// whole column.
	/// </summary>
	private void ConstructMoreCoinsTextures()
	{
		GUIMoreCoins.StyleCoinAmountText.font = FontManager.Manager.GetFont(string.Empty, 60);
		GUIMoreCoins.StyleCoinAmountShadowText.font = FontManager.Manager.GetFont(string.Empty, 60);
		GUIMoreCoins.StyleCoinPriceText.font = FontManager.Manager.GetFont(string.Empty, 35);
		if (this.MoreCoinsTitleTexture != null)
		{
			float titleWidth = 369f * DrawingSettings.HeightMultiplier;
			float titleHeight = 73f * DrawingSettings.HeightMultiplier;
			this.MoreCoinsTitleRect = new Rect(Screen.width / 2 - titleWidth / 2f, 11f * DrawingSettings.HeightMultiplier, titleWidth, titleHeight);
		}
		float buttonSpacing = 105f;
		this.GUIMoreCoins.ButtonCoinPurchaseA = new GUIButtonControl(ButtonStyles.MoreCoinsBronze, string.Empty, new Rect(0f, 150f, 338f, 111f), new GUIButtonFunction(this.OnCoinAPurchasePressed), E_ScaleType.Height, new Vector2(0.5f, 0f));
		GUIButtonControl silverButton = new GUIButtonControl(ButtonStyles.MoreCoinsSilver, string.Empty, new Rect(0f, buttonSpacing, 390f, 111f), new GUIButtonFunction(this.OnCoinBPurchasePressed), E_ScaleType.Height, new Vector2(0.5f, 0f));
		this.GUIMoreCoins.ButtonCoinPurchaseA.Children.Add(silverButton);
		GUIButtonControl goldButton = new GUIButtonControl(ButtonStyles.MoreCoinsGold, string.Empty, new Rect(0f, buttonSpacing, 442f, 111f), new GUIButtonFunction(this.OnCoinCPurchasePressed), E_ScaleType.Height, new Vector2(0.5f, 0f));
		silverButton.Children.Add(goldButton);
		// The order of this chain matters: OpenMoreCoins reaches the large gold button through
		// Children[0] three times and removes its first child, the diamond button, once the
		// resource pack is owned.
		GUIButtonControl goldLargeButton = new GUIButtonControl(ButtonStyles.MoreCoinsGoldLarge, string.Empty, new Rect(0f, buttonSpacing, 493f, 111f), new GUIButtonFunction(this.OnCoinEPurchasePressed), E_ScaleType.Height, new Vector2(0.5f, 0f));
		goldButton.Children.Add(goldLargeButton);
		GUIButtonControl diamondButton = new GUIButtonControl(ButtonStyles.MoreCoinsDiamond, string.Empty, new Rect(0f, buttonSpacing, 494f, 240f), new GUIButtonFunction(this.OnCoinDPurchasePressed), E_ScaleType.Height, new Vector2(0.5f, 0f));
		goldLargeButton.Children.Add(diamondButton);
		// Social and restore buttons are anchored bottom-right at 10, 180 and 350 units from the
		// edge. Each is hidden once its persisted flag shows it was used: liked, liked, or ads
		// removed.
		this.GUIMoreCoins.ButtonFacebookLike = new GUIButtonControl(ButtonStyles.Facebook250Icon, string.Empty, new Rect(-10f, -15f, 170f, 122f), new GUIButtonFunction(this.OnFacebookLikePressed), E_ScaleType.Width, new Vector2(1f, 1f));
		this.GUIMoreCoins.ButtonTwitterLike = new GUIButtonControl(ButtonStyles.Twitter250Icon, string.Empty, new Rect(-180f, -15f, 170f, 122f), new GUIButtonFunction(this.OnTwitterLikePressed), E_ScaleType.Width, new Vector2(1f, 1f));
		this.GUIMoreCoins.ButtonRestore = new GUIButtonControl(ButtonStyles.Restore, string.Empty, new Rect(-350f, -15f, 140f, 122f), new GUIButtonFunction(this.OnRestorePressed), E_ScaleType.Width, new Vector2(1f, 1f));
		if (PlayerData.FacebookLiked != 0)
		{
			this.GUIMoreCoins.ButtonFacebookLike.Active = false;
		}
		if (PlayerData.TwitterLiked != 0)
		{
			this.GUIMoreCoins.ButtonTwitterLike.Active = false;
		}
		if (PlayerPrefs.GetInt("removeads", 0) == 1)
		{
			this.GUIMoreCoins.ButtonRestore.Active = false;
		}
	}
	
	/// <summary>
	/// Builds the options screen once, keyed on m_SensitivitySlider being null in OpenOptions. The
	/// sliders are centred horizontally at rows 300, 500 and 700. Each chained assignment copies
	/// the persisted PlayerData value into GameData and into the slider's position.
	/// </summary>
	private void ConstructOptions()
	{
		this.ConstructOptionsTextures();
		float sliderWidth = 387f * DrawingSettings.WidthMultiplier;
		this.m_SensitivitySlider = new GUISlider(this.m_SliderTexture, this.m_SliderThumbTexture, new Rect(Screen.width / 2 - sliderWidth / 2f, 300f, 387f, 35f));
		this.m_SoundSlider = new GUISlider(this.m_SliderTexture, this.m_SliderThumbTexture, new Rect(Screen.width / 2 - sliderWidth / 2f, 500f, 387f, 35f));
		this.m_MusicSlider = new GUISlider(this.m_SliderTexture, this.m_SliderThumbTexture, new Rect(Screen.width / 2 - sliderWidth / 2f, 700f, 387f, 35f));
		this.UpdateButtonText();
		this.m_SensitivitySlider.sliderPos = GameData.OptionSensitivity = PlayerData.Sensitivity;
		this.m_MusicSlider.sliderPos = GameData.OptionMusicVolume = PlayerData.Music;
		this.m_SoundSlider.sliderPos = GameData.OptionSoundVolume = PlayerData.Sound;
	}
	
	/// <summary>
	/// Each title rect is built only when its texture field exists. The minus and plus markers sit
	/// 250 units either side of centre on the three slider rows; the 15-tall minus is placed 15
	/// units lower than the 41-tall plus so both line up with the same row.
	/// </summary>
	private void ConstructOptionsTextures()
	{
		if (this.OptionsHeaderTexture != null)
		{
			float width = 258f * DrawingSettings.HeightMultiplier;
			float height = 72f * DrawingSettings.HeightMultiplier;
			this.OptionsTitleRect = new Rect(Screen.width / 2 - width / 2f, 30f * DrawingSettings.HeightMultiplier, width, height);
		}
		if (this.OptionsSensitivityTexture != null)
		{
			float width = 248f * DrawingSettings.HeightMultiplier;
			float height = 72f * DrawingSettings.HeightMultiplier;
			this.OptionsSensitivityRect = new Rect(Screen.width / 2 - width / 2f, 230f * DrawingSettings.HeightMultiplier, width, height);
		}
		if (this.OptionsSoundTexture != null)
		{
			float width = 144f * DrawingSettings.HeightMultiplier;
			float height = 58f * DrawingSettings.HeightMultiplier;
			this.OptionsSoundRect = new Rect(Screen.width / 2 - width / 2f, 430f * DrawingSettings.HeightMultiplier, width, height);
		}
		if (this.OptionsMusicTexture != null)
		{
			float width = 137f * DrawingSettings.HeightMultiplier;
			float height = 56f * DrawingSettings.HeightMultiplier;
			this.OptionsMusicRect = new Rect(Screen.width / 2 - width / 2f, 630f * DrawingSettings.HeightMultiplier, width, height);
		}
		this.MinusA = new GUITextureControl(this.OptionsMinus.Texture, new Rect(-250f, 315f, 26f, 15f), E_ScaleType.Height, new Vector2(0.5f, 0f));
		this.MinusB = new GUITextureControl(this.OptionsMinus.Texture, new Rect(-250f, 515f, 26f, 15f), E_ScaleType.Height, new Vector2(0.5f, 0f));
		this.MinusC = new GUITextureControl(this.OptionsMinus.Texture, new Rect(-250f, 715f, 26f, 15f), E_ScaleType.Height, new Vector2(0.5f, 0f));
		this.PlusA = new GUITextureControl(this.OptionsPlus.Texture, new Rect(250f, 300f, 40f, 41f), E_ScaleType.Height, new Vector2(0.5f, 0f));
		this.PlusB = new GUITextureControl(this.OptionsPlus.Texture, new Rect(250f, 500f, 40f, 41f), E_ScaleType.Height, new Vector2(0.5f, 0f));
		this.PlusC = new GUITextureControl(this.OptionsPlus.Texture, new Rect(250f, 700f, 40f, 41f), E_ScaleType.Height, new Vector2(0.5f, 0f));
	}
	
	/// <summary>
	/// Builds the pause panel from the game-over textures and styles. The label text is placeholder
	/// until a pause fills in score, distance, coins and multiplier. Resume and Main Menu are
	/// children of the panel, so drawing and updating the panel covers them.
	/// </summary>
	private void ConstructPauseScreen()
	{
		E_ScaleType eScaleType = E_ScaleType.Height;
		GUIPause.ControlBackPanel = new GUITextureControl(GUIGameover.TexturePanel, new Rect(0f, 90f, 596f, 616f), eScaleType);
		GUIPause.ControlBackPanel.Anchor = new Vector2(0.5f, 0f);
		GUIPause.ControlScoreTitle = new GUITextureControl(GUIGameover.TextureScore, new Rect(214f, 65f, 169f, 71f), eScaleType);
		GUIPause.ControlBackPanel.Children.Add(GUIPause.ControlScoreTitle);
		GUIGameover.StyleScoreText.font = FontManager.Manager.GetFont(string.Empty, 70);
		GUIPause.LabelScoreText = new GUILabelControl("0", new Rect(0f, 80f, 300f, 200f), GUIGameover.StyleScoreText, eScaleType);
		GUIPause.LabelScoreText.Anchor = new Vector2(0.5f, 0f);
		GUIPause.ControlScoreTitle.Children.Add(GUIPause.LabelScoreText);
		GUIPause.ControlBackPanel.Children.Add(new GUITextureControl(GUIGameover.TextureDistance, new Rect(150f, 10f, 143f, 38f), eScaleType, new Vector2(0f, 0.5f)));
		GUIPause.ControlBackPanel.Children.Add(new GUITextureControl(GUIGameover.TextureCoins, new Rect(150f, 63f, 142f, 48f), eScaleType, new Vector2(0f, 0.5f)));
		GUIPause.ControlBackPanel.Children.Add(new GUITextureControl(GUIGameover.TextureMultiplier, new Rect(150f, 120f, 163f, 48f), eScaleType, new Vector2(0f, 0.5f)));
		GUIGameover.StyleStatsText.font = FontManager.Manager.GetFont(string.Empty, 41);
		GUIPause.LabelDistanceText = new GUILabelControl("9,999m", new Rect(-150f, 10f, 200f, 200f), GUIGameover.StyleStatsText, eScaleType);
		GUIPause.LabelDistanceText.Anchor = new Vector2(1f, 0.5f);
		GUIPause.ControlBackPanel.Children.Add(GUIPause.LabelDistanceText);
		GUIPause.LabelCoinsText = new GUILabelControl("5127", new Rect(-150f, 65f, 200f, 200f), GUIGameover.StyleStatsText, eScaleType);
		GUIPause.LabelCoinsText.Anchor = new Vector2(1f, 0.5f);
		GUIPause.ControlBackPanel.Children.Add(GUIPause.LabelCoinsText);
		GUIPause.LabelMultiplierText = new GUILabelControl("11x", new Rect(-150f, 120f, 200f, 200f), GUIGameover.StyleStatsText, eScaleType);
		GUIPause.LabelMultiplierText.Anchor = new Vector2(1f, 0.5f);
		GUIPause.ControlBackPanel.Children.Add(GUIPause.LabelMultiplierText);
		GUIPause.ControlBackPanel.Children.Add(new GUIButtonControl(this.StylePauseResumeButton, string.Empty, new Rect(0f, 610f, 370f, 122f), new GUIButtonFunction(this.OnResumePressed), eScaleType, new Vector2(0.5f, 0f)));
		GUIPause.ControlBackPanel.Children.Add(new GUIButtonControl(this.StyleMainMenuButton, string.Empty, new Rect(0f, 730f, 370f, 122f), new GUIButtonFunction(this.OnQuitToMenu), eScaleType, new Vector2(0.5f, 0f)));
	}
	
	/// <summary>
	/// Builds the store list once; OpenStore calls it only while StoreTextures.Constructed is
	/// false, and it sets that flag as its last step. Rows are 572x142 height-scaled, clamped to
	/// the screen width minus 20. Example: a 1.5 multiplier gives 858, which on a 640 screen
	/// becomes 620.
	/// </summary>
	private void ConstructStore()
	{
		this.m_TouchScroll.rowSize = new Vector2(572f * DrawingSettings.HeightMultiplier, 142f * DrawingSettings.HeightMultiplier);
		if (this.m_TouchScroll.rowSize.x > Screen.width - 20)
		{
			this.m_TouchScroll.rowSize = new Vector2(Screen.width - 20, this.m_TouchScroll.rowSize.y);
		}
		this.m_TouchScroll.windowMargin = new Vector2(0f, 165f * DrawingSettings.HeightMultiplier);
		this.m_TouchScroll.rowSpacing = -5f * DrawingSettings.HeightMultiplier;
		this.m_ArrowWidth = this.UpArrow.width * DrawingSettings.HeightMultiplier;
		this.m_ArrowHeight = this.UpArrow.height * DrawingSettings.HeightMultiplier;
		this.m_ArrowXPos = Screen.width - this.m_ArrowWidth;
		this.m_UpArrowYPos = Screen.height / 2 - 80f * DrawingSettings.HeightMultiplier;
		this.m_DownArrowYPos = Screen.height / 2 + 80f * DrawingSettings.HeightMultiplier;
		// GUITouchScrollButton keeps these textures in static fields, so every store row shares
		// them.
		GUITouchScrollButton.LevelBars = this.StoreTextures.UpgradeLevelTextures;
		GUITouchScrollButton.UpgradeTextButton = this.StoreTextures.UpgradeTextButtonTexture;
		GUITouchScrollButton.UpgradeMoneyIcon = this.StoreTextures.UpgradeMoneyIconTexture;
		GUITouchScrollButton.FullyUpgradedTexture = this.StoreTextures.FullyUpgradedTexture;
		GUITouchScrollButton.BuyTextButton = this.StoreTextures.BuyTextButtonTexture;
		GUITouchScrollButton.QuantityTexture = this.StoreTextures.QuantityTexture;
		GUITouchScrollButton.StoreEquipTexture = this.StoreTextures.StoreEquipTexture;
		GUITouchScrollButton.StoreEquippedTexture = this.StoreTextures.StoreEquippedTexture;
		GUITouchScrollButton.StoreGoToPack = this.StoreTextures.StoreGoToPackTexture;
		// Upgrade rows (time slow, sprint, invincibility, coin multiplier, magnet, triple value)
		// show LevelDescriptions[level] for levels 0..5 and take their price from Prices[level],
		// so each price array needs an entry at index 5 as well. The order of the Add calls is the
		// order of the rows on screen.
		this.StoreButtonTimeSlow = new GUITouchScrollButton(new GUITouchScrollButton.ButtonFunction(this.OnBuyTimeSlow), "Unlock the Time Slow powerup.\nSlows time when picked up.");
		// The cast truncates the duration: a length of 7.9 seconds is shown as 7.
		this.StoreButtonTimeSlow.LevelDescriptions = new string[] { "Unlock the Time Slow powerup.\nSlows time when picked up.", string.Concat("Slows time when picked up.\nSlows time for ", ((int)PlayerData.TimeSlowLengths[1]), " seconds."), string.Concat("Slows time when picked up.\nSlows time for ", ((int)PlayerData.TimeSlowLengths[2]), " seconds."), string.Concat("Slows time when picked up.\nSlows time for ", ((int)PlayerData.TimeSlowLengths[3]), " seconds."), string.Concat("Slows time when picked up.\nSlows time for ", ((int)PlayerData.TimeSlowLengths[4]), " seconds."), string.Concat("Slows time when picked up.\nSlows time for ", ((int)PlayerData.TimeSlowLengths[5]), " seconds.") };
		this.StoreButtonTimeSlow.SetIcon(this.StoreIconTextures.SlowTimeIcon);
		this.StoreButtonTimeSlow.Level = PlayerData.TimeSlow;
		this.StoreButtonTimeSlow.MonetaryAmount = PlayerData.TimeSlowPrices[this.StoreButtonTimeSlow.Level];
		this.m_TouchScroll.m_Buttons.Add(this.StoreButtonTimeSlow);
		this.StoreButtonSprint = new GUITouchScrollButton(new GUITouchScrollButton.ButtonFunction(this.OnBuySprint), "Unlock the Sprint pickup.\nBe invincible and move quickly.");
		this.StoreButtonSprint.LevelDescriptions = new string[] { "Unlock the Sprint pickup.\nBe invincible and move quickly.", string.Concat("Sprint on pickup.\nLasts for ", Utility.NumberWithCommas(PlayerData.SprintDistances[1]), " meters."), string.Concat("Sprint on pickup.\nLasts for ", Utility.NumberWithCommas(PlayerData.SprintDistances[2]), " meters."), string.Concat("Sprint on pickup.\nLasts for ", Utility.NumberWithCommas(PlayerData.SprintDistances[3]), " meters."), string.Concat("Sprint on pickup.\nLasts for ", Utility.NumberWithCommas(PlayerData.SprintDistances[4]), " meters."), string.Concat("Sprint on pickup.\nLasts for ", Utility.NumberWithCommas(PlayerData.SprintDistances[5]), " meters.") };
		this.StoreButtonSprint.SetIcon(this.StoreIconTextures.SprintIcon);
		this.StoreButtonSprint.Level = PlayerData.Sprint;
		this.StoreButtonSprint.MonetaryAmount = PlayerData.SprintPrices[this.StoreButtonSprint.Level];
		this.StoreButtonSprint.IconOffset = new Vector2(-15f, 0f);
		this.m_TouchScroll.m_Buttons.Add(this.StoreButtonSprint);
		this.StoreButtonInvincibility = new GUITouchScrollButton(new GUITouchScrollButton.ButtonFunction(this.OnBuyInvincibility), "Invincibility");
		this.StoreButtonInvincibility.LevelDescriptions = new string[] { "Unlock the Invincibility pickup.\nBypass any obstacle while in use.", string.Concat("Become invincible on pickup.\nLasts for ", Utility.NumberWithCommas(PlayerData.InvincibilityDistances[1]), " meters."), string.Concat("Become invincible on pickup.\nLasts for ", Utility.NumberWithCommas(PlayerData.InvincibilityDistances[2]), " meters."), string.Concat("Become invincible on pickup.\nLasts for ", Utility.NumberWithCommas(PlayerData.InvincibilityDistances[3]), " meters."), string.Concat("Become invincible on pickup.\nLasts for ", Utility.NumberWithCommas(PlayerData.InvincibilityDistances[4]), " meters."), string.Concat("Become invincible on pickup.\nLasts for ", Utility.NumberWithCommas(PlayerData.InvincibilityDistances[5]), " meters.") };
		this.StoreButtonInvincibility.SetIcon(this.StoreIconTextures.InvincibleIcon);
		this.StoreButtonInvincibility.Level = PlayerData.Invincibility;
		this.StoreButtonInvincibility.MonetaryAmount = PlayerData.InvincibilityPrices[this.StoreButtonInvincibility.Level];
		this.StoreButtonInvincibility.IconOffset = new Vector2(0f, 7f);
		this.m_TouchScroll.m_Buttons.Add(this.StoreButtonInvincibility);
		this.StoreButtonCoinMultiplier = new GUITouchScrollButton(new GUITouchScrollButton.ButtonFunction(this.OnBuyCoinMultiplier), "Coin Multiplier");
		// Multiplier amounts are shown as percentages: an amount of 1.5 gives RoundToInt(150) =
		// 150%.
		this.StoreButtonCoinMultiplier.LevelDescriptions = new string[] { "Unlock the Coin Multiplier pickup.\nMultiplies current coins when used.", string.Concat("Multiply coins on pickup.\nMultiplies by ", Mathf.RoundToInt(PlayerData.CoinMultiplierAmounts[1] * 100f), "%."), string.Concat("Multiply coins on pickup.\nMultiplies by ", Mathf.RoundToInt(PlayerData.CoinMultiplierAmounts[2] * 100f), "%."), string.Concat("Multiply coins on pickup.\nMultiplies by ", Mathf.RoundToInt(PlayerData.CoinMultiplierAmounts[3] * 100f), "%."), string.Concat("Multiply coins on pickup.\nMultiplies by ", Mathf.RoundToInt(PlayerData.CoinMultiplierAmounts[4] * 100f), "%."), string.Concat("Multiply coins on pickup.\nMultiplies by ", Mathf.RoundToInt(PlayerData.CoinMultiplierAmounts[5] * 100f), "%.") };
		this.StoreButtonCoinMultiplier.SetIcon(this.StoreIconTextures.CoinMultiplierIcon);
		this.StoreButtonCoinMultiplier.Level = PlayerData.CoinMultiplier;
		this.StoreButtonCoinMultiplier.MonetaryAmount = PlayerData.CoinMultiplierPrices[this.StoreButtonCoinMultiplier.Level];
		this.StoreButtonCoinMultiplier.IconOffset = new Vector2(-5f, 7f);
		this.m_TouchScroll.m_Buttons.Add(this.StoreButtonCoinMultiplier);
		this.StoreButtonMagnet = new GUITouchScrollButton(new GUITouchScrollButton.ButtonFunction(this.OnBuyMagnet), "Magnet");
		string[] magnetDescriptions = new string[] { "Unlock the Magnet powerup.\nDraws coins towards you.", null, null, null, null, null };
		magnetDescriptions[1] = string.Concat("Draws coins to you when picked up.\nActive for ", ((int)PlayerData.MagnetLengths[1]), " seconds.");
		magnetDescriptions[2] = string.Concat("Draws coins to you when picked up.\nActive for ", ((int)PlayerData.MagnetLengths[2]), " seconds.");
		magnetDescriptions[3] = string.Concat("Draws coins to you when picked up.\nActive for ", ((int)PlayerData.MagnetLengths[3]), " seconds.");
		magnetDescriptions[4] = string.Concat("Draws coins to you when picked up.\nActive for ", ((int)PlayerData.MagnetLengths[4]), " seconds.");
		magnetDescriptions[5] = string.Concat("Draws coins to you when picked up.\nActive for ", ((int)PlayerData.MagnetLengths[5]), " seconds.");
		this.StoreButtonMagnet.LevelDescriptions = magnetDescriptions;
		this.StoreButtonMagnet.SetIcon(this.StoreIconTextures.MagnetIcon);
		this.StoreButtonMagnet.Level = PlayerData.Magnet;
		this.StoreButtonMagnet.MonetaryAmount = PlayerData.MagnetPrices[this.StoreButtonMagnet.Level];
		this.StoreButtonMagnet.IconOffset = new Vector2(0f, 7f);
		this.m_TouchScroll.m_Buttons.Add(this.StoreButtonMagnet);
		this.StoreButtonTripleValue = new GUITouchScrollButton(new GUITouchScrollButton.ButtonFunction(this.OnBuyTripleValue), "Triple Value");
		this.StoreButtonTripleValue.LevelDescriptions = new string[] { "Adds double value coins\nafter 2,000m.", "Adds double value coins\nafter 1,500m", "Adds triple value coins\nafter 2,000m", "Adds triple value coins\nafter 1,500m", "Adds triple value coins\nafter 1,000m", "Adds triple value coins\nafter 1,000m" };
		this.StoreButtonTripleValue.SetIcon(this.StoreIconTextures.TripleValueIcon);
		this.StoreButtonTripleValue.Level = PlayerData.TripleValue;
		this.StoreButtonTripleValue.MonetaryAmount = PlayerData.TripleValuePrices[this.StoreButtonTripleValue.Level];
		this.m_TouchScroll.m_Buttons.Add(this.StoreButtonTripleValue);
		// Quantity rows show how many the player holds (Level holds the count) and use one fixed
		// price, unlike the level-indexed price arrays above.
		this.StoreButtonDoubleJump = new GUITouchScrollButton(new GUITouchScrollButton.ButtonFunction(this.OnBuyDoubleJump), "Double Jump - Jump in\nmidair for an extra boost.");
		this.StoreButtonDoubleJump.SetIcon(this.StoreIconTextures.DoubleJumpIcon);
		this.StoreButtonDoubleJump.Level = PlayerData.DoubleJump;
		this.StoreButtonDoubleJump.MonetaryAmount = PlayerData.DoubleJumpPrice;
		this.StoreButtonDoubleJump.type = GUITouchScrollButton.TouchScrollButtonType.Quantity;
		this.m_TouchScroll.m_Buttons.Add(this.StoreButtonDoubleJump);
		this.StoreButtonResurrection = new GUITouchScrollButton(new GUITouchScrollButton.ButtonFunction(this.OnBuyResurrection), "Resurrection - Lasts for 30 seconds.\nPress space to activate.");
		this.StoreButtonResurrection.SetIcon(this.StoreIconTextures.ResurrectionIcon);
		this.StoreButtonResurrection.Level = PlayerData.Resurrection;
		this.StoreButtonResurrection.MonetaryAmount = PlayerData.ResurrectionPrice;
		this.StoreButtonResurrection.type = GUITouchScrollButton.TouchScrollButtonType.Quantity;
		this.m_TouchScroll.m_Buttons.Add(this.StoreButtonResurrection);
		this.StoreButtonSuperResurrection = new GUITouchScrollButton(new GUITouchScrollButton.ButtonFunction(this.OnBuySuperResurrection), "Super Resurrection - Lasts until\nyou die. Activate at the start.");
		this.StoreButtonSuperResurrection.SetIcon(this.StoreIconTextures.OrangeResurrectionIcon);
		this.StoreButtonSuperResurrection.Level = PlayerData.SuperResurrection;
		this.StoreButtonSuperResurrection.MonetaryAmount = PlayerData.SuperResurrectionPrice;
		this.StoreButtonSuperResurrection.type = GUITouchScrollButton.TouchScrollButtonType.Quantity;
		this.m_TouchScroll.m_Buttons.Add(this.StoreButtonSuperResurrection);
		this.StoreButtonBoost = new GUITouchScrollButton(new GUITouchScrollButton.ButtonFunction(this.OnBuyBoost), "Boost ahead 1,000m.\nActivate at the start.");
		this.StoreButtonBoost.SetIcon(this.StoreIconTextures.BoostIcon);
		this.StoreButtonBoost.Level = PlayerData.Boost;
		this.StoreButtonBoost.MonetaryAmount = PlayerData.BoostPrice;
		this.StoreButtonBoost.type = GUITouchScrollButton.TouchScrollButtonType.Quantity;
		this.m_TouchScroll.m_Buttons.Add(this.StoreButtonBoost);
		this.StoreButtonSuperBoost = new GUITouchScrollButton(new GUITouchScrollButton.ButtonFunction(this.OnBuySuperBoost), "Super Boost ahead 2,500m.\nActivate at the start.");
		this.StoreButtonSuperBoost.SetIcon(this.StoreIconTextures.DoubleBoostIcon);
		this.StoreButtonSuperBoost.Level = PlayerData.SuperBoost;
		this.StoreButtonSuperBoost.MonetaryAmount = PlayerData.SuperBoostPrice;
		this.StoreButtonSuperBoost.type = GUITouchScrollButton.TouchScrollButtonType.Quantity;
		this.m_TouchScroll.m_Buttons.Add(this.StoreButtonSuperBoost);
		// PermanentAbility rows are one-time purchases with Level 0 or 1; the OnBuyPerma...
		// handlers act only while Level is 0.
		this.StoreButtonPermaDoubleJump = new GUITouchScrollButton(new GUITouchScrollButton.ButtonFunction(this.OnBuyPermaDoubleJump), "Permanent Double Jump.\nGives you infinite\nDouble Jumps!");
		this.StoreButtonPermaDoubleJump.SetIcon(this.StoreIconTextures.PermaDoubleJump);
		this.StoreButtonPermaDoubleJump.Level = PlayerData.PermaDoubleJump;
		this.StoreButtonPermaDoubleJump.MonetaryAmount = PlayerData.PermaDoubleJumpPrice;
		this.StoreButtonPermaDoubleJump.type = GUITouchScrollButton.TouchScrollButtonType.PermanentAbility;
		this.m_TouchScroll.m_Buttons.Add(this.StoreButtonPermaDoubleJump);
		this.StoreButtonPermaBoost = new GUITouchScrollButton(new GUITouchScrollButton.ButtonFunction(this.OnBuyPermaBoost), "Permanent Boost.\nGives you infinite Boosts!");
		this.StoreButtonPermaBoost.SetIcon(this.StoreIconTextures.PermaBoost);
		this.StoreButtonPermaBoost.Level = PlayerData.PermaBoost;
		this.StoreButtonPermaBoost.MonetaryAmount = PlayerData.PermaBoostPrice;
		this.StoreButtonPermaBoost.type = GUITouchScrollButton.TouchScrollButtonType.PermanentAbility;
		this.m_TouchScroll.m_Buttons.Add(this.StoreButtonPermaBoost);
		this.StoreButtonPermaSuperBoost = new GUITouchScrollButton(new GUITouchScrollButton.ButtonFunction(this.OnBuyPermaSuperBoost), "Permanent Super Boost.\nGives you infinite\nSuper Boosts!");
		this.StoreButtonPermaSuperBoost.SetIcon(this.StoreIconTextures.PermaSuperBoost);
		this.StoreButtonPermaSuperBoost.Level = PlayerData.PermaSuperBoost;
		this.StoreButtonPermaSuperBoost.MonetaryAmount = PlayerData.PermaSuperBoostPrice;
		this.StoreButtonPermaSuperBoost.type = GUITouchScrollButton.TouchScrollButtonType.PermanentAbility;
		this.m_TouchScroll.m_Buttons.Add(this.StoreButtonPermaSuperBoost);
		// The list stays hidden until OpenStore shows it, since it is a scene object and not drawn
		// by OnGUI.
		this.m_TouchScroll.gameObject.active = false;
		float titleWidth = 192f * DrawingSettings.HeightMultiplier;
		float titleHeight = 73f * DrawingSettings.HeightMultiplier;
		this.StoreTitleRect = new Rect(Screen.width / 2 - titleWidth / 2f, 10f * DrawingSettings.HeightMultiplier, titleWidth, titleHeight);
		this.StoreTextures.Constructed = true;
	}
	
	/// <summary>
	/// Builds the tutorial cards once, all hidden. The other cards are added as children of the
	/// hero-bash control, and the draw and update calls in this file go to the hero-bash control
	/// and the four arrows only. UpdateHUD decides when each card turns on and how far it has
	/// faded.
	/// </summary>
	public void ConstructTutorial()
	{
		this.GUITutorial.ControlHeroBashTexture = new GUITextureControl(this.GUITutorial.HeroBashTex, new Rect(0f, 0f, 445f, 252f), E_ScaleType.Height, new Vector2(0.5f, 0.5f));
		this.GUITutorial.ControlHeroBashTexture.Active = false;
		this.GUITutorial.ControlJumpTexture = new GUITextureControl(this.GUITutorial.JumpTex, new Rect(0f, 0f, 494f, 300f), E_ScaleType.Height, new Vector2(0.5f, 0.5f));
		this.GUITutorial.ControlJumpTexture.Active = false;
		this.GUITutorial.ControlHeroBashTexture.Children.Add(this.GUITutorial.ControlJumpTexture);
		this.GUITutorial.ControlSlideTexture = new GUITextureControl(this.GUITutorial.SlideTex, new Rect(0f, 0f, 494f, 300f), E_ScaleType.Height, new Vector2(0.5f, 0.5f));
		this.GUITutorial.ControlSlideTexture.Active = false;
		this.GUITutorial.ControlHeroBashTexture.Children.Add(this.GUITutorial.ControlSlideTexture);
		this.GUITutorial.ControlCornerTexture = new GUITextureControl(this.GUITutorial.CornerTex, new Rect(0f, 0f, 400f, 161f), E_ScaleType.Height, new Vector2(0.5f, 0.5f));
		this.GUITutorial.ControlCornerTexture.Active = false;
		this.GUITutorial.ControlHeroBashTexture.Children.Add(this.GUITutorial.ControlCornerTexture);
		this.GUITutorial.ControlTiltTexture = new GUITextureControl(this.GUITutorial.TiltTex, new Rect(0f, 0f, 489f, 252f), E_ScaleType.Height, new Vector2(0.5f, 0.5f));
		this.GUITutorial.ControlTiltTexture.Active = false;
		this.GUITutorial.ControlHeroBashTexture.Children.Add(this.GUITutorial.ControlTiltTexture);
		this.GUITutorial.ControlMultiplierTexture = new GUITextureControl(this.GUITutorial.MultiplierTex, new Rect(0f, 0f, 485f, 311f), E_ScaleType.Height, new Vector2(0.5f, 0.5f));
		this.GUITutorial.ControlMultiplierTexture.Active = false;
		this.GUITutorial.ControlHeroBashTexture.Children.Add(this.GUITutorial.ControlMultiplierTexture);
		this.GUITutorial.ControlUpArrow = new GUITextureControl(this.GUITutorial.TexUpArrow, new Rect(0f, 0f, 106f, 208f), E_ScaleType.Height, new Vector2(0.5f, 0.5f));
		this.GUITutorial.ControlUpArrow.Active = false;
		this.GUITutorial.ControlDownArrow = new GUITextureControl(this.GUITutorial.TexDownArrow, new Rect(0f, 0f, 106f, 208f), E_ScaleType.Height, new Vector2(0.5f, 0.5f));
		this.GUITutorial.ControlDownArrow.Active = false;
		this.GUITutorial.ControlLeftArrow = new GUITextureControl(this.GUITutorial.TexLeftArrow, new Rect(0f, 0f, 208f, 106f), E_ScaleType.Height, new Vector2(0.5f, 0.5f));
		this.GUITutorial.ControlLeftArrow.Active = false;
		this.GUITutorial.ControlRightArrow = new GUITextureControl(this.GUITutorial.TexRightArrow, new Rect(0f, 0f, 208f, 106f), E_ScaleType.Height, new Vector2(0.5f, 0.5f));
		this.GUITutorial.ControlRightArrow.Active = false;
	}
	
	/// <summary>
	/// Shows the unlock controls for the skin at the current carousel index. An unlocked skin
	/// clears the label, hides the padlock, pad and unlock buttons and shows Run Again. A locked
	/// skin shows its price, hides Run Again, and shows the pad button only when PlayerData.Coins
	/// covers the price. Prices rise from 15,000 for index 1 to 90,000 for index 9. Example: index
	/// 3 locked with 27,000 coins shows the pad. Index 0 counts as always unlocked, and values
	/// outside 0..9 change nothing.
	/// </summary>
	private void DecideUnlockCostumeButton()
	{
		string str = string.Empty;
		switch (this.m_CurrentSelectedSkin)
		{
			case 0:
			{
				this.m_CharacterUnlockLabel.DrawText = string.Empty;
				GUIGameover.ControlPadlock.Active = false;
				GUIGameover.ControlUnlockCostumeButton.Active = false;
				GUIGameover.ControlPad.Active = false;
				if (!GUIGameover.ControlRunAgainButton.Active)
				{
					GUIGameover.ControlRunAgainButton.Active = true;
				}
				break;
			}
			// Cases 1 to 9 follow the same pattern and differ only in which unlock flag they read
			// and the price. The padlock itself is set by MoveCurrentSkinSelection, not here.
			case 1:
			{
				if (PlayerData.SkinBUnlocked != 1)
				{
					this.m_CharacterUnlockLabel.DrawText = "15k coins to unlock";
					if (GUIGameover.ControlRunAgainButton.Active)
					{
						GUIGameover.ControlRunAgainButton.Active = false;
					}
					if (PlayerData.Coins < 15000)
					{
						GUIGameover.ControlPad.Active = false;
						break;
					}
					else
					{
						if (!GUIGameover.ControlPad.Active)
						{
							GUIGameover.ControlPad.Active = true;
							break;
						}
						else
						{
							break;
						}
					}
				}
				else
				{
					GUIGameover.ControlPad.Active = false;
					if (!GUIGameover.ControlRunAgainButton.Active)
					{
						GUIGameover.ControlRunAgainButton.Active = true;
					}
					this.m_CharacterUnlockLabel.DrawText = str;
					GUIGameover.ControlPadlock.Active = false;
					GUIGameover.ControlUnlockCostumeButton.Active = false;
					break;
				}
			}
			case 2:
			{
				if (PlayerData.SkinCUnlocked != 1)
				{
					this.m_CharacterUnlockLabel.DrawText = "20k coins to unlock";
					if (GUIGameover.ControlRunAgainButton.Active)
					{
						GUIGameover.ControlRunAgainButton.Active = false;
					}
					if (PlayerData.Coins < 20000)
					{
						GUIGameover.ControlPad.Active = false;
						break;
					}
					else
					{
						if (!GUIGameover.ControlPad.Active)
						{
							GUIGameover.ControlPad.Active = true;
							break;
						}
						else
						{
							break;
						}
					}
				}
				else
				{
					if (!GUIGameover.ControlRunAgainButton.Active)
					{
						GUIGameover.ControlRunAgainButton.Active = true;
					}
					GUIGameover.ControlPad.Active = false;
					this.m_CharacterUnlockLabel.DrawText = str;
					GUIGameover.ControlPadlock.Active = false;
					GUIGameover.ControlUnlockCostumeButton.Active = false;
					break;
				}
			}
			case 3:
			{
				if (PlayerData.SkinDUnlocked != 1)
				{
					this.m_CharacterUnlockLabel.DrawText = "25k coins to unlock";
					if (GUIGameover.ControlRunAgainButton.Active)
					{
						GUIGameover.ControlRunAgainButton.Active = false;
					}
					if (PlayerData.Coins < 25000)
					{
						GUIGameover.ControlPad.Active = false;
						break;
					}
					else
					{
						if (!GUIGameover.ControlPad.Active)
						{
							GUIGameover.ControlPad.Active = true;
							break;
						}
						else
						{
							break;
						}
					}
				}
				else
				{
					if (!GUIGameover.ControlRunAgainButton.Active)
					{
						GUIGameover.ControlRunAgainButton.Active = true;
					}
					GUIGameover.ControlPad.Active = false;
					this.m_CharacterUnlockLabel.DrawText = str;
					GUIGameover.ControlPadlock.Active = false;
					GUIGameover.ControlUnlockCostumeButton.Active = false;
					break;
				}
			}
			case 4:
			{
				if (PlayerData.SkinEUnlocked != 1)
				{
					this.m_CharacterUnlockLabel.DrawText = "30k coins to unlock";
					if (GUIGameover.ControlRunAgainButton.Active)
					{
						GUIGameover.ControlRunAgainButton.Active = false;
					}
					if (PlayerData.Coins < 30000)
					{
						GUIGameover.ControlPad.Active = false;
						break;
					}
					else
					{
						if (!GUIGameover.ControlPad.Active)
						{
							GUIGameover.ControlPad.Active = true;
							break;
						}
						else
						{
							break;
						}
					}
				}
				else
				{
					if (!GUIGameover.ControlRunAgainButton.Active)
					{
						GUIGameover.ControlRunAgainButton.Active = true;
					}
					GUIGameover.ControlPad.Active = false;
					this.m_CharacterUnlockLabel.DrawText = str;
					GUIGameover.ControlPadlock.Active = false;
					GUIGameover.ControlUnlockCostumeButton.Active = false;
					break;
				}
			}
			case 5:
			{
				if (PlayerData.SkinHUnlocked != 1)
				{
					this.m_CharacterUnlockLabel.DrawText = "50k coins to unlock";
					if (GUIGameover.ControlRunAgainButton.Active)
					{
						GUIGameover.ControlRunAgainButton.Active = false;
					}
					if (PlayerData.Coins < 50000)
					{
						GUIGameover.ControlPad.Active = false;
						break;
					}
					else
					{
						if (!GUIGameover.ControlPad.Active)
						{
							GUIGameover.ControlPad.Active = true;
							break;
						}
						else
						{
							break;
						}
					}
				}
				else
				{
					if (!GUIGameover.ControlRunAgainButton.Active)
					{
						GUIGameover.ControlRunAgainButton.Active = true;
					}
					GUIGameover.ControlPad.Active = false;
					this.m_CharacterUnlockLabel.DrawText = str;
					GUIGameover.ControlPadlock.Active = false;
					GUIGameover.ControlUnlockCostumeButton.Active = false;
					break;
				}
			}
			case 6:
			{
				if (PlayerData.SkinGirlUnlocked != 1)
				{
					this.m_CharacterUnlockLabel.DrawText = "60k coins to unlock";
					if (GUIGameover.ControlRunAgainButton.Active)
					{
						GUIGameover.ControlRunAgainButton.Active = false;
					}
					if (PlayerData.Coins < 60000)
					{
						GUIGameover.ControlPad.Active = false;
						break;
					}
					else
					{
						if (!GUIGameover.ControlPad.Active)
						{
							GUIGameover.ControlPad.Active = true;
							break;
						}
						else
						{
							break;
						}
					}
				}
				else
				{
					if (!GUIGameover.ControlRunAgainButton.Active)
					{
						GUIGameover.ControlRunAgainButton.Active = true;
					}
					GUIGameover.ControlPad.Active = false;
					this.m_CharacterUnlockLabel.DrawText = str;
					GUIGameover.ControlPadlock.Active = false;
					GUIGameover.ControlUnlockCostumeButton.Active = false;
					break;
				}
			}
			case 7:
			{
				if (PlayerData.SkinNinjaUnlocked != 1)
				{
					this.m_CharacterUnlockLabel.DrawText = "70k coins to unlock";
					if (GUIGameover.ControlRunAgainButton.Active)
					{
						GUIGameover.ControlRunAgainButton.Active = false;
					}
					if (PlayerData.Coins < 70000)
					{
						GUIGameover.ControlPad.Active = false;
						break;
					}
					else
					{
						if (!GUIGameover.ControlPad.Active)
						{
							GUIGameover.ControlPad.Active = true;
							break;
						}
						else
						{
							break;
						}
					}
				}
				else
				{
					if (!GUIGameover.ControlRunAgainButton.Active)
					{
						GUIGameover.ControlRunAgainButton.Active = true;
					}
					GUIGameover.ControlPad.Active = false;
					this.m_CharacterUnlockLabel.DrawText = str;
					GUIGameover.ControlPadlock.Active = false;
					GUIGameover.ControlUnlockCostumeButton.Active = false;
					break;
				}
			}
			case 8:
			{
				if (PlayerData.SkinFUnlocked != 1)
				{
					this.m_CharacterUnlockLabel.DrawText = "80k coins to unlock";
					if (GUIGameover.ControlRunAgainButton.Active)
					{
						GUIGameover.ControlRunAgainButton.Active = false;
					}
					if (PlayerData.Coins < 80000)
					{
						GUIGameover.ControlPad.Active = false;
						break;
					}
					else
					{
						if (!GUIGameover.ControlPad.Active)
						{
							GUIGameover.ControlPad.Active = true;
							break;
						}
						else
						{
							break;
						}
					}
				}
				else
				{
					if (!GUIGameover.ControlRunAgainButton.Active)
					{
						GUIGameover.ControlRunAgainButton.Active = true;
					}
					GUIGameover.ControlPad.Active = false;
					this.m_CharacterUnlockLabel.DrawText = str;
					GUIGameover.ControlPadlock.Active = false;
					GUIGameover.ControlUnlockCostumeButton.Active = false;
					break;
				}
			}
			case 9:
			{
				if (PlayerData.SkinGUnlocked != 1)
				{
					this.m_CharacterUnlockLabel.DrawText = "90k coins to unlock";
					if (GUIGameover.ControlRunAgainButton.Active)
					{
						GUIGameover.ControlRunAgainButton.Active = false;
					}
					if (PlayerData.Coins < 90000)
					{
						GUIGameover.ControlPad.Active = false;
						break;
					}
					else
					{
						if (!GUIGameover.ControlPad.Active)
						{
							GUIGameover.ControlPad.Active = true;
							break;
						}
						else
						{
							break;
						}
					}
				}
				else
				{
					if (!GUIGameover.ControlRunAgainButton.Active)
					{
						GUIGameover.ControlRunAgainButton.Active = true;
					}
					GUIGameover.ControlPad.Active = false;
					this.m_CharacterUnlockLabel.DrawText = str;
					GUIGameover.ControlPadlock.Active = false;
					GUIGameover.ControlUnlockCostumeButton.Active = false;
					break;
				}
			}
			default:
			{
				break;
			}
		}
	}
	
	/// <summary>
	/// Text button in the current GUI.skin style, positioned with the shared button geometry from
	/// Start.
	/// </summary>
	private bool DrawButton(float yPos, string text)
	{
		return GUI.Button(new Rect(this.m_ButtonXPos, yPos * DrawingSettings.HeightMultiplier, this.m_ButtonWidth, this.m_ButtonHeight), text);
	}
	
	/// <summary>
	/// Label spanning the whole screen from the given height down; any horizontal centring comes
	/// from StyleMenuText's alignment.
	/// </summary>
	private void DrawCenteredText(float height, string text)
	{
		GUI.Label(new Rect(0f, height * DrawingSettings.HeightMultiplier, Screen.width, Screen.height), text, this.StyleMenuText);
	}
	
	/// <summary>
	/// Draws the coin icon and count using the rects and string last set by
	/// ConstructCoinCountTextures or by a purchase.
	/// </summary>
	private void DrawCoins()
	{
		GUI.DrawTexture(this.CoinCountImageRect, this.CoinCountTexture);
		GUI.Label(this.CoinCountTextRect, this.m_CoinCountString, this.StyleCoinsText);
	}
	
    /// <summary>
    /// Animates the death-screen carousel one step. left = true moves to the next index and right
    /// to the previous one. skinA, skinB and skinC are the left, centre and right models, and skinD
    /// is the one entering from the far side. When the carousel is idle it first waits one frame,
    /// then waits frame by frame until moving returns to zero, and claims it by incrementing.
    /// </summary>
    private IEnumerator MoveCurrentSkinSelection(int skinFrom, bool left, bool forceStop)
    {
        if (moving <= 0)
        {
            yield return true;
        }
        while (moving > 0)
        {
            yield return new WaitForEndOfFrame();
        }
        moving++;
        float clampedTime = 0f;
        float timeScale = 5f;
        Characters.Deactivate();
        GameObject skinA = null;
        GameObject skinB = null;
        GameObject skinC = null;
        GameObject skinD = null;
        bool characterLocked = false;
        bool previousCharacterLocked = false;
        // Each case picks the four models around skinFrom. characterLocked reads the unlock flag
        // for the direction of travel and chooses the brightness target (0.3 locked, 1 unlocked)
        // of the model that becomes centred. previousCharacterLocked reads skinFrom's own flag and
        // sets the brightness the centre model fades from. A skinFrom outside 0..9 leaves all four
        // null, so nothing is placed.
        switch (skinFrom)
        {
            case 0:
                if (left && (PlayerData.SkinBUnlocked == 0))
                {
                    characterLocked = true;
                }
                if (!left && (PlayerData.SkinGUnlocked == 0))
                {
                    characterLocked = true;
                }
                skinA = Characters.VickingDino;
                skinB = Characters.VickingOriginal;
                skinC = Characters.VickingWonder;
                skinD = left ? Characters.VickingZombie : Characters.VickingNinja;
                break;

            case 1:
                if (PlayerData.SkinBUnlocked == 0)
                {
                    previousCharacterLocked = true;
                }
                if (left && (PlayerData.SkinCUnlocked == 0))
                {
                    characterLocked = true;
                }
                skinA = Characters.VickingOriginal;
                skinB = Characters.VickingWonder;
                skinC = Characters.VickingZombie;
                skinD = left ? Characters.VickingHippy : Characters.VickingDino;
                break;

            case 2:
                if (PlayerData.SkinCUnlocked == 0)
                {
                    previousCharacterLocked = true;
                }
                if (left && (PlayerData.SkinDUnlocked == 0))
                {
                    characterLocked = true;
                }
                if (!left && (PlayerData.SkinBUnlocked == 0))
                {
                    characterLocked = true;
                }
                skinA = Characters.VickingWonder;
                skinB = Characters.VickingZombie;
                skinC = Characters.VickingHippy;
                skinD = left ? Characters.VickingBanana : Characters.VickingOriginal;
                break;

            case 3:
                if (PlayerData.SkinDUnlocked == 0)
                {
                    previousCharacterLocked = true;
                }
                if (left && (PlayerData.SkinEUnlocked == 0))
                {
                    characterLocked = true;
                }
                if (!left && (PlayerData.SkinCUnlocked == 0))
                {
                    characterLocked = true;
                }
                skinA = Characters.VickingZombie;
                skinB = Characters.VickingHippy;
                skinC = Characters.VickingBanana;
                skinD = left ? Characters.VickingPanda : Characters.VickingWonder;
                break;

            case 4:
                if (PlayerData.SkinEUnlocked == 0)
                {
                    previousCharacterLocked = true;
                }
                if (left && (PlayerData.SkinHUnlocked == 0))
                {
                    characterLocked = true;
                }
                if (!left && (PlayerData.SkinDUnlocked == 0))
                {
                    characterLocked = true;
                }
                skinA = Characters.VickingHippy;
                skinB = Characters.VickingBanana;
                skinC = Characters.VickingPanda;
                skinD = left ? Characters.VickingGirl : Characters.VickingZombie;
                break;

            case 5:
                if (PlayerData.SkinHUnlocked == 0)
                {
                    previousCharacterLocked = true;
                }
                if (left && (PlayerData.SkinGirlUnlocked == 0))
                {
                    characterLocked = true;
                }
                if (!left && (PlayerData.SkinEUnlocked == 0))
                {
                    characterLocked = true;
                }
                skinA = Characters.VickingBanana;
                skinB = Characters.VickingPanda;
                skinC = Characters.VickingGirl;
                skinD = left ? Characters.VickingNinja : Characters.VickingHippy;
                break;

            case 6:
                if (PlayerData.SkinGirlUnlocked == 0)
                {
                    previousCharacterLocked = true;
                }
                if (left && (PlayerData.SkinNinjaUnlocked == 0))
                {
                    characterLocked = true;
                }
                if (!left && (PlayerData.SkinHUnlocked == 0))
                {
                    characterLocked = true;
                }
                skinA = Characters.VickingPanda;
                skinB = Characters.VickingGirl;
                skinC = Characters.VickingNinja;
                skinD = left ? Characters.VickingDino : Characters.VickingBanana;
                break;

            case 7:
                if (PlayerData.SkinNinjaUnlocked == 0)
                {
                    previousCharacterLocked = true;
                }
                if (left && (PlayerData.SkinFUnlocked == 0))
                {
                    characterLocked = true;
                }
                if (!left && (PlayerData.SkinGirlUnlocked == 0))
                {
                    characterLocked = true;
                }
                skinA = Characters.VickingGirl;
                skinB = Characters.VickingNinja;
                skinC = Characters.VickingDino;
                skinD = left ? Characters.VickingOriginal : Characters.VickingPanda;
                break;

            case 8:
                if (PlayerData.SkinFUnlocked == 0)
                {
                    previousCharacterLocked = true;
                }
                if (left && (PlayerData.SkinGUnlocked == 0))
                {
                    characterLocked = true;
                }
                if (!left && (PlayerData.SkinNinjaUnlocked == 0))
                {
                    characterLocked = true;
                }
                skinA = Characters.VickingNinja;
                skinB = Characters.VickingDino;
                skinC = Characters.VickingOriginal;
                skinD = left ? Characters.VickingWonder : Characters.VickingGirl;
                break;

            case 9:
                if (PlayerData.SkinGUnlocked == 0)
                {
                    previousCharacterLocked = true;
                }
                if (!left && (PlayerData.SkinFUnlocked == 0))
                {
                    characterLocked = true;
                }
                skinA = Characters.VickingDino;
                skinB = Characters.VickingPenguin;
                skinC = Characters.VickingOriginal;
                skinD = left ? Characters.VickingWonder : Characters.VickingNinja;
                break;
        }
        SkinnedMeshRenderer rendererA = null;
        SkinnedMeshRenderer rendererB = null;
        SkinnedMeshRenderer rendererC = null;
        SkinnedMeshRenderer rendererD = null;
        // Starting layout: left and right models at x -0.2 and +0.2, scale 1 and dim; the centre
        // model at scale 2 and full brightness; the incoming model at scale 0 on the side it will
        // grow from.
        GUIGameover.ControlTexLeft.Active = true;
        GUIGameover.ControlTexRight.Active = true;
        if (skinA != null)
        {
            skinA.SetActiveRecursively(true);
            rendererA = skinA.GetComponentInChildren<SkinnedMeshRenderer>();
            skinA.transform.localPosition = new Vector3(-0.2f, -0.1f, 1f);
            if (rendererA != null)
            {
                rendererA.material.color = new Color(0.2f, 0.2f, 0.2f, 1f);
            }
            skinA.transform.localScale = new Vector3(1f, 1f, 1f);
        }
        if (skinB != null)
        {
            skinB.SetActiveRecursively(true);
            rendererB = skinB.GetComponentInChildren<SkinnedMeshRenderer>();
            skinB.transform.localPosition = new Vector3(0f, -0.1f, 1f);
            if (rendererB != null)
            {
                rendererB.material.color = new Color(1f, 1f, 1f, 1f);
            }
            skinB.transform.localScale = new Vector3(2f, 2f, 2f);
        }
        if (skinC != null)
        {
            skinC.SetActiveRecursively(true);
            rendererC = skinC.GetComponentInChildren<SkinnedMeshRenderer>();
            skinC.transform.localPosition = new Vector3(0.2f, -0.1f, 1f);
            if (rendererC != null)
            {
                rendererC.material.color = new Color(0.1f, 0.1f, 0.1f, 1f);
            }
            skinC.transform.localScale = new Vector3(1f, 1f, 1f);
        }
        if (skinD != null)
        {
            skinD.SetActiveRecursively(true);
            rendererD = skinD.GetComponentInChildren<SkinnedMeshRenderer>();
            skinD.transform.localPosition = new Vector3(left ? 0.2f : -0.2f, -0.1f, 1f);
            if (rendererD != null)
            {
                rendererD.material.color = new Color(0.1f, 0.2f, 0.2f, 1f);
            }
            skinD.transform.localScale = new Vector3(0f, 0f, 0f);
        }
        // Every dot is cleared here, so each exit path below has to highlight the current dot
        // again.
        foreach (GUITextureControl control in GUIGameover.SelectionDots)
        {
            control.DrawTexture = GUIGameover.TextureCharacterDot;
        }
        // The padlock reflects the model about to be centred.
        if (characterLocked)
        {
            GUIGameover.ControlPadlock.Active = true;
        }
        else
        {
            GUIGameover.ControlPadlock.Active = false;
        }
        // Early exits, skipped on the first call after a death. A forceStop call only lays out the
        // models; a missing neighbour in the direction of travel cancels the move. Each exit
        // releases the moving claim and highlights the dot for the unchanged index.
        if (!this.firstAfterDead)
        {
            if (forceStop)
            {
                this.moving--;
                GUIGameover.SelectionDots[this.m_CurrentSelectedSkin].DrawTexture = GUIGameover.TextureCharacterDotSelect;
                yield break;
            }
            if (left && (skinC == null))
            {
                this.moving--;
                GUIGameover.SelectionDots[this.m_CurrentSelectedSkin].DrawTexture = GUIGameover.TextureCharacterDotSelect;
                yield break;
            }
            if (!left && (skinA == null))
            {
                this.moving--;
                GUIGameover.SelectionDots[this.m_CurrentSelectedSkin].DrawTexture = GUIGameover.TextureCharacterDotSelect;
                yield break;
            }
        }
        this.firstAfterDead = false;
        if (!left)
        {
            this.m_CurrentSelectedSkin--;
        }
        else
        {
            this.m_CurrentSelectedSkin++;
        }
        // The index wraps within 0..8: moving right from 0 gives -1, which becomes 8, and moving
        // left from 8 gives 9, which becomes 0.
        if (this.m_CurrentSelectedSkin < 0)
        {
            this.m_CurrentSelectedSkin = 8;
        }
        if (this.m_CurrentSelectedSkin > 8)
        {
            this.m_CurrentSelectedSkin = 0;
        }
        GUIGameover.SelectionDots[this.m_CurrentSelectedSkin].DrawTexture = GUIGameover.TextureCharacterDotSelect;
        this.DecideUnlockCostumeButton();
        bool movingCharacters = true;
        // clampedTime advances by deltaTime * 5, so a swap takes about 0.2 seconds. The pass that
        // sees clampedTime at or above 1 clamps it to exactly 1 and then ends the loop, so the
        // final pose is exact. Example for left at t = 0.5: the centre model has scale 1.5 at x
        // -0.1 and the right model has scale 1.5 at x 0.1. rendererB, rendererC, rendererA and
        // rendererD must exist whenever their model does, since their materials are read here.
        while (movingCharacters)
        {
            if (clampedTime >= 1f)
            {
                clampedTime = 1f;
                movingCharacters = false;
            }
            if (left)
            {
                if (skinA != null)
                {
                    float scale = Mathf.Lerp(1f, 0f, clampedTime);
                    skinA.transform.localScale = new Vector3(scale, scale, scale);
                }
                if (skinB != null)
                {
                    float scale = Mathf.Lerp(2f, 1f, clampedTime);
                    skinB.transform.localScale = new Vector3(scale, scale, scale);
                    float xPos = Mathf.Lerp(0f, -0.2f, clampedTime);
                    skinB.transform.localPosition = new Vector3(xPos, -0.1f, 1f);
                    float color = Mathf.Lerp(previousCharacterLocked ? 0.3f : 1f, 0.1f, clampedTime);
                    foreach (Material mat in rendererB.materials)
                    {
                        mat.color = new Color(color, color, color, 1f);
                    }
                }
                if (skinC != null)
                {
                    float scale = Mathf.Lerp(1f, 2f, clampedTime);
                    skinC.transform.localScale = new Vector3(scale, scale, scale);
                    float xPos = Mathf.Lerp(0.2f, 0f, clampedTime);
                    skinC.transform.localPosition = new Vector3(xPos, -0.1f, 1f);
                    float color = Mathf.Lerp(0.1f, characterLocked ? 0.3f : 1f, clampedTime);
                    foreach (Material mat in rendererC.materials)
                    {
                        mat.color = new Color(color, color, color, 1f);
                    }
                }
                if (skinD != null)
                {
                    float scale = Mathf.Lerp(0f, 1f, clampedTime);
                    skinD.transform.localScale = new Vector3(scale, scale, scale);
                    foreach (Material mat in rendererD.materials)
                    {
                        mat.color = new Color(0.1f, 0.1f, 0.1f, 1f);
                    }
                }
            }
            else
            {
                if (skinA != null)
                {
                    float scale = Mathf.Lerp(1f, 2f, clampedTime);
                    skinA.transform.localScale = new Vector3(scale, scale, scale);
                    float xPos = Mathf.Lerp(-0.2f, 0f, clampedTime);
                    skinA.transform.localPosition = new Vector3(xPos, -0.1f, 1f);
                    float color = Mathf.Lerp(0.1f, characterLocked ? 0.3f : 1f, clampedTime);
                    foreach (Material mat in rendererA.materials)
                    {
                        mat.color = new Color(color, color, color, 1f);
                    }
                }
                if (skinB != null)
                {
                    float scale = Mathf.Lerp(2f, 1f, clampedTime);
                    skinB.transform.localScale = new Vector3(scale, scale, scale);
                    float xPos = Mathf.Lerp(0f, 0.2f, clampedTime);
                    skinB.transform.localPosition = new Vector3(xPos, -0.1f, 1f);
                    float color = Mathf.Lerp(previousCharacterLocked ? 0.3f : 1f, 0.1f, clampedTime);
                    foreach (Material mat in rendererB.materials)
                    {
                        mat.color = new Color(color, color, color, 1f);
                    }
                }
                if (skinC != null)
                {
                    float scale = Mathf.Lerp(1f, 0f, clampedTime);
                    skinC.transform.localScale = new Vector3(scale, scale, scale);
                }
                if (skinD != null)
                {
                    float scale = Mathf.Lerp(0f, 1f, clampedTime);
                    skinD.transform.localScale = new Vector3(scale, scale, scale);
                    foreach (Material mat in rendererD.materials)
                    {
                        mat.color = new Color(0.1f, 0.1f, 0.1f, 1f);
                    }
                }
            }
            // WaitForEndOfFrame runs once per rendered frame, and moving is released only after
            // the final frame of the swap.
            clampedTime += Time.deltaTime * timeScale;
            yield return new WaitForEndOfFrame();
        }
        this.moving--;
    }
	
	protected void NotEnoughCoins()
	{
	}
	
	/// <summary>
	/// Fires both interstitial ad calls, then opens statistics. OpenStatistics runs
	/// UpdateAchievements before CheckForAchievements runs, so progress set by that check shows on
	/// the next refresh, not on this screen.
	/// </summary>
	private void OnAchievementsPressed()
	{
		AppLovin.ShowInterstitial();
		AdBuddizBinding.ShowAd();
		this.OpenStatistics();
		AudioManager.PlayMenuForward();
		this.CheckForAchievements();
	}
	
	private void OnAndroidPressed()
	{
		Utility.OpenURL("website");
	}
	
	/// <summary>
	/// Also called from UpdateHUD on Escape or P. Sets leftApp for OpenFacebookPage. During a run
	/// it freezes time and fills the pause labels with the current run's score, distance, coins and
	/// multiplier.
	/// </summary>
	private void OnApplicationPause()
	{
		leftApp = true;
		if (GameData.GameState == GameState.Playing)
		{
			GameData.GameState = GameState.Pause;
			Time.timeScale = 0f;
			GUIPause.LabelScoreText.DrawText = Utility.NumberWithCommas((int)GameData.ScoreThisRun);
			GUIPause.LabelDistanceText.DrawText = Utility.NumberWithCommas(GameData.DistanceThisRun);
			GUIPause.LabelCoinsText.DrawText = Utility.NumberWithCommas(GameData.CoinsCollectedOnRun);
			GUIPause.LabelMultiplierText.DrawText = (GameData.ScoreMultiplier + GameData.ScoreCoinMultiplier).ToString();
		}
	}

	/// <summary>
	/// Applies the same pause as OnApplicationPause when the application quits in the middle of a
	/// run, without touching leftApp.
	/// </summary>
	private void OnApplicationQuit()
	{
		if (GameData.GameState == GameState.Playing)
		{
			GameData.GameState = GameState.Pause;
			Time.timeScale = 0f;
			GUIPause.LabelScoreText.DrawText = Utility.NumberWithCommas((int)GameData.ScoreThisRun);
			GUIPause.LabelDistanceText.DrawText = Utility.NumberWithCommas(GameData.DistanceThisRun);
			GUIPause.LabelCoinsText.DrawText = Utility.NumberWithCommas(GameData.CoinsCollectedOnRun);
			GUIPause.LabelMultiplierText.DrawText = (GameData.ScoreMultiplier + GameData.ScoreCoinMultiplier).ToString();
		}
	}
	
	/// <summary>
	/// Leaves the current screen. Statistics and store release their textures. Options copies the
	/// slider positions into PlayerData and the GameData mirrors and applies the music volume. The
	/// more-coins screen returns to the store when it was opened from there (m_WasInStore) and
	/// otherwise falls through to the main menu like the other states.
	/// </summary>
	private void OnBackPressed()
	{
		switch (GameData.GameState)
		{
			case GameState.MenuStatistics:
			{
				this.UnloadAchievements();
				break;
			}
			case GameState.MenuOptions:
			{
				PlayerData.Sensitivity = this.m_SensitivitySlider.sliderPos;
				PlayerData.Music = this.m_MusicSlider.sliderPos;
				PlayerData.Sound = this.m_SoundSlider.sliderPos;
				GameData.OptionSensitivity = PlayerData.Sensitivity;
				GameData.OptionMusicVolume = PlayerData.Music;
				GameData.OptionSoundVolume = PlayerData.Sound;
				this.m_MusicSource.volume = GameData.OptionMusicVolume;
				this.UnloadOptions();
				break;
			}
			case GameState.MenuStore:
			{
				this.UnloadStore();
				break;
			}
			case GameState.MenuMoreCoins:
			{
				if (!this.m_WasInStore)
				{
					break;
				}
				else
				{
					this.m_WasInStore = false;
					AudioManager.PlayMenuBack();
					this.m_TouchScroll.gameObject.active = false;
					Characters.Deactivate();
					Characters.Back.SetActiveRecursively(false);
					this.OnStorePressed();
					return;
				}
			}
		}
		this.OpenMenu();
		AudioManager.PlayMenuBack();
		this.m_TouchScroll.gameObject.active = false;
		Characters.Deactivate();
		Characters.Back.SetActiveRecursively(false);
	}
	
	/// <summary>
	/// Consumable purchase. CoinsToSpend is refreshed from PlayerData.Coins before the check, so
	/// the decision uses the persisted balance. Example with a price of 1000 and 1200 coins: 200
	/// remain and Boost rises by one. The count is copied to GameData and to the store row, which
	/// shows counts through Level.
	/// </summary>
	protected void OnBuyBoost()
	{
		GameData.CoinsToSpend = PlayerData.Coins;
		if (GameData.CoinsToSpend >= PlayerData.BoostPrice)
		{
			PlayerData.Coins -= PlayerData.BoostPrice;
			PlayerData.Boost++;
			GameData.CoinsToSpend = PlayerData.Coins;
			GameData.BoostQuantity = PlayerData.Boost;
			this.StoreButtonBoost.Level = PlayerData.Boost;
			AudioManager.PlayShopUpgrade();
			this.m_CoinCountString = Utility.NumberWithCommas(GameData.CoinsToSpend);
		}
		else
		{
			this.NotEnoughCoins();
		}
	}
	
	/// <summary>
	/// Upgrade purchase, possible only below level 5. Affordability is checked against the
	/// GameData.CoinsToSpend mirror. When the persisted PlayerData.Coins is below the price even
	/// so, the level drops by one (not below 0) and a message appears; otherwise the level rises by
	/// one. In both cases the price at the old level is subtracted, with coins clamped at 0.
	/// </summary>
	protected void OnBuyCoinMultiplier()
	{
		if (GameData.CoinMultiplierLevel < 5)
		{
			if (GameData.CoinsToSpend >= PlayerData.CoinMultiplierPrices[GameData.CoinMultiplierLevel])
			{
				if (PlayerData.Coins < PlayerData.CoinMultiplierPrices[GameData.CoinMultiplierLevel])
				{
					if (PlayerData.CoinMultiplier > 0)
					{
						PlayerData.CoinMultiplier--;
					}
					this.MessageBox.showConfirmBox(string.Empty, "Cheating is bad.");
				}
				else
				{
					PlayerData.CoinMultiplier++;
				}
				// GameData.CoinMultiplierLevel still holds the old level here, so the price
				// charged is the one the player saw. Example: at level 2 the price for level 2 is
				// charged, and afterwards the row shows the price for level 3.
				PlayerData.Coins -= PlayerData.CoinMultiplierPrices[GameData.CoinMultiplierLevel];
				if (PlayerData.Coins < 0)
				{
					PlayerData.Coins = 0;
				}
				GameData.CoinsToSpend = PlayerData.Coins;
				GameData.CoinMultiplierLevel = PlayerData.CoinMultiplier;
				this.StoreButtonCoinMultiplier.Level = PlayerData.CoinMultiplier;
				// After level 5 is reached this reads index 5, so the price array needs that entry
				// even though it is never charged.
				this.StoreButtonCoinMultiplier.MonetaryAmount = PlayerData.CoinMultiplierPrices[GameData.CoinMultiplierLevel];
				AudioManager.PlayShopUpgrade();
				this.m_CoinCountString = Utility.NumberWithCommas(GameData.CoinsToSpend);
				this.CheckForAchievements();
				return;
			}
			else
			{
				this.NotEnoughCoins();
				return;
			}
		}
		else
		{
			return;
		}
	}
	
	/// <summary>
	/// Same consumable flow as OnBuyBoost, for double jumps.
	/// </summary>
	protected void OnBuyDoubleJump()
	{
		GameData.CoinsToSpend = PlayerData.Coins;
		if (GameData.CoinsToSpend >= PlayerData.DoubleJumpPrice)
		{
			PlayerData.Coins -= PlayerData.DoubleJumpPrice;
			PlayerData.DoubleJump++;
			GameData.CoinsToSpend = PlayerData.Coins;
			GameData.DoubleJumpQuantity = PlayerData.DoubleJump;
			this.StoreButtonDoubleJump.Level = PlayerData.DoubleJump;
			AudioManager.PlayShopUpgrade();
			this.m_CoinCountString = Utility.NumberWithCommas(GameData.CoinsToSpend);
		}
		else
		{
			this.NotEnoughCoins();
		}
	}
	
	/// <summary>
	/// Same upgrade flow as OnBuyCoinMultiplier, for invincibility.
	/// </summary>
	protected void OnBuyInvincibility()
	{
		if (GameData.InvincibilityLevel < 5)
		{
			if (GameData.CoinsToSpend >= PlayerData.InvincibilityPrices[GameData.InvincibilityLevel])
			{
				if (PlayerData.Coins < PlayerData.InvincibilityPrices[GameData.InvincibilityLevel])
				{
					if (PlayerData.Invincibility > 0)
					{
						PlayerData.Invincibility--;
					}
					this.MessageBox.showConfirmBox(string.Empty, "Cheating is bad.");
				}
				else
				{
					PlayerData.Invincibility++;
				}
				PlayerData.Coins -= PlayerData.InvincibilityPrices[GameData.InvincibilityLevel];
				if (PlayerData.Coins < 0)
				{
					PlayerData.Coins = 0;
				}
				GameData.CoinsToSpend = PlayerData.Coins;
				GameData.InvincibilityLevel = PlayerData.Invincibility;
				this.StoreButtonInvincibility.Level = PlayerData.Invincibility;
				this.StoreButtonInvincibility.MonetaryAmount = PlayerData.InvincibilityPrices[GameData.InvincibilityLevel];
				AudioManager.PlayShopUpgrade();
				this.m_CoinCountString = Utility.NumberWithCommas(GameData.CoinsToSpend);
				this.CheckForAchievements();
				return;
			}
			else
			{
				this.NotEnoughCoins();
				return;
			}
		}
		else
		{
			return;
		}
	}
	
	/// <summary>
	/// Same upgrade flow as OnBuyCoinMultiplier, for the magnet.
	/// </summary>
	protected void OnBuyMagnet()
	{
		if (GameData.MagnetLevel < 5)
		{
			if (GameData.CoinsToSpend >= PlayerData.MagnetPrices[GameData.MagnetLevel])
			{
				if (PlayerData.Coins < PlayerData.MagnetPrices[GameData.MagnetLevel])
				{
					if (PlayerData.Magnet > 0)
					{
						PlayerData.Magnet--;
					}
					this.MessageBox.showConfirmBox(string.Empty, "Cheating is bad.");
				}
				else
				{
					PlayerData.Magnet++;
				}
				PlayerData.Coins -= PlayerData.MagnetPrices[GameData.MagnetLevel];
				if (PlayerData.Coins < 0)
				{
					PlayerData.Coins = 0;
				}
				GameData.CoinsToSpend = PlayerData.Coins;
				GameData.MagnetLevel = PlayerData.Magnet;
				this.StoreButtonMagnet.Level = PlayerData.Magnet;
				this.StoreButtonMagnet.MonetaryAmount = PlayerData.MagnetPrices[GameData.MagnetLevel];
				AudioManager.PlayShopUpgrade();
				this.m_CoinCountString = Utility.NumberWithCommas(GameData.CoinsToSpend);
				this.CheckForAchievements();
				return;
			}
			else
			{
				this.NotEnoughCoins();
				return;
			}
		}
		else
		{
			return;
		}
	}
	
	/// <summary>
	/// One-time purchase, acting only while the store row's Level is 0; once bought, PlayerData and
	/// the row are set to 1 so the row cannot be bought again. Unlike the consumables,
	/// m_CoinCountString is not rebuilt here.
	/// </summary>
	protected void OnBuyPermaBoost()
	{
		GameData.CoinsToSpend = PlayerData.Coins;
		if (this.StoreButtonPermaBoost.Level == 0)
		{
			if (GameData.CoinsToSpend >= PlayerData.PermaBoostPrice)
			{
				PlayerData.Coins -= PlayerData.PermaBoostPrice;
				GameData.CoinsToSpend = PlayerData.Coins;
				AudioManager.PlayShopUpgrade();
				PlayerData.PermaBoost = 1;
				this.StoreButtonPermaBoost.Level = 1;
			}
			else
			{
				this.NotEnoughCoins();
			}
		}
	}
	
	/// <summary>
	/// Same one-time flow as OnBuyPermaBoost, for permanent double jump.
	/// </summary>
	protected void OnBuyPermaDoubleJump()
	{
		GameData.CoinsToSpend = PlayerData.Coins;
		if (this.StoreButtonPermaDoubleJump.Level == 0)
		{
			if (GameData.CoinsToSpend >= PlayerData.PermaDoubleJumpPrice)
			{
				PlayerData.Coins -= PlayerData.PermaDoubleJumpPrice;
				GameData.CoinsToSpend = PlayerData.Coins;
				AudioManager.PlayShopUpgrade();
				PlayerData.PermaDoubleJump = 1;
				this.StoreButtonPermaDoubleJump.Level = 1;
			}
			else
			{
				this.NotEnoughCoins();
			}
		}
	}
	
	protected void OnBuyPermaRez()
	{
	}
	
	/// <summary>
	/// Same one-time flow as OnBuyPermaBoost, for permanent super boost.
	/// </summary>
	protected void OnBuyPermaSuperBoost()
	{
		GameData.CoinsToSpend = PlayerData.Coins;
		if (this.StoreButtonPermaSuperBoost.Level == 0)
		{
			if (GameData.CoinsToSpend >= PlayerData.PermaSuperBoostPrice)
			{
				PlayerData.Coins -= PlayerData.PermaSuperBoostPrice;
				GameData.CoinsToSpend = PlayerData.Coins;
				AudioManager.PlayShopUpgrade();
				PlayerData.PermaSuperBoost = 1;
				this.StoreButtonPermaSuperBoost.Level = 1;
			}
			else
			{
				this.NotEnoughCoins();
			}
		}
	}
	
	/// <summary>
	/// Same consumable flow as OnBuyBoost, for resurrections.
	/// </summary>
	protected void OnBuyResurrection()
	{
		GameData.CoinsToSpend = PlayerData.Coins;
		if (GameData.CoinsToSpend >= PlayerData.ResurrectionPrice)
		{
			PlayerData.Coins -= PlayerData.ResurrectionPrice;
			PlayerData.Resurrection++;
			GameData.CoinsToSpend = PlayerData.Coins;
			GameData.ResurrectionQuantity = PlayerData.Resurrection;
			this.StoreButtonResurrection.Level = PlayerData.Resurrection;
			AudioManager.PlayShopUpgrade();
			this.m_CoinCountString = Utility.NumberWithCommas(GameData.CoinsToSpend);
		}
		else
		{
			this.NotEnoughCoins();
		}
	}
	
	/// <summary>
	/// Skin 0 needs no unlock, so it is selected directly.
	/// </summary>
	protected void OnBuySkinA()
	{
		PlayerData.SkinSelected = 0;
		this.UpdateSkins();
	}
	
	/// <summary>
	/// Selects skin 1 when already unlocked; otherwise charges 2,500 coins against the persisted
	/// balance, unlocks it and selects it. The other OnBuySkin handlers differ only in flag,
	/// selected index and price: 2,500 for B to E, 7,500 for F and G, and 5,000 for Girl, H and
	/// Ninja. UpdateSkins then re-checks the skin-count achievements.
	/// </summary>
	protected void OnBuySkinB()
	{
		if (PlayerData.SkinBUnlocked == 1)
		{
			PlayerData.SkinSelected = 1;
			this.UpdateSkins();
			return;
		}
		else
		{
			GameData.CoinsToSpend = PlayerData.Coins;
			if (GameData.CoinsToSpend >= 2500)
			{
				PlayerData.Coins -= 2500;
				GameData.CoinsToSpend = PlayerData.Coins;
				PlayerData.SkinBUnlocked = 1;
				PlayerData.SkinSelected = 1;
				this.UpdateSkins();
				this.m_CoinCountString = Utility.NumberWithCommas(GameData.CoinsToSpend);
				return;
			}
			else
			{
				this.NotEnoughCoins();
				return;
			}
		}
	}
	
	protected void OnBuySkinC()
	{
		if (PlayerData.SkinCUnlocked == 1)
		{
			PlayerData.SkinSelected = 2;
			this.UpdateSkins();
			return;
		}
		else
		{
			GameData.CoinsToSpend = PlayerData.Coins;
			if (GameData.CoinsToSpend >= 2500)
			{
				PlayerData.Coins -= 2500;
				GameData.CoinsToSpend = PlayerData.Coins;
				PlayerData.SkinCUnlocked = 1;
				PlayerData.SkinSelected = 2;
				this.UpdateSkins();
				this.m_CoinCountString = Utility.NumberWithCommas(GameData.CoinsToSpend);
				return;
			}
			else
			{
				this.NotEnoughCoins();
				return;
			}
		}
	}
	
	protected void OnBuySkinD()
	{
		if (PlayerData.SkinDUnlocked == 1)
		{
			PlayerData.SkinSelected = 3;
			this.UpdateSkins();
			return;
		}
		else
		{
			GameData.CoinsToSpend = PlayerData.Coins;
			if (GameData.CoinsToSpend >= 2500)
			{
				PlayerData.Coins -= 2500;
				GameData.CoinsToSpend = PlayerData.Coins;
				PlayerData.SkinDUnlocked = 1;
				PlayerData.SkinSelected = 3;
				this.UpdateSkins();
				this.m_CoinCountString = Utility.NumberWithCommas(GameData.CoinsToSpend);
				return;
			}
			else
			{
				this.NotEnoughCoins();
				return;
			}
		}
	}
	
	protected void OnBuySkinE()
	{
		if (PlayerData.SkinEUnlocked == 1)
		{
			PlayerData.SkinSelected = 4;
			this.UpdateSkins();
			return;
		}
		else
		{
			GameData.CoinsToSpend = PlayerData.Coins;
			if (GameData.CoinsToSpend >= 2500)
			{
				PlayerData.Coins -= 2500;
				GameData.CoinsToSpend = PlayerData.Coins;
				PlayerData.SkinEUnlocked = 1;
				PlayerData.SkinSelected = 4;
				this.UpdateSkins();
				this.m_CoinCountString = Utility.NumberWithCommas(GameData.CoinsToSpend);
				return;
			}
			else
			{
				this.NotEnoughCoins();
				return;
			}
		}
	}
	
	protected void OnBuySkinF()
	{
		if (PlayerData.SkinFUnlocked == 1)
		{
			PlayerData.SkinSelected = 5;
			this.UpdateSkins();
			return;
		}
		else
		{
			GameData.CoinsToSpend = PlayerData.Coins;
			if (GameData.CoinsToSpend >= 7500)
			{
				PlayerData.Coins -= 7500;
				GameData.CoinsToSpend = PlayerData.Coins;
				PlayerData.SkinFUnlocked = 1;
				PlayerData.SkinSelected = 5;
				this.UpdateSkins();
				this.m_CoinCountString = Utility.NumberWithCommas(GameData.CoinsToSpend);
				return;
			}
			else
			{
				this.NotEnoughCoins();
				return;
			}
		}
	}
	
	protected void OnBuySkinG()
	{
		if (PlayerData.SkinGUnlocked == 1)
		{
			PlayerData.SkinSelected = 6;
			this.UpdateSkins();
			return;
		}
		else
		{
			GameData.CoinsToSpend = PlayerData.Coins;
			if (GameData.CoinsToSpend >= 7500)
			{
				PlayerData.Coins -= 7500;
				GameData.CoinsToSpend = PlayerData.Coins;
				PlayerData.SkinGUnlocked = 1;
				PlayerData.SkinSelected = 6;
				this.UpdateSkins();
				this.m_CoinCountString = Utility.NumberWithCommas(GameData.CoinsToSpend);
				return;
			}
			else
			{
				this.NotEnoughCoins();
				return;
			}
		}
	}
	
	protected void OnBuySkinGirl()
	{
		if (PlayerData.SkinGirlUnlocked == 1)
		{
			PlayerData.SkinSelected = 8;
			this.UpdateSkins();
			return;
		}
		else
		{
			GameData.CoinsToSpend = PlayerData.Coins;
			if (GameData.CoinsToSpend >= 5000)
			{
				PlayerData.Coins -= 5000;
				GameData.CoinsToSpend = PlayerData.Coins;
				PlayerData.SkinGirlUnlocked = 1;
				PlayerData.SkinSelected = 8;
				this.UpdateSkins();
				this.m_CoinCountString = Utility.NumberWithCommas(GameData.CoinsToSpend);
				return;
			}
			else
			{
				this.NotEnoughCoins();
				return;
			}
		}
	}
	
	protected void OnBuySkinH()
	{
		if (PlayerData.SkinHUnlocked == 1)
		{
			PlayerData.SkinSelected = 7;
			this.UpdateSkins();
			return;
		}
		else
		{
			GameData.CoinsToSpend = PlayerData.Coins;
			if (GameData.CoinsToSpend >= 5000)
			{
				PlayerData.Coins -= 5000;
				GameData.CoinsToSpend = PlayerData.Coins;
				PlayerData.SkinHUnlocked = 1;
				PlayerData.SkinSelected = 7;
				this.UpdateSkins();
				this.m_CoinCountString = Utility.NumberWithCommas(GameData.CoinsToSpend);
				return;
			}
			else
			{
				this.NotEnoughCoins();
				return;
			}
		}
	}
	
	protected void OnBuySkinNinja()
	{
		if (PlayerData.SkinNinjaUnlocked == 1)
		{
			PlayerData.SkinSelected = 9;
			this.UpdateSkins();
			return;
		}
		else
		{
			GameData.CoinsToSpend = PlayerData.Coins;
			if (GameData.CoinsToSpend >= 5000)
			{
				PlayerData.Coins -= 5000;
				GameData.CoinsToSpend = PlayerData.Coins;
				PlayerData.SkinNinjaUnlocked = 1;
				PlayerData.SkinSelected = 9;
				this.UpdateSkins();
				this.m_CoinCountString = Utility.NumberWithCommas(GameData.CoinsToSpend);
				return;
			}
			else
			{
				this.NotEnoughCoins();
				return;
			}
		}
	}
	
	/// <summary>
	/// Same upgrade flow as OnBuyCoinMultiplier, for sprint.
	/// </summary>
	protected void OnBuySprint()
	{
		if (GameData.SprintLevel < 5)
		{
			if (GameData.CoinsToSpend >= PlayerData.SprintPrices[GameData.SprintLevel])
			{
				if (PlayerData.Coins < PlayerData.SprintPrices[GameData.SprintLevel])
				{
					if (PlayerData.Sprint > 0)
					{
						PlayerData.Sprint--;
					}
					this.MessageBox.showConfirmBox(string.Empty, "Cheating is bad.");
				}
				else
				{
					PlayerData.Sprint++;
				}
				PlayerData.Coins -= PlayerData.SprintPrices[GameData.SprintLevel];
				if (PlayerData.Coins < 0)
				{
					PlayerData.Coins = 0;
				}
				GameData.CoinsToSpend = PlayerData.Coins;
				GameData.SprintLevel = PlayerData.Sprint;
				this.StoreButtonSprint.Level = PlayerData.Sprint;
				this.StoreButtonSprint.MonetaryAmount = PlayerData.SprintPrices[GameData.SprintLevel];
				AudioManager.PlayShopUpgrade();
				this.m_CoinCountString = Utility.NumberWithCommas(GameData.CoinsToSpend);
				this.CheckForAchievements();
				return;
			}
			else
			{
				this.NotEnoughCoins();
				return;
			}
		}
		else
		{
			return;
		}
	}
	
	/// <summary>
	/// Same consumable flow as OnBuyBoost, for super boosts.
	/// </summary>
	protected void OnBuySuperBoost()
	{
		GameData.CoinsToSpend = PlayerData.Coins;
		if (GameData.CoinsToSpend >= PlayerData.SuperBoostPrice)
		{
			PlayerData.Coins -= PlayerData.SuperBoostPrice;
			PlayerData.SuperBoost++;
			GameData.CoinsToSpend = PlayerData.Coins;
			GameData.SuperBoostQuantity = PlayerData.SuperBoost;
			AudioManager.PlayShopUpgrade();
			this.StoreButtonSuperBoost.Level = PlayerData.SuperBoost;
			this.m_CoinCountString = Utility.NumberWithCommas(GameData.CoinsToSpend);
		}
		else
		{
			this.NotEnoughCoins();
		}
	}
	
	/// <summary>
	/// Same consumable flow as OnBuyBoost, for super resurrections.
	/// </summary>
	protected void OnBuySuperResurrection()
	{
		GameData.CoinsToSpend = PlayerData.Coins;
		if (GameData.CoinsToSpend >= PlayerData.SuperResurrectionPrice)
		{
			PlayerData.Coins -= PlayerData.SuperResurrectionPrice;
			PlayerData.SuperResurrection++;
			GameData.CoinsToSpend = PlayerData.Coins;
			GameData.SuperResurrectionQuantity = PlayerData.SuperResurrection;
			this.StoreButtonSuperResurrection.Level = PlayerData.SuperResurrection;
			AudioManager.PlayShopUpgrade();
			this.m_CoinCountString = Utility.NumberWithCommas(GameData.CoinsToSpend);
		}
		else
		{
			this.NotEnoughCoins();
		}
	}
	
	/// <summary>
	/// Same upgrade flow as OnBuyCoinMultiplier, for time slow; the GameData level field is spelled
	/// TimeSlowlevel.
	/// </summary>
	protected void OnBuyTimeSlow()
	{
		if (GameData.TimeSlowlevel < 5)
		{
			if (GameData.CoinsToSpend >= PlayerData.TimeSlowPrices[GameData.TimeSlowlevel])
			{
				if (PlayerData.Coins < PlayerData.TimeSlowPrices[GameData.TimeSlowlevel])
				{
					if (PlayerData.TimeSlow > 0)
					{
						PlayerData.TimeSlow--;
					}
					this.MessageBox.showConfirmBox(string.Empty, "Cheating is bad.");
				}
				else
				{
					PlayerData.TimeSlow++;
				}
				PlayerData.Coins -= PlayerData.TimeSlowPrices[GameData.TimeSlowlevel];
				if (PlayerData.Coins < 0)
				{
					PlayerData.Coins = 0;
				}
				GameData.CoinsToSpend = PlayerData.Coins;
				GameData.TimeSlowlevel = PlayerData.TimeSlow;
				this.StoreButtonTimeSlow.Level = PlayerData.TimeSlow;
				this.StoreButtonTimeSlow.MonetaryAmount = PlayerData.TimeSlowPrices[GameData.TimeSlowlevel];
				AudioManager.PlayShopUpgrade();
				this.m_CoinCountString = Utility.NumberWithCommas(GameData.CoinsToSpend);
				this.CheckForAchievements();
				return;
			}
			else
			{
				this.NotEnoughCoins();
				return;
			}
		}
		else
		{
			return;
		}
	}
	
	/// <summary>
	/// Same upgrade flow as OnBuyCoinMultiplier, for triple value.
	/// </summary>
	protected void OnBuyTripleValue()
	{
		if (GameData.TripleValueLevel < 5)
		{
			if (GameData.CoinsToSpend >= PlayerData.TripleValuePrices[GameData.TripleValueLevel])
			{
				if (PlayerData.Coins < PlayerData.TripleValuePrices[GameData.TripleValueLevel])
				{
					if (PlayerData.TripleValue > 0)
					{
						PlayerData.TripleValue--;
					}
					this.MessageBox.showConfirmBox(string.Empty, "Cheating is bad");
				}
				else
				{
					PlayerData.TripleValue++;
				}
				PlayerData.Coins -= PlayerData.TripleValuePrices[GameData.TripleValueLevel];
				if (PlayerData.Coins < 0)
				{
					PlayerData.Coins = 0;
				}
				GameData.CoinsToSpend = PlayerData.Coins;
				GameData.TripleValueLevel = PlayerData.TripleValue;
				this.StoreButtonTripleValue.Level = PlayerData.TripleValue;
				this.StoreButtonTripleValue.MonetaryAmount = PlayerData.TripleValuePrices[GameData.TripleValueLevel];
				AudioManager.PlayShopUpgrade();
				this.m_CoinCountString = Utility.NumberWithCommas(GameData.CoinsToSpend);
				this.CheckForAchievements();
				return;
			}
			else
			{
				this.NotEnoughCoins();
				return;
			}
		}
		else
		{
			return;
		}
	}
	
	/// <summary>
	/// Starts the store purchase only; the reward is granted in purchaseSuccessful when the IAP
	/// success event arrives.
	/// </summary>
	protected void OnRemoveAdsBought()
	{  
		this.purchaseProduct("removeadsbutton_vikingsNON");    
	}

    /// <summary>
    /// Credits 4,999 coins to both the persisted balance and the mirror, then
    /// ConstructCoinCountTextures re-measures the longer string and re-centres the coin group.
    /// Packs B, C and E below add 50,000, 300,000 and 1,000,000 coins the same way.
    /// </summary>
    protected void OnCoinAPurchaseBought()
    {
		PlayerData.Coins += 4999;
		GameData.CoinsToSpend += 4999;
		this.ConstructCoinCountTextures();
		AudioManager.PlayShopUpgrade();
		this.m_CoinCountString = Utility.NumberWithCommas(GameData.CoinsToSpend);
	}
	
	protected void OnCoinAPurchasePressed()
	{
		this.purchaseProduct("coinpack1");
	}
	
	protected void OnCoinBPurchaseBought()
	{
		PlayerData.Coins += 50000;
		GameData.CoinsToSpend += 50000;
		this.ConstructCoinCountTextures();
		AudioManager.PlayShopUpgrade();
		this.m_CoinCountString = Utility.NumberWithCommas(GameData.CoinsToSpend);
	}
	
	protected void OnCoinBPurchasePressed()
	{
		this.purchaseProduct("coinpack2");
	}
	
	protected void OnCoinCPurchaseBought()
	{
		PlayerData.Coins += 300000;
		GameData.CoinsToSpend += 300000;
		this.ConstructCoinCountTextures();
		AudioManager.PlayShopUpgrade();
		this.m_CoinCountString = Utility.NumberWithCommas(GameData.CoinsToSpend);
	}
	
	protected void OnCoinCPurchasePressed()
	{
		this.purchaseProduct("coinpack3");
	}
	
	/// <summary>
	/// Grants the resource pack once, guarded by the ResourcePack preference: 150,000 coins, skins
	/// H and Ninja, and two each of double jumps, resurrections, boosts and super boosts, with each
	/// count copied to GameData and its store row. The preference is set afterwards, so a repeated
	/// success event grants nothing, and OnBackPressed leaves the screen.
	/// </summary>
	protected void OnCoinDPurchaseBought()
	{
		if (PlayerPrefs.GetInt("ResourcePack", 0) != 1)
		{
			PlayerData.Coins += 150000;
			GameData.CoinsToSpend += 150000;
			this.ConstructCoinCountTextures();
			PlayerData.SkinHUnlocked = 1;
			PlayerData.SkinNinjaUnlocked = 1;
			this.UpdateSkins();
			PlayerData.DoubleJump += 2;
			GameData.DoubleJumpQuantity = PlayerData.DoubleJump;
			// These store rows are created in ConstructStore, so this grant relies on the store
			// having been opened before.
			this.StoreButtonDoubleJump.Level = PlayerData.DoubleJump;
			PlayerData.Resurrection += 2;
			GameData.ResurrectionQuantity = PlayerData.Resurrection;
			this.StoreButtonResurrection.Level = PlayerData.Resurrection;
			PlayerData.Boost += 2;
			GameData.BoostQuantity = PlayerData.Boost;
			this.StoreButtonBoost.Level = PlayerData.Boost;
			PlayerData.SuperBoost += 2;
			GameData.SuperBoostQuantity = PlayerData.SuperBoost;
			this.StoreButtonSuperBoost.Level = PlayerData.SuperBoost;
			this.UpdateSkins();
			PlayerPrefs.SetInt("ResourcePack", 1);
			AudioManager.PlayShopUpgrade();
			this.m_CoinCountString = Utility.NumberWithCommas(GameData.CoinsToSpend);
			this.OnBackPressed();
		}
	}
	
	protected void OnCoinDPurchasePressed()
	{
		this.purchaseProduct("resourcepack");
	}
	
	protected void OnCoinEPurchaseBought()
	{
		PlayerData.Coins += 1000000;
		GameData.CoinsToSpend += 1000000;
		this.ConstructCoinCountTextures();
		AudioManager.PlayShopUpgrade();
		this.m_CoinCountString = Utility.NumberWithCommas(GameData.CoinsToSpend);
	}
	
	protected void OnCoinEPurchasePressed()
	{
		this.purchaseProduct("coinpack4");
	}
	
	/// <summary>
	/// Grants 1,000 coins at once, hides the button, and persists FacebookLiked so
	/// ConstructMoreCoinsTextures hides the button on later builds too. UpdateCoinCount then copies
	/// the new balance into the mirror and the coin text.
	/// </summary>
	protected void OnFacebookLikePressed()
	{
		this.GUIMoreCoins.ButtonFacebookLike.Active = false;
		PlayerData.Coins += 1000;
		PlayerData.FacebookLiked = 1;
		base.StartCoroutine(this.OpenFacebookPage());
		this.UpdateCoinCount();
	}

	/// <summary>
	/// Until the page has been liked, the press ends the run and opens the more-coins screen, where
	/// the like reward is offered. After that it marks the run as posted, so later presses during
	/// the same death screen do nothing.
	/// </summary>
	private void OnFacebookPressed()
	{
		if (!GameData.HasPostedToFacebook)
		{
			if (PlayerData.FacebookLiked == 0)
			{
				this.OnHomePressed();
				this.OnMoreCoinsPressed();
			}
			else
			{
				GameData.HasPostedToFacebook = true;
				StringBuilder stringBuilder = new StringBuilder();
				stringBuilder.Append("I just got a massive score of ");
				stringBuilder.Append(Utility.NumberWithCommas((int)GameData.ScoreThisRun));
				stringBuilder.Append(" on Crazy Vicking Run! Try and beat me by downloading Crazy Vicking Run!");
			}
		}
	}
	
	/// <summary>
	/// Ends the current run and opens the more-coins screen straight from gameplay.
	/// </summary>
	private void OnFreeCoinsPressed()
	{
      templeRunobject.EndGame();
      OpenMoreCoins();
      AudioManager.PlayAmbientStreet();
      AudioManager.PlayMenuForward();
	}
	
	private void OnGameCenterAchievementsPressed()
	{
	}
	
	private void OnGameCenterPressed()
	{
	}
	
	/// <summary>
	/// Unity calls this once or more per frame for GUI events. The skin is reset on each call
	/// because the handlers change styles. The achievement toast is drawn after the state's screen,
	/// so it sits on top of every screen.
	/// </summary>
	public void OnGUI()
	{
		GUI.skin = this.SkinOptions;
		switch (GameData.GameState)
		{
			case GameState.MainMenu:
			{
				this.OnGUIMainMenu();
				break;
			}
			case GameState.MenuStatistics:
			{
				this.OnGUIStatistics();
				break;
			}
			case GameState.MenuOptions:
			{
				this.OnGUIOptions();
				break;
			}
			case GameState.MenuStore:
			{
				this.OnGUIStore();
				break;
			}
			case GameState.MenuMoreCoins:
			{
				this.OnGUIMoreCoins();
				break;
			}
			case GameState.Playing:
			{
				this.OnGUIPlaying();
				break;
			}
			case GameState.Pause:
			{
				this.OnGUIPause();
				break;
			}
			case GameState.Death:
			{
				this.OnGUIDeath();
				break;
			}
		}
		if (this.m_AchievementShowing)
		{
			this.AchievementControl.OnDraw(this.m_ScreenRect);
		}
	}
	
	/// <summary>
	/// The panel and Run Again are separate roots, so both are drawn. The high-score star and text
	/// use the rects UpdateDeathMenu recomputes every frame.
	/// </summary>
	private void OnGUIDeath()
	{
		GUIGameover.ControlBackPanel.OnDraw(this.m_ScreenRect);
		GUIGameover.ControlRunAgainButton.OnDraw(this.m_ScreenRect);
		if (GameData.HitHighscore)
		{
			GUI.DrawTexture(GUIGameover.RectHighScoreStar, GUIGameover.TextureHighScoreStar);
			GUI.DrawTexture(GUIGameover.RectHighScoreText, GUIGameover.TextureHighScoreText);
		}
	}
	
	/// <summary>
	/// Drawing Play also draws its child buttons (achievements, settings, store).
	/// </summary>
	private void OnGUIMainMenu()
	{
		GUI.DrawTexture(this.m_LogoRect, this.m_Logo.Texture);
		this.m_GUIMainMenuPlayButton.OnDraw(this.m_ScreenRect);
	}
	
	/// <summary>
	/// A dimming overlay under the title and coin count; drawing the bronze button draws the whole
	/// chain of purchase buttons.
	/// </summary>
	private void OnGUIMoreCoins()
	{
		GUI.DrawTexture(this.m_ScreenRect, this.m_FadeTexture);
		GUI.DrawTexture(this.MoreCoinsTitleRect, this.MoreCoinsTitleTexture);
		this.DrawCoins();
		this.GUIMoreCoins.ButtonCoinPurchaseA.OnDraw(this.m_ScreenRect);
		this.GUIMoreCoins.ButtonFacebookLike.OnDraw(this.m_ScreenRect);
		this.GUIMoreCoins.ButtonTwitterLike.OnDraw(this.m_ScreenRect);
		this.GUIMoreCoins.ButtonRestore.OnDraw(this.m_ScreenRect);
		this.m_ControlBackButton.OnDraw(this.m_ScreenRect);
	}
	
	/// <summary>
	/// Each slider draws right after its title; the plus and minus markers and Back are drawn last,
	/// on top.
	/// </summary>
	private void OnGUIOptions()
	{
		GUI.DrawTexture(this.m_ScreenRect, this.m_FadeTexture);
		GUI.DrawTexture(this.OptionsTitleRect, this.OptionsHeaderTexture.Texture);
		if (this.OptionsSensitivityTexture.Texture != null)
		{
			GUI.DrawTexture(this.OptionsSensitivityRect, this.OptionsSensitivityTexture.Texture);
		}
		this.m_SensitivitySlider.OnGUI(0f);
		if (this.OptionsSensitivityTexture.Texture != null)
		{
			GUI.DrawTexture(this.OptionsSoundRect, this.OptionsSoundTexture.Texture);
		}
		this.m_SoundSlider.OnGUI(0f);
		if (this.OptionsSensitivityTexture.Texture != null)
		{
			GUI.DrawTexture(this.OptionsMusicRect, this.OptionsMusicTexture.Texture);
		}
		this.m_MusicSlider.OnGUI(0f);
		this.MinusA.OnDraw(this.m_ScreenRect);
		this.MinusB.OnDraw(this.m_ScreenRect);
		this.MinusC.OnDraw(this.m_ScreenRect);
		this.PlusA.OnDraw(this.m_ScreenRect);
		this.PlusB.OnDraw(this.m_ScreenRect);
		this.PlusC.OnDraw(this.m_ScreenRect);
		this.m_ControlBackButton.OnDraw(this.m_ScreenRect);
	}
	
	private void OnGUIPause()
	{
		GUI.DrawTexture(this.m_ScreenRect, this.m_FadeTexture);
		GUI.DrawTexture(this.PauseTitleRect, this.PauseTitleTexture);
		GUIPause.ControlBackPanel.OnDraw(this.m_ScreenRect);
	}
	
	/// <summary>
	/// GUI.Button both draws and hit-tests, and the &amp;&amp; short-circuit means a button whose
	/// conditions fail is neither drawn nor clickable. The pause button is hidden during camera
	/// cutscenes. Pausing fires the ad calls, sets timeScale to 0 and fills the pause labels.
	/// </summary>
	private void OnGUIPlaying()
	{
		if (!GameData.IsCameraInCutscene && GUI.Button(this.HUDPauseButtonRect, string.Empty, this.StylePauseButton))
		{
			AppLovin.ShowInterstitial();
			AdBuddizBinding.ShowAd();
			Debug.Log ("Onpause");			
			GameData.GameState = GameState.Pause;
            Time.timeScale = 0f;
            GUIPause.LabelScoreText.DrawText = Utility.NumberWithCommas((int)GameData.ScoreThisRun);
            GUIPause.LabelDistanceText.DrawText = Utility.NumberWithCommas(GameData.DistanceThisRun);
            GUIPause.LabelCoinsText.DrawText = Utility.NumberWithCommas(GameData.CoinsCollectedOnRun);
            GUIPause.LabelMultiplierText.DrawText = (GameData.ScoreMultiplier + GameData.ScoreCoinMultiplier).ToString();
		}
		// Power-up buttons exist only in the first 50 meters of a run. Super resurrection needs
		// stock and no resurrection already active.
		if (GameData.DistanceThisRun < 50)
		{
			if (!GameData.IsSuperResurrectionActive && !GameData.IsResurrectionActive && ((GameData.SuperResurrectionQuantity > 0) && GUI.Button(this.HUDTextures.RectSuperResurrection, string.Empty, this.HUDTextures.ButtonSuperResurrection)))
			{
				GamePlayer gamePlayer = UnityEngine.Object.FindObjectOfType(typeof(GamePlayer)) as GamePlayer;
				if (gamePlayer != null)
				{
					gamePlayer.ActivateSuperResurrection();
					if (this.StoreButtonSuperResurrection != null)
					{
						this.StoreButtonSuperResurrection.Level = PlayerData.SuperResurrection;
					}
				}
			}
			// Boost needs stock or the permanent unlock, and no boost of either kind already
			// running. Stock is spent unless the unlock is permanent. Every pickup is then
			// returned to the pool and cleared from all track cells.
			if (!GameData.IsBoosting)
			{
				if (!GameData.IsSuperBoosting && (GameData.BoostQuantity > 0 || PlayerData.PermaBoost == 1) && GUI.Button(this.HUDTextures.RectBoost, string.Empty, this.HUDTextures.ButtonBoost))
				{
					if (PlayerData.PermaBoost == 0)
					{
						GameData.BoostQuantity--;
						PlayerData.Boost = GameData.BoostQuantity;
						if (this.StoreButtonBoost != null)
						{
							this.StoreButtonBoost.Level = GameData.BoostQuantity;
						}
					}
					GameData.IsBoosting = true;
					GamePlayer gamePlayer = UnityEngine.Object.FindObjectOfType(typeof(GamePlayer)) as GamePlayer;
					if (gamePlayer != null)
					{
						gamePlayer.SetPlayerAsPowered();
					}
					foreach (stCell cell in templeRunobject.m_cells)
					{
						if (cell.PowerUp == null)
						{
							continue;
						}
						PoolingManager.Recycle(cell.PowerUp.mesh);
						cell.PowerUp = null;
					}
				}
			}
			// Super boost follows the same rules as boost and is hidden while either boost runs.
			if (!GameData.IsBoosting && !GameData.IsSuperBoosting)
			{
				if ((GameData.SuperBoostQuantity > 0 || PlayerData.PermaSuperBoost == 1) && GUI.Button(this.HUDTextures.RectSuperBoost, string.Empty, this.HUDTextures.ButtonSuperBoost))
				{
					if (PlayerData.PermaSuperBoost == 0)
					{
						GameData.SuperBoostQuantity--;
						PlayerData.SuperBoost = GameData.SuperBoostQuantity;
						if (this.StoreButtonSuperBoost != null)
						{
							this.StoreButtonSuperBoost.Level = GameData.SuperBoostQuantity;
						}
					}
					Debug.Log("SuperBoost" + PlayerData.PermaSuperBoost);
					GameData.IsSuperBoosting = true;
					GamePlayer gamePlayer = UnityEngine.Object.FindObjectOfType(typeof(GamePlayer)) as GamePlayer;
					if (gamePlayer != null)
					{
						gamePlayer.SetPlayerAsPowered();
					}
					foreach (stCell cell in templeRunobject.m_cells)
					{
						if (cell.PowerUp == null)
						{
							continue;
						}
						PoolingManager.Recycle(cell.PowerUp.mesh);
						cell.PowerUp = null;
					}
				}
			}
		}
        // The score string is refreshed by UpdateHUD. The fill rect is drawn before the bar frame
        // so the frame sits on top.
        GUI.Label(this.HUDScoreRect, score, this.StyleScoreRect);
        GUI.Label(this.HUDCoinsRect, GameData.CoinHUDString, this.StyleGameText);
        GUI.DrawTexture(this.HUDMultiplierFillRect, this.HUDTextures.HUDMultiplierFill);
        GUI.DrawTexture(this.HUDMultiplierRect, this.HUDTextures.HUDMultiplierTexture);
        GUI.skin = this.SkinOptions;
        GUI.Label(this.HUDMultiplierTextRect, string.Concat(GameData.ScoreMultiplier + GameData.ScoreCoinMultiplier, "x"), this.StyleGameOverUpgradesAvailable);
        if (GameData.MultiplierGlowTime > 0f)
        {
            GUI.DrawTexture(this.HUDMultiplierGlowRect, this.HUDTextures.HUDMultiplierGlow);
        }
        // The sliding panels are drawn while their offset is above -150, i.e. while at least part
        // of them is on screen.
        if (this.HeroBashRectOffset > -150f)
        {
            this.m_GUIHerosBashedControl.OnDraw(this.m_ScreenRect);
        }
        if (this.DistanceRectDisplayOffset > -150f)
        {
            this.m_GUIDistanceControl.OnDraw(this.m_ScreenRect);
        }
        if (GameData.DoubleJumpQuantity > 0)
        {
            Debug.Log("Quant" + GameData.DoubleJumpQuantity);
            this.m_GUIDoubleJumpsRemaining.OnDraw(this.m_ScreenRect);
        }
        // The resurrection counter is shown only when one can be used: stock above 0, cooldown
        // over, and no resurrection already active.
        if ((GameData.ResurrectionQuantity > 0) && ((GameData.ResurrectionCooldownLeft <= 0f) && (!GameData.IsResurrectionActive && !GameData.IsSuperResurrectionActive)))
        {
            this.m_GUIResurrectionsRemaining.OnDraw(this.m_ScreenRect);
        }
        if (GameData.IsInTutorial)
        {
            this.GUITutorial.ControlHeroBashTexture.OnDraw(this.m_ScreenRect);
            this.GUITutorial.ControlUpArrow.OnDraw(this.m_ScreenRect);
            this.GUITutorial.ControlDownArrow.OnDraw(this.m_ScreenRect);
            this.GUITutorial.ControlLeftArrow.OnDraw(this.m_ScreenRect);
            this.GUITutorial.ControlRightArrow.OnDraw(this.m_ScreenRect);
        }
		if (this.m_CountdownTimerControl != null)
		{
			this.m_CountdownTimerControl.OnDraw(this.m_ScreenRect);
		}
	}
	
	/// <summary>
	/// Scroll arrows appear only when there is more content in that direction and bob by
	/// m_ArrowOffset.
	/// </summary>
	private void OnGUIStatistics()
	{
		GUI.DrawTexture(this.m_ScreenRect, this.m_FadeTexture);
		GUIAchievements.RectAchievements.OnDraw(this.m_ScreenRect);
		GUIAchievements.TextureControlTitle.OnDraw(this.m_ScreenRect);
		this.m_ControlBackButton.OnDraw(this.m_ScreenRect);
		if (!GUIAchievements.RectAchievements.IsScrollAtTop())
		{
			GUI.DrawTexture(new Rect(this.m_ArrowXPos, this.m_UpArrowYPos + this.m_ArrowOffset, this.m_ArrowWidth, this.m_ArrowHeight), this.UpArrow);
		}
		if (!GUIAchievements.RectAchievements.IsScrollAtBottom())
		{
			GUI.DrawTexture(new Rect(this.m_ArrowXPos, this.m_DownArrowYPos + this.m_ArrowOffset, this.m_ArrowWidth, this.m_ArrowHeight), this.DownArrow);
		}
	}
	
	/// <summary>
	/// The store list itself is a scene object updated in OnUpdate; this draws the title, coins,
	/// buttons and scroll hints around it.
	/// </summary>
	private void OnGUIStore()
	{
		GUI.DrawTexture(this.m_ScreenRect, this.m_FadeTexture);
		GUI.DrawTexture(this.StoreTitleRect, this.StoreTextures.StoreTitleTexture.Texture);
		this.DrawCoins();
		this.m_BuyMoreCoins.OnDraw(this.m_ScreenRect);
		this.m_ControlBackButton.OnDraw(this.m_ScreenRect);
		if (this.m_TouchScroll.CanShowUpArrow())
		{
			GUI.DrawTexture(new Rect(this.m_ArrowXPos, this.m_UpArrowYPos + this.m_ArrowOffset, this.m_ArrowWidth, this.m_ArrowHeight), this.UpArrow);
		}
		if (this.m_TouchScroll.CanShowDownArrow())
		{
			GUI.DrawTexture(new Rect(this.m_ArrowXPos, this.m_DownArrowYPos + this.m_ArrowOffset, this.m_ArrowWidth, this.m_ArrowHeight), this.DownArrow);
		}
	}
	
	/// <summary>
	/// Ends the run and resets sounds and scenery. The switch to the main menu happens only when
	/// the object at that scene path exists; otherwise GameState keeps its current value.
	/// </summary>
	private void OnHomePressed()
	{
		   templeRunobject.EndGame();
		if (GameObject.Find("PlayHavenRequests/PlayHavenMainMenu") != null)
		{
			this.OpenMenu();
		}
		AudioManager.PlayAmbientStreet();
		AudioManager.PlayMenuBack();
		Characters.Deactivate();
		Characters.Back.SetActiveRecursively(false);
		if (LensFlareObj != null)
		{
			LensFlareObj.SetActiveRecursively(true);
		}
	}
	
	private void OnIOSPressed()
	{
		Utility.OpenURL("website");
	}
	
	/// <summary>
	/// Opens the store from the main menu and hides the character models and their backdrop.
	/// </summary>
	private void OnMenuStorePressed()
	{
		this.OpenStore();
		Characters.Deactivate();
		AudioManager.PlayMenuForward();
		Characters.Back.SetActiveRecursively(false);
	}
	
	/// <summary>
	/// Records whether the more-coins screen was reached from the store, so OnBackPressed can
	/// return there. The store list is hidden because it is a scene object that would otherwise
	/// stay visible.
	/// </summary>
	private void OnMoreCoinsPressed()
	{
		if (GameData.GameState == GameState.MenuStore)
		{
			this.m_WasInStore = true;
		}
		this.OpenMoreCoins();
		AudioManager.PlayMenuForward();
		this.m_TouchScroll.gameObject.active = false;
	}
	
	private void OnMoreGamesPressed()
	{		
		Utility.OpenURL("website");
	}
	
	/// <summary>
	/// Starts a new run: hides the banner, recomputes the score multiplier, releases every menu
	/// texture, clears the tutorial flags and the boost flags, and restores the in-game scenery
	/// that the death screen hid.
	/// </summary>
	private void OnPlayPressed()
	{
		if (GameObject.Find("RevMob") != null)
		{
			GameObject.Find("RevMob").GetComponent<RevMobAds>().HideBanner();
		}
		this.cancelArrows = false;
		this.UpdateAchievements();
		this.UnloadUnneededMenuResources();
		this.m_TutorialDisplayTime = 0f;
		this.m_TutorialHeroBashShown = false;
		this.m_TutorialJumpShown = false;
		this.m_TutorialSlideShown = false;
		this.m_TutorialCornersShown = false;
		this.m_TutorialLeanShown = false;
		this.m_TutorialMultiplierShown = false;
		templeRunobject.StartNewGame();
		GameData.MovingBackBarDown = false;
        this.m_SentFacebookScore = false;
		AudioManager.Manager.PlaySound(AudioManager.Manager.MenuBongoTry);
		Characters.Deactivate();
		Characters.Back.SetActiveRecursively(false);
		if (LensFlareObj != null)
		{
			LensFlareObj.SetActiveRecursively(true);
		}
		resetData();
	}
	
	/// <summary>
	/// OpenMenu switches to the main menu before the player is killed, and the state is set to
	/// MainMenu again afterwards, so the menu state holds whatever state KillPlayer leaves behind.
	/// </summary>
	private void OnQuitToMenu()
	{
		this.OpenMenu();
		GamePlayer gamePlayer = UnityEngine.Object.FindObjectOfType(typeof(GamePlayer)) as GamePlayer;
		if (gamePlayer != null)
		{
			gamePlayer.KillPlayer("menu");
		}
		GameData.GameState = GameState.MainMenu;
		templeRunobject.EndGame();
		AudioManager.PlayAmbientStreet();
		AudioManager.PlayMenuBack();
		Characters.Deactivate();
		Characters.Back.SetActiveRecursively(false);
		if (LensFlareObj != null)
		{
			LensFlareObj.SetActiveRecursively(true);
		}
	}
	
	protected void OnRestorePressed()
	{     
		IAP.restoreCompletedTransactions();
	}
	
	/// <summary>
	/// Restores time and gameplay, then runs a three-second countdown during which
	/// GameData.IsPaused stays true.
	/// </summary>
	private void OnResumePressed()
	{
		this.ResumeGame();
		this.PlayCountdownTimer();
	}
	
	/// <summary>
	/// Starts another run, first equipping the skin centred in the carousel if it is unlocked;
	/// otherwise the same resets as OnPlayPressed, through RunAgain instead of StartNewGame.
	/// </summary>
	private void OnRunAgainPressed()
	{
		this.UpdateAchievements();
		this.UpdateCharacterSkin();
		this.m_TutorialDisplayTime = 0f;
		this.m_TutorialHeroBashShown = false;
		this.m_TutorialJumpShown = false;
		this.m_TutorialSlideShown = false;
		this.m_TutorialCornersShown = false;
		this.m_TutorialLeanShown = false;
		this.m_TutorialMultiplierShown = false;
		this.cancelArrows = false;
        templeRunobject.RunAgain();
        this.m_SentFacebookScore = false;
		AudioManager.PlayMenuForward();
		Characters.Deactivate();
		Characters.Back.SetActiveRecursively(false);
		if (LensFlareObj != null)
		{
			LensFlareObj.SetActiveRecursively(true);
		}
		resetData();
	}
	
	/// <summary>
	/// Clears the super resurrection and boost flags so a new run cannot inherit them from the
	/// previous one.
	/// </summary>
	private void resetData() {
		Debug.Log("RESET!");
		GameData.IsSuperResurrectionActive = false;
		GameData.IsBoosting = GameData.IsSuperBoosting = false;
	}
	
	/// <summary>
	/// Fires the ad calls, then opens the options screen.
	/// </summary>
	private void OnSettingsPressed()
	{
		AppLovin.ShowInterstitial();
		AdBuddizBinding.ShowAd();
		this.OpenOptions();
		AudioManager.PlayMenuForward();
	}
	
	/// <summary>
	/// Ends any run, restores the menu scenery and ambient sound, then opens the store.
	/// </summary>
	private void OnStorePressed()
	{
		templeRunobject.EndGame();
		AudioManager.PlayAmbientStreet();
		AudioManager.PlayMenuForward();
		Characters.Deactivate();
		Characters.Back.SetActiveRecursively(false);
		if (LensFlareObj != null)
		{
			LensFlareObj.SetActiveRecursively(true);
		}
		this.OpenStore();
	}
	
	/// <summary>
	/// Swipes move the carousel only on the death screen: a left swipe goes to the next skin (left
	/// = true), a right swipe to the previous one.
	/// </summary>
	private void OnSwipeReceived(object sender, InputManager.Swipe s)
	{
		if (GameData.GameState == GameState.Death)
		{
			if (s == InputManager.Swipe.Left)
			{
				base.StartCoroutine(this.MoveCurrentSkinSelection(this.m_CurrentSelectedSkin, true, false));
			}
			if (s == InputManager.Swipe.Right)
			{
				base.StartCoroutine(this.MoveCurrentSkinSelection(this.m_CurrentSelectedSkin, false, false));
			}
		}
	}
	
	/// <summary>
	/// Grants 250 coins, hides the button and persists TwitterLiked before opening the page, then
	/// syncs the coin mirror and text.
	/// </summary>
	protected void OnTwitterLikePressed()
	{
		this.GUIMoreCoins.ButtonTwitterLike.Active = false;
		PlayerData.TwitterLiked = 1;
		PlayerData.Coins += 250;
		this.ClickTwitterBanner();
		this.UpdateCoinCount();
	}
	
	/// <summary>
	/// Opens the page and, when the analytics tracker object exists, records a 250-coin business
	/// event.
	/// </summary>
	private void ClickTwitterBanner()
	{
		Application.OpenURL("http://www.Twitter.com/ExampleStudio");
		if (GameObject.Find("GA_SystemTracker") != null)
		{
			GA.API.Business.NewEvent("ANDFreeCoins: Twitter", "Coins", 250);
		}
	}
	
	/// <summary>
	/// Tries the app link first. A successful switch to the app triggers OnApplicationPause,
	/// setting leftApp; if it is still false one second later, the web page is opened instead.
	/// WaitForSeconds uses scaled time, so this assumes timeScale is not 0.
	/// </summary>
	private IEnumerator OpenFacebookPage()
	{
		leftApp = false;
		Application.OpenURL("fb://profile/000000000000000");
		if (GameObject.Find("GA_SystemTracker") != null)
		{
			GA.API.Business.NewEvent("ANDFreeCoins: Facebook", "Coins", 1000);
		}
		yield return new WaitForSeconds(1f);
		if (!leftApp)
		{
			Application.OpenURL("http://www.Facebook.com/ExampleStudio");
		}
	}
	
	/// <summary>
	/// Marks the share as done for this death screen. Players who have not liked the page yet are
	/// sent to the more-coins screen; otherwise the page opens.
	/// </summary>
	private void OnTwitterPressed()
	{
		if (!GameData.HasPostedToTwitter)
		{
			GameData.HasPostedToTwitter = true;
			if (PlayerData.TwitterLiked == 0)
			{
				this.OnHomePressed();
				this.OnMoreCoinsPressed();
			}
			else
			{
				this.ClickTwitterBanner();
			}
		}
	}
	
	private void OnUnlockCostumePressed()
	{
	}
	
	/// <summary>
	/// Public per-frame update for the current state. Escape quits from the main menu and goes back
	/// from the sub-screens. The store re-activates its list if something hid it. The scene HUD
	/// panels are shown only during Playing, and the achievement toast is updated in every state.
	/// </summary>
	public void OnUpdate()
	{
		switch (GameData.GameState)
		{
			case GameState.MainMenu:
			{
				this.m_GUIMainMenuPlayButton.OnUpdate(this.m_ScreenRect);
				if (Input.GetKeyDown(KeyCode.Escape))
				{
					Application.Quit();
				}
				break;
			}
			case GameState.MenuStatistics:
			{
				GUIAchievements.RectAchievements.OnUpdate(this.m_ScreenRect);
				GUIAchievements.TextureControlTitle.OnUpdate(this.m_ScreenRect);
				this.UpdateScrollArrows();
				this.m_ControlBackButton.OnUpdate(this.m_ScreenRect);
				if (Input.GetKeyDown(KeyCode.Escape))
				{
					this.OnBackPressed();
				}
				break;
			}
			case GameState.MenuOptions:
			{
				this.UpdateOptions();
				this.m_ControlBackButton.OnUpdate(this.m_ScreenRect);
				if (Input.GetKeyDown(KeyCode.Escape))
				{
					this.OnBackPressed();
				}
				break;
			}
			case GameState.MenuStore:
			{
				this.m_TouchScroll.OnUpdate();
				if (!this.m_TouchScroll.gameObject.active)
				{
					this.m_TouchScroll.gameObject.SetActiveRecursively(true);
				}
				this.UpdateScrollArrows();
				this.m_BuyMoreCoins.OnUpdate(this.m_ScreenRect);
				this.m_ControlBackButton.OnUpdate(this.m_ScreenRect);
				if (Input.GetKeyDown(KeyCode.Escape))
				{
					this.OnBackPressed();
				}
				break;
			}
			case GameState.MenuMoreCoins:
			{
				// Polled every frame here; CheckForPurchases throttles itself.
				this.CheckForPurchases();
				this.GUIMoreCoins.ButtonCoinPurchaseA.OnUpdate(this.m_ScreenRect);
				this.GUIMoreCoins.ButtonFacebookLike.OnUpdate(this.m_ScreenRect);
				this.GUIMoreCoins.ButtonTwitterLike.OnUpdate(this.m_ScreenRect);
				this.GUIMoreCoins.ButtonRestore.OnUpdate(this.m_ScreenRect);
				this.m_ControlBackButton.OnUpdate(this.m_ScreenRect);
				if (Input.GetKeyDown(KeyCode.Escape))
				{
					this.OnBackPressed();
				}
				break;
			}
			case GameState.Playing:
			{
				this.UpdateHUD();
				break;
			}
			case GameState.Pause:
			{
				GUIPause.ControlBackPanel.OnUpdate(this.m_ScreenRect);
				this.m_ControlBackButton.OnUpdate(this.m_ScreenRect);
				break;
			}
			case GameState.Death:
			{
				this.UpdateDeathMenu();
				break;
			}
		}
		if (GameData.GameState == GameState.Playing)
		{
			this.HUDTextures.CoinPanelBack.gameObject.active = true;
			this.HUDTextures.ScorePanelBack.gameObject.active = true;
		}
		else
		{
			this.HUDTextures.CoinPanelBack.gameObject.active = false;
			this.HUDTextures.ScorePanelBack.gameObject.active = false;
		}
		this.AchievementControl.OnUpdate(this.m_ScreenRect);
	}
	
	/// <summary>
	/// Shows the death screen: activates the panel and Run Again, swaps lens flare for the carousel
	/// backdrop and resets the share flags. The carousel coroutine started by
	/// ShowCurrentSkinInCharacterSelect yields before reading firstAfterDead, so setting that flag
	/// afterwards still takes effect. A scene object named AdManager with a PlayMakerFSM must
	/// exist.
	/// </summary>
	public void OpenDeathMenu()
	{
        GUIGameover.ControlBackPanel.SetActiveRecursively(true);
        GUIGameover.ControlBackPanel.Active = false;
        GUIGameover.ControlRunAgainButton.SetActiveRecursively(true);
		if (LensFlareObj != null)
		{
			LensFlareObj.SetActiveRecursively(false);
		}
		Characters.Back.SetActiveRecursively(true);
		this.ShowCurrentSkinInCharacterSelect();
		GameData.HasPostedToFacebook = false;
		GameData.HasPostedToTwitter = false;
		this.firstAfterDead = true;
      PlayMakerFSM adManager = GameObject.Find("AdManager").GetComponent<PlayMakerFSM>();
        adManager.Fsm.Event("triggerAd");
	}
	
	/// <summary>
	/// Uses the default Facebook prompt text.
	/// </summary>
	public void OpenDeathPopup()
	{
		this.OpenDeathPopup("Submit your score to Facebook!");
	}
	
	public void OpenDeathPopup(string message)
	{
	}
	
	/// <summary>
	/// Switches to the main menu and replays the button reveal.
	/// </summary>
	private void OpenMenu()
	{
		GameData.GameState = GameState.MainMenu;
		base.StartCoroutine(this.AnimateMainMenuButtons());
	}
	
	/// <summary>
	/// Builds the screen if needed and re-centres the coin count for the current balance. When the
	/// resource pack is owned the diamond button is detached from the chain; the Count check means
	/// later opens find no child and remove nothing.
	/// </summary>
	private void OpenMoreCoins()
	{
		this.m_Logo.Unload();
		if (this.GUIMoreCoins.ButtonCoinPurchaseA == null)
		{
			this.ConstructMoreCoinsTextures();
		}
		this.ConstructCoinCountTextures();
		GameData.GameState = GameState.MenuMoreCoins;
		if (PlayerPrefs.GetInt("ResourcePack", 0) != 0)
		{
			GUIButtonControl goldLargeButton = (GUIButtonControl)this.GUIMoreCoins.ButtonCoinPurchaseA.Children[0].Children[0].Children[0];
			if (goldLargeButton.Children.Count > 0)
			{
				goldLargeButton.Children.Remove(goldLargeButton.Children[0]);
			}
		}
		base.StartCoroutine(this.AnimateMoreCoinsButtons());
	}
	
	/// <summary>
	/// Stores OpenMoreCoins as the pending m_MenuSlideFunction rather than opening the screen at
	/// once.
	/// </summary>
	protected void OpenMoreCoinsFromMessageBox()
	{
		GameData.MovingBackBarDown = false;
		this.m_MenuSlideFunction = new MenuSlideFunction(this.OpenMoreCoins);
	}
	
	/// <summary>
	/// Builds the options screen on first use, then reloads the saved settings into the sliders and
	/// mirrors, so values left unsaved by an earlier visit are dropped.
	/// </summary>
	private void OpenOptions()
	{
		if (this.m_SensitivitySlider == null)
		{
			this.ConstructOptions();
		}
		this.m_Logo.Unload();
		this.m_SensitivitySlider.sliderPos = GameData.OptionSensitivity = PlayerData.Sensitivity;
		this.m_MusicSlider.sliderPos = GameData.OptionMusicVolume = PlayerData.Music;
		this.m_SoundSlider.sliderPos = GameData.OptionSoundVolume = PlayerData.Sound;
		GameData.GameState = GameState.MenuOptions;
		this.m_ControlBackButton.Active = true;
	}
	
	/// <summary>
	/// Builds the statistics screen on first use, copies the persisted totals into GameData, then
	/// UpdateAchievements writes them into the labels and recomputes the score multiplier.
	/// </summary>
	private void OpenStatistics()
	{
		if (GUIAchievements.TextureControlTitle == null)
		{
			this.ConstructAchievements();
		}
		this.m_Logo.Unload();
		GameData.GameState = GameState.MenuStatistics;
		GameData.CoinsToSpend = PlayerData.Coins;
		GameData.CoinsTotalCollected = PlayerData.TotalCoins;
		GameData.CoinsMostCollectedOnRun = PlayerData.MostCoins;
		GameData.DistanceMostRun = PlayerData.FurthestDistance;
		GameData.DistanceTotalRun = PlayerData.TotalDistance;
		this.UpdateAchievements();
		this.m_ControlBackButton.Active = true;
	}
	
	/// <summary>
	/// Builds the store on first use. Every level and quantity is copied from PlayerData into
	/// GameData before the state switches, since the buy handlers check the GameData values.
	/// Quantity rows are reset too, because counts can change during a run.
	/// </summary>
	private void OpenStore()
	{
		GameObject gameObject = GameObject.Find("PlayHavenRequests/PlayHavenOpenStore");
		this.m_Logo.Unload();
		if (!this.StoreTextures.Constructed)
		{
			this.ConstructStore();
		}
		this.storeTimer = 1f;
		this.m_TouchScroll.gameObject.active = true;
		GameData.TimeSlowlevel = PlayerData.TimeSlow;
		GameData.SprintLevel = PlayerData.Sprint;
		GameData.InvincibilityLevel = PlayerData.Invincibility;
		GameData.CoinMultiplierLevel = PlayerData.CoinMultiplier;
		GameData.MagnetLevel = PlayerData.Magnet;
		GameData.TripleValueLevel = PlayerData.TripleValue;
		GameData.DoubleJumpQuantity = PlayerData.DoubleJump;
		GameData.ResurrectionQuantity = PlayerData.Resurrection;
		GameData.BoostQuantity = PlayerData.Boost;
		GameData.SuperBoostQuantity = PlayerData.SuperBoost;
		GameData.CoinsToSpend = PlayerData.Coins;
		GameData.GameState = GameState.MenuStore;
		this.StoreButtonDoubleJump.Level = PlayerData.DoubleJump;
		this.StoreButtonResurrection.Level = PlayerData.Resurrection;
		this.StoreButtonBoost.Level = PlayerData.Boost;
		this.StoreButtonSuperBoost.Level = PlayerData.SuperBoost;
		this.UpdateButtonText();
		this.ConstructCoinCountTextures();
		this.UpdateSkins();
		base.StartCoroutine(this.AnimateStoreButtons());
	}
	
	/// <summary>
	/// Starts the three-second resume countdown.
	/// </summary>
	private void PlayCountdownTimer()
	{
		base.StartCoroutine(this.PlayCountdownTimer(3f));
	}
	
	/// <summary>
	/// The label shows (int)(timeLeft + 1): 2.4 seconds left shows 3 and 0.3 shows 1. The frame on
	/// which timeLeft drops below 0 shows 0, and the loop then ends. The style and control are
	/// built only on the first call and reused afterwards.
	/// </summary>
	private IEnumerator PlayCountdownTimer(float time)
	{
		float timeLeft = time;
		if (this.m_CountdownTimerControl == null)
		{
			this.m_CountdownTimerStyle = new GUIStyle();
			this.m_CountdownTimerStyle.font = FontManager.Manager.GetFont(string.Empty, 70);
			this.m_CountdownTimerStyle.alignment = TextAnchor.MiddleCenter;
			this.m_CountdownTimerStyle.normal.textColor = Color.white;
			this.m_CountdownTimerControl = new GUILabelControl("3", new Rect(0f, 0f, Screen.width, Screen.height), this.m_CountdownTimerStyle, E_ScaleType.NoScale);
		}
		this.m_CountdownTimerControl.Active = true;
		GameData.IsPaused = true;
		while (timeLeft >= 0f)
		{
			timeLeft -= Time.deltaTime;
			this.m_CountdownTimerControl.DrawText = ((int)(timeLeft + 1f)).ToString();
			this.m_CountdownTimerControl.OnUpdate(this.m_ScreenRect);
			yield return new WaitForEndOfFrame();
		}
		GameData.IsPaused = false;
		this.m_CountdownTimerControl.Active = false;
	}
	
	/// <summary>
	/// Sets m_SentFacebookScore the first time; OnPlayPressed and OnRunAgainPressed clear it for
	/// each run.
	/// </summary>
	private void PostScoreToFacebook()
	{
        if (!this.m_SentFacebookScore)
        {
            this.m_SentFacebookScore = true;
        }
	}
	
	private void PostToFacebook()
	{
	}
	
	/// <summary>
	/// Restores normal time and returns to gameplay; OnResumePressed follows it with the countdown.
	/// </summary>
	private void ResumeGame()
	{
		Time.timeScale = 1f;
		GameData.GameState = GameState.Playing;
	}
	
	/// <summary>
	/// Converts fractions of the screen into pixels. Example on 640x960: (0.5, 0.25, 0.5, 0.1)
	/// gives x 320, y 240, width 320, height 96.
	/// </summary>
	public static Rect screenRect(float tx, float ty, float tw, float th)
	{
		float _x = tx * Screen.width;
		float _y = ty * Screen.height;
		float _w = tw * Screen.width;
		return new Rect(_x, _y, _w, th * Screen.height);
	}
	
	/// <summary>
	/// Assigns fonts by size through FontManager; plain fontSize values are scaled by the height
	/// multiplier, so 30 becomes 45 at a multiplier of 1.5.
	/// </summary>
	public void SetupFonts()
	{
		this.SkinOptions.box.font = FontManager.Manager.GetFont(string.Empty, 22);
		this.SkinOptions.button.font = FontManager.Manager.GetFont(string.Empty, 22);
		this.SkinOptions.label.font = FontManager.Manager.GetFont(string.Empty, 41);
		this.StyleCoinsText.fontSize = (int)(30f * DrawingSettings.HeightMultiplier);
		this.StyleMoreCoinsButton.font = FontManager.Manager.GetFont(string.Empty, 60);
		this.StyleMenuText.font = FontManager.Manager.GetFont(string.Empty, 48);
		this.StyleScoreRect.fontSize = (int)(38f * DrawingSettings.HeightMultiplier);
		this.StyleScoreRect.contentOffset = new Vector2(-25f * DrawingSettings.WidthMultiplier, 4f * DrawingSettings.HeightMultiplier);
        this.StyleGameText.fontSize = (int)(38f * DrawingSettings.HeightMultiplier);
		this.StyleGameOverStatText.font = FontManager.Manager.GetFont(string.Empty, 60);
		this.StyleDeathReason.font = FontManager.Manager.GetFont(string.Empty, 48);
		this.StyleGameOverUpgradesAvailable.font = FontManager.Manager.GetFont(string.Empty, 30);
		this.StyleDistanceText.font = FontManager.Manager.GetFont(string.Empty, 82);
	}
	
	/// <summary>
	/// Fades the toast with alpha = sin(t * 3.14): it reaches full opacity at t = 0.5 and is almost
	/// transparent at t = 1, about one second in all. m_AchievementShowing, which OnGUI uses to
	/// draw the toast, is cleared after that, alpha is reset to 1 and the coroutine waits three
	/// more seconds.
	/// </summary>
	public IEnumerator ShowAchievement()
	{
		float t = 0f;
		if (!this.m_AchievementShowing)
		{
			this.m_AchievementShowing = true;
			t = 0f;
		}
		while (t <= 1f)
		{
			t += Time.deltaTime;
			this.AchievementControl.Alpha = Mathf.Sin(t * 3.14f);
			yield return new WaitForEndOfFrame();
		}
		this.m_AchievementShowing = false;
		while (t <= 0.5f)
		{
			t += Time.deltaTime;
			this.AchievementControl.Alpha = Mathf.Sin(t * 3.14f);
			yield return new WaitForEndOfFrame();
		}
		this.AchievementControl.Alpha = 1f;
		yield return new WaitForSeconds(3f);
	}
	
	/// <summary>
	/// Starts the carousel one index before the saved skin and runs it forward, so the animation
	/// lands on the saved skin. Example: a saved skin of 0 starts at 8, and the coroutine's wrap
	/// turns 9 back into 0. The call below acts on the starting index; the coroutine calls it again
	/// after the move.
	/// </summary>
	private void ShowCurrentSkinInCharacterSelect()
	{
		Characters.Deactivate();
		this.m_CurrentSelectedSkin = PlayerData.SkinSelected;
		this.m_CurrentSelectedSkin--;
		if (this.m_CurrentSelectedSkin < 0)
		{
			this.m_CurrentSelectedSkin = 8;
		}
		if (this.m_CurrentSelectedSkin > 8)
		{
			this.m_CurrentSelectedSkin = 0;
		}
		base.StartCoroutine(this.MoveCurrentSkinSelection(this.m_CurrentSelectedSkin, true, true));
		this.DecideUnlockCostumeButton();
	}
	
	/// <summary>
	/// Plays one tutorial swipe arrow. The timer argument is overwritten with 0, so the start is
	/// decided by distance: the wait ends once DistanceThisRun reaches distance and PlayerTimer is
	/// at least 0. The arrow then glides from src to dst over one second with alpha sin(t * 3.14),
	/// peaking half-way. yield return false pauses for one frame and does not end the coroutine.
	/// </summary>
	private IEnumerator ShowTutorialArrow(GUITextureControl arrowControl, float distance, float timer, Vector2 src, Vector2 dst)
	{
		Rect drawRect = default(Rect);
		float clampedTime = 0f;
		timer = 0f;
		if (!this.cancelArrows)
		{
			yield return false;
		}
		while (GameData.PlayerTimer < timer || GameData.DistanceThisRun < distance)
		{
			if (this.cancelArrows)
			{
				yield return false;
			}
			yield return new WaitForEndOfFrame();
		}
		// Several coroutines may drive the same arrow; they take turns because each waits for a
		// later distance.
		arrowControl.Active = true;
		arrowControl.Alpha = 1f;
		while (clampedTime < 1f && !this.cancelArrows)
		{
			clampedTime += Time.deltaTime;
			drawRect.x = Mathf.Lerp(src.x, dst.x, clampedTime);
			drawRect.y = Mathf.Lerp(src.y, dst.y, clampedTime);
			arrowControl.Alpha = Mathf.Sin(clampedTime * 3.14f);
			arrowControl.OnUpdate(drawRect);
			yield return new WaitForEndOfFrame();
		}
		arrowControl.Active = false;
	}
	
	/// <summary>
	/// A 162x79 button centred horizontally, with its size scaled by width to keep its shape.
	/// </summary>
	private bool SmallButtonPressed(float height, GUIStyle buttonStyle)
	{
		return GUI.Button(new Rect(Screen.width / 2 - 81f * DrawingSettings.WidthMultiplier, height * DrawingSettings.HeightMultiplier, 162f * DrawingSettings.WidthMultiplier, 79f * DrawingSettings.WidthMultiplier), string.Empty, buttonStyle);
	}
	
	/// <summary>
	/// Subscribes the three purchase handlers; called once from Start, since each further call
	/// would add a second subscription and duplicate every reward.
	/// </summary>
	private void IAPInit()
	{
		IAP.purchaseSuccessfulEvent += this.purchaseSuccessful;
		IAP.purchaseFailedEvent += this.purchaseFailed;
		IAP.purchaseCancelledEvent += this.purchaseCancelled;
	}
	
	/// <summary>
	/// Grants the reward for a completed purchase, then logs an analytics event with the price in
	/// cents when the tracker object exists. Remove-ads is recorded in PlayerPrefs once; when the
	/// preference is already set the method returns before BuyProduct. Example: coinpack2 adds
	/// 50,000 coins. An unrecognised identifier grants nothing and only reaches BuyProduct.
	/// </summary>
	private void purchaseSuccessful(string productIdentifier)
	{
		if (productIdentifier == "removeadsbutton_vikingsNON")
		{
			if (GameObject.Find("RevMob") != null)
			{
				GameObject.Find("RevMob").GetComponent<RevMobAds>().HideBanner();
			}
			if (PlayerPrefs.GetInt("removeads", 0) == 0)
			{
				PlayerPrefs.SetInt("removeads", 1);
				PlayerPrefs.Save();
				if (this.GUIMoreCoins.ButtonRestore != null)
				{
					this.GUIMoreCoins.ButtonRestore.Active = false;
				}
				if (GameObject.Find("GA_SystemTracker") != null)
				{
					GA.API.Business.NewEvent("Purchased:RemoveAdsButton", "USD", 99);
				}
			} else {
				return;
			}
		}
		if (productIdentifier == "coinpack1")
		{
			this.OnCoinAPurchaseBought();
			if (GameObject.Find("GA_SystemTracker") != null)
			{
				GA.API.Business.NewEvent("Purchased:CoinPack1", "USD", 99);
			}
		}
		if (productIdentifier == "coinpack2")
		{
			this.OnCoinBPurchaseBought();
			if (GameObject.Find("GA_SystemTracker") != null)
			{
				GA.API.Business.NewEvent("Purchased:CoinPack2", "USD", 499);
			}
		}
		if (productIdentifier == "coinpack3")
		{
			this.OnCoinCPurchaseBought();
			if (GameObject.Find("GA_SystemTracker") != null)
			{
				GA.API.Business.NewEvent("Purchased:CoinPack3", "USD", 1999);
			}
		}
		if (productIdentifier == "coinpack4")
		{
			this.OnCoinEPurchaseBought();
			if (GameObject.Find("GA_SystemTracker") != null)
			{
				GA.API.Business.NewEvent("Purchased:CoinPack4", "USD", 4999);
			}
		}
		if (productIdentifier == "resourcepack")
		{
			this.OnCoinDPurchaseBought();
			if (GameObject.Find("GA_SystemTracker") != null)
			{
				GA.API.Business.NewEvent("Purchased:ResourcePack", "USD", 999);
			}
		}
		this.BuyProduct(productIdentifier);
	}
	public void BuyProduct(string product_id) {
		try {
			string StoreToUse="Apple";
			StoreToUse="google";
		} catch(Exception e) {
			Debug.Log("An Exception was caught with: " + e.Message);
		}
	}
	
	/// <summary>
	/// Thin wrapper so every purchase starts through IAP.purchaseProduct.
	/// </summary>
	private void purchaseProduct(string str)
	{
		IAP.purchaseProduct(str);
	}
	
	/// <summary>
	/// A failed purchase is only logged; no coins or state change.
	/// </summary>
	private void purchaseFailed(string reason)
	{
		Debug.Log("purchaseFailedEvent: " + reason);
	}
	
	private void purchaseCancelled(string reason)
	{
	}
	
	/// <summary>
	/// The order matters: screen dimensions must be detected before any multiplier is read, and
	/// saved data must be loaded before PlayerData is copied into GameData. All Start-built screens
	/// must exist before OpenMenu and the swipe and purchase handlers are attached. m_ScreenRect
	/// and the button geometry are taken from the screen size at this moment only.
	/// </summary>
	private void Start()
	{
		AppLovin.ShowInterstitial();
		AdBuddizBinding.ShowAd();
		DrawingSettings.DetectDimensions();
		GameData.LoadSavedData();
		AchievementData.LoadAchievements();
		base.useGUILayout = false;
		templeRunobject = UnityEngine.Object.FindObjectOfType(typeof(csTempleRun)) as csTempleRun;
		this.m_FadeTexture = DrawingSettings.FadeTexture;
		this.m_ScreenRect = new Rect(0f, 0f, Screen.width, Screen.height);
		this.m_ButtonXPos = Screen.width / 2 - 205f * DrawingSettings.WidthMultiplier;
		this.m_ButtonWidth = ButtonTargetWidth * DrawingSettings.WidthMultiplier;
		this.m_ButtonHeight = ButtonTargetHeight * DrawingSettings.WidthMultiplier;
		GameData.OptionSensitivity = PlayerData.Sensitivity;
		GameData.OptionMusicVolume = PlayerData.Music;
		GameData.OptionSoundVolume = PlayerData.Sound;
		this.m_MusicSource.volume = GameData.OptionMusicVolume;
		GameData.BestScore = PlayerData.BestScore;
		this.ConstructLogoRect();
		this.ConstructMainMenuButtons();
		this.ConstructCoinCountTextures();
		this.ConstructGameOverScreen();
		this.ConstructHUD();
		this.ConstructTutorial();
		this.ConstructPauseScreen();
		this.SetupFonts();
		this.UpdateSkins();
		this.OpenMenu();
		InputManager.Instance.TouchSwipe += new TouchSwipeEventHandler(OnSwipeReceived);
		this.IAPInit();
	}
	
	/// <summary>
	/// Releases the statistics textures. The controls stay in place, and OpenStatistics does not
	/// rebuild them because TextureControlTitle remains non-null.
	/// </summary>
	private void UnloadAchievements()
	{
		GUIAchievements.TextureAchievementOff.Unload();
		GUIAchievements.TextureAchievementOn.Unload();
		GUIAchievements.TextureBestScore.Unload();
		GUIAchievements.TextureCoins.Unload();
		GUIAchievements.TextureDivider.Unload();
		GUIAchievements.TextureFarthestDistance.Unload();
		GUIAchievements.TextureMostCoins.Unload();
		GUIAchievements.TextureMultiplier.Unload();
		GUIAchievements.TextureTitle.Unload();
		GUIAchievements.TextureTotalCoins.Unload();
		GUIAchievements.TextureTotalDistance.Unload();
	}
	
	/// <summary>
	/// Releases the options textures while keeping the sliders and markers that use them, so
	/// OpenOptions does not rebuild them.
	/// </summary>
	private void UnloadOptions()
	{
		this.m_SliderTexture.Unload();
		this.m_SliderThumbTexture.Unload();
		this.OptionsHeaderTexture.Unload();
		this.OptionsSensitivityTexture.Unload();
		this.OptionsMusicTexture.Unload();
		this.OptionsSoundTexture.Unload();
		this.OptionsPlus.Unload();
		this.OptionsMinus.Unload();
	}
	
	/// <summary>
	/// Releases the store textures while StoreTextures.Constructed stays true, so OpenStore reuses
	/// the existing rows.
	/// </summary>
	private void UnloadStore()
	{
		this.StoreTextures.UpgradeTextButtonTexture.Unload();
		this.StoreTextures.UpgradeMoneyIconTexture.Unload();
		this.StoreTextures.FullyUpgradedTexture.Unload();
		this.StoreTextures.BuyTextButtonTexture.Unload();
		this.StoreTextures.QuantityTexture.Unload();
		this.StoreTextures.StoreEquipTexture.Unload();
		this.StoreTextures.StoreEquippedTexture.Unload();
		this.StoreTextures.StoreGoToPackTexture.Unload();
	}
	
	/// <summary>
	/// Called when a run starts, so the menu textures are not held in memory during gameplay.
	/// </summary>
	private void UnloadUnneededMenuResources()
	{
		this.m_Logo.Unload();
		this.UnloadAchievements();
		this.UnloadOptions();
		this.UnloadStore();
	}
	
	/// <summary>
	/// Sets the score multiplier to 1 plus the number of achievements whose Progress has reached
	/// Goal: 4 completed achievements give 5. Icons and labels are updated only once the statistics
	/// screen has been built; the multiplier is recomputed every time.
	/// </summary>
	public void UpdateAchievements()
	{
		GameData.ScoreMultiplier = 1;
		for (int i = 0; i < AchievementData.Achievements.Length; i++)
		{
			if (AchievementData.Achievements[i].Progress < AchievementData.Achievements[i].Goal)
			{
				if (GUIAchievements.AchievementIcons != null)
				{
					GUIAchievements.AchievementIcons[i].DrawTex = GUIAchievements.TextureAchievementOff;
				}
			}
			else
			{
				GameData.ScoreMultiplier++;
				if (GUIAchievements.AchievementIcons != null)
				{
					GUIAchievements.AchievementIcons[i].DrawTex = GUIAchievements.TextureAchievementOn;
				}
			}
		}
		if (GUIAchievements.AchievementIcons != null)
		{
			GUIAchievements.LabelMultiplier.DrawText = GameData.ScoreMultiplier.ToString();
			GUIAchievements.LabelCoins.DrawText = Utility.NumberWithCommas(GameData.CoinsToSpend);
			GUIAchievements.LabelBestScore.DrawText = Utility.NumberWithCommas(GameData.BestScore);
			GUIAchievements.LabelMostCoins.DrawText = Utility.NumberWithCommas(GameData.CoinsMostCollectedOnRun);
			GUIAchievements.LabelFarthestDistance.DrawText = Utility.NumberWithCommas(GameData.DistanceMostRun);
			GUIAchievements.LabelTotalCoins.DrawText = Utility.NumberWithCommas(GameData.CoinsTotalCollected);
			GUIAchievements.LabelTotalDistance.DrawText = Utility.NumberWithCommas(GameData.DistanceTotalRun);
		}
	}
	
	private void UpdateButtonText()
	{
	}
	
	/// <summary>
	/// Equips the skin centred in the carousel, subject to the unlock checks in AttemptToEquipSkin.
	/// </summary>
	private void UpdateCharacterSkin()
	{
		this.AttemptToEquipSkin(this.m_CurrentSelectedSkin);
	}
	
	/// <summary>
	/// Copies the persisted balance into the mirror and the coin text, without re-centring the coin
	/// group.
	/// </summary>
	protected void UpdateCoinCount()
	{
		GameData.CoinsToSpend = PlayerData.Coins;
		this.m_CoinCountString = Utility.NumberWithCommas(GameData.CoinsToSpend);
	}

	/// <summary>
	/// Rebuilds the coin text from the mirror and re-centres the group for the new width.
	/// </summary>
	public void UpdateCoins()
	{
		this.m_CoinCountString = Utility.NumberWithCommas(GameData.CoinsToSpend);
		this.ConstructCoinCountTextures();
	}
	
	/// <summary>
	/// Runs every frame on the death screen. The labels are refilled each time; the coins label
	/// shows the spendable total, not the coins from the run.
	/// </summary>
	private void UpdateDeathMenu()
	{	
        GUIGameover.LabelScoreText.DrawText = Utility.NumberWithCommas((int)GameData.ScoreThisRun);
		StringBuilder distanceText = new StringBuilder();
		distanceText.Append(Utility.NumberWithCommas(GameData.DistanceThisRun));
		distanceText.Append("m");
        GUIGameover.LabelDistanceText.DrawText = distanceText.ToString();
        GUIGameover.LabelCoinsText.DrawText = Utility.NumberWithCommas(GameData.CoinsToSpend);
        StringBuilder multiplierText = new StringBuilder();
        multiplierText.Append((GameData.ScoreMultiplier + GameData.ScoreCoinMultiplier).ToString());
        multiplierText.Append("x");
        GUIGameover.LabelMultiplierText.DrawText = multiplierText.ToString();
        GUIGameover.ControlBackPanel.OnUpdate(this.m_ScreenRect, new Vector2(0.5f, 0f));
        GUIGameover.ControlRunAgainButton.OnUpdate(this.m_ScreenRect);
		// The high-score star pulses: its size offset moves between -20 and 0 at 60 units per
		// second, about a third of a second each way, and the star is re-centred at (screen centre
		// + 160, 110) in scaled units.
		if (this.highscoreBounceUp)
		{
			this.m_HighscoreSizeOffset += 60f * Time.deltaTime;
			if (this.m_HighscoreSizeOffset > 0f)
			{
				this.highscoreBounceUp = false;
			}
		}
		else
		{
			this.m_HighscoreSizeOffset -= 60f * Time.deltaTime;
			if (this.m_HighscoreSizeOffset < -20f)
			{
				this.highscoreBounceUp = true;
			}
		}
        Vector2 rectCenter = new Vector2(Screen.width / 2 + 160f * DrawingSettings.HeightMultiplier, 110f * DrawingSettings.HeightMultiplier);
        float widthA = (GUIGameover.TextureHighScoreStar.width + this.m_HighscoreSizeOffset) * DrawingSettings.HeightMultiplier;
        float heightA = (GUIGameover.TextureHighScoreStar.height + this.m_HighscoreSizeOffset) * DrawingSettings.HeightMultiplier;
        float widthB = GUIGameover.TextureHighScoreText.width * DrawingSettings.HeightMultiplier;
        float heightB = GUIGameover.TextureHighScoreText.height * DrawingSettings.HeightMultiplier;
        GUIGameover.RectHighScoreStar = new Rect(rectCenter.x - widthA / 2f, rectCenter.y - heightA / 2f, widthA, heightA);
        GUIGameover.RectHighScoreText = new Rect(rectCenter.x - widthB / 2f, rectCenter.y - heightB / 2f, widthB, heightB);
		// Arrow keys follow the swipe mapping: right moves to the next skin, left to the previous
		// one.
		if (Input.GetKeyDown(KeyCode.LeftArrow))
		{
			base.StartCoroutine(this.MoveCurrentSkinSelection(this.m_CurrentSelectedSkin, false, false));
		}
		if (Input.GetKeyDown(KeyCode.RightArrow))
		{
			base.StartCoroutine(this.MoveCurrentSkinSelection(this.m_CurrentSelectedSkin, true, false));
		}
		// Input.mousePosition measures y from the bottom of the screen. Clicks in the 420..580
		// band (scaled) move right beyond x 440, left below x 200, and between 290 and 380 call
		// OnUnlockCostumePressed.
		if (Input.GetMouseButtonDown(0))
		{
			if (Input.mousePosition.y > 420f * DrawingSettings.HeightMultiplier)
			{
				if (Input.mousePosition.y < 580f * DrawingSettings.HeightMultiplier)
				{
					if (Input.mousePosition.x > 440f * DrawingSettings.WidthMultiplier)
					{
						base.StartCoroutine(this.MoveCurrentSkinSelection(this.m_CurrentSelectedSkin, true, false));
					}
					if (Input.mousePosition.x < 200f * DrawingSettings.WidthMultiplier)
					{
						base.StartCoroutine(this.MoveCurrentSkinSelection(this.m_CurrentSelectedSkin, false, false));
					}
					if (Input.mousePosition.x > 290f * DrawingSettings.WidthMultiplier && Input.mousePosition.x < 380f * DrawingSettings.WidthMultiplier)
					{
						this.OnUnlockCostumePressed();
					}
				}
			}
		}
		// GetKey fires on every frame Escape is held, not only on the first.
		if (Input.GetKey(KeyCode.Escape))
		{
			this.OnHomePressed();
		}
		// The link area is the bottom-right corner, 113 pixels wide. The mouse y is flipped into
		// GUI coordinates (top-down) before the Contains test.
		Rect rect = new Rect(Screen.width - 113, Screen.height - 262f * DrawingSettings.HeightMultiplier, 113f, 262f * DrawingSettings.HeightMultiplier);
		if (rect.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y)))
		{
			GUIControl.IsMouseOverLink = true;
			if (Input.GetMouseButtonDown(0))
			{
				Utility.OpenURL("website");
			}
		}
	}
	
	/// <summary>
	/// Per-frame HUD update during a run: text, sliding panels, multiplier fill, distance popups
	/// and tutorial cards. canBoost and canSuperBoost are only re-evaluated in the first 30 meters
	/// while no boost runs.
	/// </summary>
	private void UpdateHUD()
	{
		score = ((int)GameData.ScoreThisRun).ToString();
		if (GameData.DistanceThisRun < 30 && !GameData.IsBoosting && !GameData.IsSuperBoosting)
		{
			if (GameData.BoostQuantity > 0)
			{
				canBoost = true;
			}
			else
			{
				canBoost = false;
			}
			if (GameData.SuperBoostQuantity > 0)
			{
				canSuperBoost = true;
			}
			else
			{
				canSuperBoost = false;
			}
		}
        this.HUDScoreRect = new Rect(0f, 5f * DrawingSettings.HeightMultiplier, 320f * DrawingSettings.HeightMultiplier, 64f * DrawingSettings.HeightMultiplier);
        // The coin text rect is 500 wide and right-aligned 10 scaled units from the screen edge.
        this.HUDCoinsTextureRect = new Rect(Screen.width - 80f * DrawingSettings.HeightMultiplier - GameData.CoinHUDString.Length * 18, 5f * DrawingSettings.HeightMultiplier, this.HUDTextures.HUDCoinBack.width * DrawingSettings.HeightMultiplier, this.HUDTextures.HUDCoinBack.height * DrawingSettings.HeightMultiplier);
        this.HUDCoinsRect = new Rect(Screen.width - 500 - 10f * DrawingSettings.HeightMultiplier, 5f * DrawingSettings.HeightMultiplier, 500f, this.HUDTextures.HUDCoinBack.height * DrawingSettings.HeightMultiplier);
		// The displayed multiplier moves half-way toward the target each frame: from 0 toward 1 it
		// shows 0.5, 0.75, 0.875. The fill grows upward from the bar's bottom, at 376 units for a
		// full value.
		this.HUDDisplayedMultiplier = (this.HUDDisplayedMultiplier + GameData.MultiplierHeight) / 2f;
		float multiplierHeightAmount = 376f * this.HUDDisplayedMultiplier * DrawingSettings.HeightMultiplier;
		float multiplierFillWidth = 23f * DrawingSettings.HeightMultiplier;
		this.HUDMultiplierFillRect = new Rect(this.HUDMultiplierRect.x + this.HUDMultiplierRect.width / 2f - multiplierFillWidth / 2f, this.HUDMultiplierRect.height + this.HUDMultiplierRect.y - multiplierHeightAmount - 5f * DrawingSettings.HeightMultiplier, multiplierFillWidth, multiplierHeightAmount);
		GameData.MultiplierGlowTime -= Time.deltaTime;
		// The heroes-bashed panel slides in at 700 units per second while the player is in a
		// HeroBash cell and slides back to -300 width-scaled units otherwise; the count shown is
		// HerosHit - 1.
		if (GameData.PlayerCurrentCell.CellType == enCellType.HeroBash)
		{
			this.m_GUIHerosBashedTextControl.DrawText = (GameData.HerosHit - 1).ToString();
			if (this.HeroBashRectOffset < 0f)
			{
				this.HeroBashRectOffset += 700f * Time.deltaTime;
				if (this.HeroBashRectOffset > 0f)
				{
					this.HeroBashRectOffset = 0f;
				}
			}
		}
		else if (this.HeroBashRectOffset > -300f * DrawingSettings.WidthMultiplier)
		{
			this.HeroBashRectOffset -= 700f * Time.deltaTime;
			if (this.HeroBashRectOffset < -300f * DrawingSettings.WidthMultiplier)
			{
				this.HeroBashRectOffset = -300f * DrawingSettings.WidthMultiplier;
			}
		}
		this.m_GUIHerosBashedControl.OnUpdate(new Rect(this.HeroBashRectOffset, 0f, 0f, 0f));
        // Every exact multiple of 250 meters refreshes the popup. The sound plays only when the
        // popup was not already showing, and the two-second timer restarts on each frame spent at
        // that distance.
        if (GameData.DistanceThisRun % 250 == 0 && GameData.DistanceThisRun > 0)
        {
            m_GUIDistanceTextControl.DrawText = Utility.NumberWithCommas(GameData.DistanceThisRun) + "m";
            if (!DistanceRectDisplaying)
            {
                AudioManager.PlayDistanceAchieved();
            }
            DistanceRectDisplaying = true;
            DistanceRectDisplayTimer = 2f;
        }
		if (this.DistanceRectDisplaying)
		{
			if (this.DistanceRectDisplayOffset < 0f)
			{
                DistanceRectDisplayOffset += 700f * Time.deltaTime;
                if (DistanceRectDisplayOffset > 0f)
				{
                    DistanceRectDisplayOffset = 0f;
				}
			}
			this.DistanceRectDisplayTimer -= Time.deltaTime;
			if (this.DistanceRectDisplayTimer <= 0f)
			{
				this.DistanceRectDisplaying = false;
			}
		}
		else if (this.DistanceRectDisplayOffset > -300f * DrawingSettings.WidthMultiplier)
		{
			this.DistanceRectDisplayOffset -= 700f * Time.deltaTime;
			if (this.DistanceRectDisplayOffset < -300f * DrawingSettings.WidthMultiplier)
			{
				this.DistanceRectDisplayOffset = -300f * DrawingSettings.WidthMultiplier;
			}
		}
		// Pressing Escape or P pauses through the same path as losing application focus, which
		// also sets leftApp.
		if (Input.GetKey(KeyCode.Escape) || Input.GetKey(KeyCode.P))
		{
            OnApplicationPause();
		}
		this.m_GUIDistanceControl.OnUpdate(new Rect(this.DistanceRectDisplayOffset, 0f, 0f, 0f));
        // The counters shift 13 units left per character so longer numbers stay inside the screen.
        this.m_GUIDoubleJumpsRemaining.OnUpdate(new Rect(GameData.DoubleJumpHUDString.Length * -13, 0f, Screen.width, Screen.height));
        this.m_GUIDoubleJumpsText.DrawText = GameData.DoubleJumpHUDString;
        this.m_GUIResurrectionsRemaining.OnUpdate(new Rect(GameData.ResurrectionHUDString.Length * -13, 0f, Screen.width, Screen.height));
        this.m_GUIResurrectionsText.DrawText = GameData.ResurrectionHUDString;
        this.GUITutorial.ControlHeroBashTexture.OnUpdate(this.m_ScreenRect);
        // Once a card's 2.5 seconds are up, the shared alpha drops at 1.25 per second (0.8 seconds
        // to vanish), and at zero every card is turned off.
        if (this.m_TutorialDisplayTime <= 0f)
        {
            GUITutorial.TutorialAlpha -= 1.25f * Time.deltaTime;
            if (GUITutorial.TutorialAlpha <= 0f)
            {
                this.GUITutorial.ControlHeroBashTexture.Active = false;
                this.GUITutorial.ControlJumpTexture.Active = false;
                this.GUITutorial.ControlSlideTexture.Active = false;
                this.GUITutorial.ControlCornerTexture.Active = false;
                this.GUITutorial.ControlTiltTexture.Active = false;
                this.GUITutorial.ControlMultiplierTexture.Active = false;
            }
        }
        else
        {
            this.m_TutorialDisplayTime -= Time.deltaTime;
        }
        // Cards appear once each at 50, 175, 350, 525, 725 and 1,000 meters. Each resets the
        // display time and alpha, and every card past its threshold takes the current shared
        // alpha, so an older card fades along with the newest one.
        if (GameData.IsInTutorial)
        {
            if (GameData.DistanceThisRun >= 50)
            {
                this.GUITutorial.ControlHeroBashTexture.Alpha = GUITutorial.TutorialAlpha;
                if (!this.m_TutorialHeroBashShown)
                {
                    this.GUITutorial.ControlHeroBashTexture.Active = true;
                    this.m_TutorialDisplayTime = 2.5f;
                    this.m_TutorialHeroBashShown = true;
                    GUITutorial.TutorialAlpha = 1f;
                }
            }
            if (GameData.DistanceThisRun >= 175)
            {
                this.GUITutorial.ControlJumpTexture.Alpha = GUITutorial.TutorialAlpha;
                if (!this.m_TutorialJumpShown)
                {
                    // The three arrows for one card are queued at rising distances, e.g. 225, 275
                    // and 325 meters for jump, so they play one after another on the same control.
                    base.StartCoroutine(this.ShowTutorialArrow(this.GUITutorial.ControlUpArrow, 225f, 0.1f, new Vector2(Screen.width / 2, Screen.height / 2 + 100), new Vector2(Screen.width / 2, Screen.height / 2 - 100)));
                    base.StartCoroutine(this.ShowTutorialArrow(this.GUITutorial.ControlUpArrow, 275f, 0.1f, new Vector2(Screen.width / 2, Screen.height / 2 + 100), new Vector2(Screen.width / 2, Screen.height / 2 - 100)));
                    base.StartCoroutine(this.ShowTutorialArrow(this.GUITutorial.ControlUpArrow, 325f, 0.1f, new Vector2(Screen.width / 2, Screen.height / 2 + 100), new Vector2(Screen.width / 2, Screen.height / 2 - 100)));
                    this.GUITutorial.ControlJumpTexture.Active = true;
                    this.m_TutorialDisplayTime = 2.5f;
                    this.m_TutorialJumpShown = true;
                    GUITutorial.TutorialAlpha = 1f;
                }
            }
            if (GameData.DistanceThisRun >= 350)
            {
                this.GUITutorial.ControlSlideTexture.Alpha = GUITutorial.TutorialAlpha;
                if (!this.m_TutorialSlideShown)
                {
                    base.StartCoroutine(this.ShowTutorialArrow(this.GUITutorial.ControlDownArrow, 400f, 0.1f, new Vector2(Screen.width / 2, Screen.height / 2 - 100), new Vector2(Screen.width / 2, Screen.height / 2 + 100)));
                    base.StartCoroutine(this.ShowTutorialArrow(this.GUITutorial.ControlDownArrow, 450f, 0.1f, new Vector2(Screen.width / 2, Screen.height / 2 - 100), new Vector2(Screen.width / 2, Screen.height / 2 + 100)));
                    base.StartCoroutine(this.ShowTutorialArrow(this.GUITutorial.ControlDownArrow, 500f, 0.1f, new Vector2(Screen.width / 2, Screen.height / 2 - 100), new Vector2(Screen.width / 2, Screen.height / 2 + 100)));
                    this.GUITutorial.ControlSlideTexture.Active = true;
                    this.m_TutorialDisplayTime = 2.5f;
                    this.m_TutorialSlideShown = true;
                    GUITutorial.TutorialAlpha = 1f;
                }
            }
            if (GameData.DistanceThisRun >= 525)
            {
                this.GUITutorial.ControlCornerTexture.Alpha = GUITutorial.TutorialAlpha;
                if (!this.m_TutorialCornersShown)
                {
                    base.StartCoroutine(this.ShowTutorialArrow(this.GUITutorial.ControlLeftArrow, 600f, 0.1f, new Vector2(Screen.width / 2 + 100, Screen.height / 2), new Vector2(Screen.width / 2 - 100, Screen.height / 2)));
                    base.StartCoroutine(this.ShowTutorialArrow(this.GUITutorial.ControlRightArrow, 650f, 0.1f, new Vector2(Screen.width / 2 - 100, Screen.height / 2), new Vector2(Screen.width / 2 + 100, Screen.height / 2)));
                    base.StartCoroutine(this.ShowTutorialArrow(this.GUITutorial.ControlLeftArrow, 700f, 0.1f, new Vector2(Screen.width / 2 + 100, Screen.height / 2), new Vector2(Screen.width / 2 - 100, Screen.height / 2)));
                    this.GUITutorial.ControlCornerTexture.Active = true;
                    this.m_TutorialDisplayTime = 2.5f;
                    this.m_TutorialCornersShown = true;
                    GUITutorial.TutorialAlpha = 1f;
                }
            }
            if (GameData.DistanceThisRun >= 725)
            {
                this.GUITutorial.ControlTiltTexture.Alpha = GUITutorial.TutorialAlpha;
                if (!this.m_TutorialLeanShown)
                {
                    this.GUITutorial.ControlTiltTexture.Active = true;
                    this.m_TutorialDisplayTime = 2.5f;
                    this.m_TutorialLeanShown = true;
                    GUITutorial.TutorialAlpha = 1f;
                }
            }
            if (GameData.DistanceThisRun >= 1000)
            {
                this.GUITutorial.ControlMultiplierTexture.Alpha = GUITutorial.TutorialAlpha;
                if (!this.m_TutorialMultiplierShown)
                {
                    this.GUITutorial.ControlMultiplierTexture.Active = true;
                    this.m_TutorialDisplayTime = 2.5f;
                    this.m_TutorialMultiplierShown = true;
                    GUITutorial.TutorialAlpha = 1f;
                }
            }
        }
	}
	
	/// <summary>
	/// Counts the six upgrades that are below level 5 and affordable with the mirrored balance.
	/// Example: 3,000 coins with two upgrades costing at most 3,000 at their current level gives 2.
	/// </summary>
	public void UpdateNumUpgradesAvailable()
	{
		this.m_UpgradesAvailable = 0;
		if (PlayerData.TimeSlow < 5 && GameData.CoinsToSpend >= PlayerData.TimeSlowPrices[PlayerData.TimeSlow])
		{
			this.m_UpgradesAvailable++;
		}
		if (PlayerData.Sprint < 5 && GameData.CoinsToSpend >= PlayerData.SprintPrices[PlayerData.Sprint])
		{
			this.m_UpgradesAvailable++;
		}
		if (PlayerData.Invincibility < 5 && GameData.CoinsToSpend >= PlayerData.InvincibilityPrices[PlayerData.Invincibility])
		{
			this.m_UpgradesAvailable++;
		}
		if (PlayerData.CoinMultiplier < 5 && GameData.CoinsToSpend >= PlayerData.CoinMultiplierPrices[PlayerData.CoinMultiplier])
		{
			this.m_UpgradesAvailable++;
		}
		if (PlayerData.Magnet < 5 && GameData.CoinsToSpend >= PlayerData.MagnetPrices[PlayerData.Magnet])
		{
			this.m_UpgradesAvailable++;
		}
		if (PlayerData.TripleValue < 5 && GameData.CoinsToSpend >= PlayerData.TripleValuePrices[PlayerData.TripleValue])
		{
			this.m_UpgradesAvailable++;
		}
	}
	
	/// <summary>
	/// While the mouse is held, every slider gets the pointer in GUI coordinates (y flipped). Music
	/// volume follows its slider live, but settings are saved to PlayerData only by OnBackPressed.
	/// </summary>
	private void UpdateOptions()
	{
		if (Input.GetMouseButton(0))
		{
			this.m_SensitivitySlider.UpdateSlider(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y));
			this.m_SoundSlider.UpdateSlider(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y));
			this.m_MusicSlider.UpdateSlider(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y));
		}
		if (this.m_MusicSource.volume != this.m_MusicSlider.sliderPos)
		{
			this.m_MusicSource.volume = this.m_MusicSlider.sliderPos;
		}
		this.MinusA.OnUpdate(this.m_ScreenRect);
		this.MinusB.OnUpdate(this.m_ScreenRect);
		this.MinusC.OnUpdate(this.m_ScreenRect);
		this.PlusA.OnUpdate(this.m_ScreenRect);
		this.PlusB.OnUpdate(this.m_ScreenRect);
		this.PlusC.OnUpdate(this.m_ScreenRect);
	}
	
	/// <summary>
	/// Bobs the scroll arrows between 0 and 5 units at 50 units per second, a tenth of a second
	/// each way.
	/// </summary>
	private void UpdateScrollArrows()
	{
		if (this.arrowsUp)
		{
			this.m_ArrowOffset += 50f * Time.deltaTime;
			if (this.m_ArrowOffset > 5f)
			{
				this.m_ArrowOffset = 5f;
				this.arrowsUp = false;
			}
		}
		else
		{
			this.m_ArrowOffset -= 50f * Time.deltaTime;
			if (this.m_ArrowOffset < 0f)
			{
				this.m_ArrowOffset = 0f;
				this.arrowsUp = true;
			}
		}
	}
	
	/// <summary>
	/// Counts the nine unlockable skins and sets skin achievements 26 (at least one), 29 (at least
	/// two) and 30 (at least four). It acts only after the store has been built, so calls from
	/// Start before that change nothing.
	/// </summary>
	private void UpdateSkins()
	{
		if (this.StoreTextures.Constructed)
		{
			int skinsUnlocked = 0;
			if (PlayerData.SkinBUnlocked > 0)
			{
				skinsUnlocked++;
			}
			if (PlayerData.SkinCUnlocked > 0)
			{
				skinsUnlocked++;
			}
			if (PlayerData.SkinDUnlocked > 0)
			{
				skinsUnlocked++;
			}
			if (PlayerData.SkinEUnlocked > 0)
			{
				skinsUnlocked++;
			}
			if (PlayerData.SkinFUnlocked > 0)
			{
				skinsUnlocked++;
			}
			if (PlayerData.SkinGUnlocked > 0)
			{
				skinsUnlocked++;
			}
			if (PlayerData.SkinHUnlocked > 0)
			{
				skinsUnlocked++;
			}
			if (PlayerData.SkinGirlUnlocked > 0)
			{
				skinsUnlocked++;
			}
			if (PlayerData.SkinNinjaUnlocked > 0)
			{
				skinsUnlocked++;
			}
			if (skinsUnlocked > 0)
			{
				AchievementData.Achievements[26].Progress = 1;
			}
			if (skinsUnlocked > 1)
			{
				AchievementData.Achievements[29].Progress = 1;
			}
			if (skinsUnlocked > 3)
			{
				AchievementData.Achievements[30].Progress = 1;
			}
		}
	}
}
