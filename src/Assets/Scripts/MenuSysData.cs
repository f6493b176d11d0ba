/*
 * Holds the shared data for the game's menus and heads-up display as one Unity component, with
 * fields and no methods. Public fields are textures, audio clips, GUI styles, skins and screen
 * objects, which Unity serializes and so can be set in the Inspector. Protected fields are not
 * serialized by default, so they begin each run at their initializers or at the defaults of their
 * types: false, 0, zeroed Rects and null references. The fields fall into groups for button
 * layout, HUD rectangles, store buttons, option sliders and timers. A static Instance field of
 * type MenuSys lets other code reach one shared menu object.
 */
using UnityEngine;

public class MenuSysData : MonoBehaviour
{
	/// <summary>
	/// Takes no arguments and returns nothing; m_MenuSlideFunction stores one such callback.
	/// </summary>
	public delegate void MenuSlideFunction();

	/// <summary>
	/// This constant and ButtonTargetWidth are compile-time values, so changing either means
	/// recompiling every use. Their width-to-height ratio is 410 / 122, about 3.36.
	/// </summary>
	protected const float ButtonTargetHeight = 122f;

	protected const float ButtonTargetWidth = 410f;

	protected GUITextureControl AchievementControl;

	public Texture2D AchievementIcon;

	public AudioClip AmbientNoise;

	public VickingGUIButtonStyles ButtonStyles;

	protected bool canBoost;

	protected bool canSuperBoost;

	public VickingCharacters Characters;

	protected Rect CoinCountImageRect;

	protected Rect CoinCountTextRect;

	public Texture2D CoinCountTexture;

	/// <summary>
	/// This is the only bool that starts true; every other bool here starts false.
	/// </summary>
	protected bool arrowsUp = true;

	protected bool DistanceRectDisplaying;

	/// <summary>
	/// Starts at 0 because it has no initializer.
	/// </summary>
	protected float DistanceRectDisplayTimer;

	public Texture2D DownArrow;

	public GameObject FlashMoreVickingButton;

	public Texture2D GameOverCoinsTexture;

	public Texture2D GameOverDistanceTexture;

	public Texture2D GameOverFacebookPanelTexture;

	public Texture2D GameOverHighScoreBack;

	public Texture2D GameOverHighScoreText;

	public Texture2D GameOverMultiplierTexture;

	public Texture2D GameOverScoreTexture;

	public Texture2D GameOverStoreCounterTexture;

	public Texture2D GameOverTitleTexture;

	public VickingAchievementScreen GUIAchievements;

	public VickingGameOverGUI GUIGameover;

	public VickingGUIMoreCoins GUIMoreCoins;

	public VickingPauseScreen GUIPause;

	public VickingTutorialScreen GUITutorial;

	protected bool highscoreBounceUp;

	protected Rect HUDHerosBashedTextRect;

	protected Rect HUDHerosBashedRect;

	protected Rect HUDCoinsRect;

	protected Rect HUDCoinsTextureRect;

	protected float HUDDisplayedMultiplier;

	protected Rect HUDDistanceCounterRect;

	protected Rect HUDMultiplierFillRect;

	protected Rect HUDMultiplierGlowRect;

	protected Rect HUDMultiplierRect;

	protected Rect HUDMultiplierTextRect;

	protected Rect HUDPauseButtonRect;

	protected Rect HUDScoreRect;

	protected Rect HUDScoreTextRect;

	public HUDTextures HUDTextures;

	/// <summary>
	/// Static, so every instance of this component shares one reference. It is typed MenuSys rather
	/// than MenuSysData, and nothing in this class assigns it.
	/// </summary>
	public static MenuSys Instance;

	public GameObject LensFlareObj;

	protected bool m_AchievementShowing;

	protected GUIButtonControl m_AndroidButtonOne;

	protected float m_ArrowHeight;

	protected float m_ArrowOffset;

	protected float m_ArrowWidth;

	protected float m_ArrowXPos;

	/// <summary>
	/// The initializer reads Screen.height once, when the component is created, and the value is
	/// not recomputed if the resolution changes later. For example, a 720-pixel-high screen gives
	/// 720 × 3 = 2160.
	/// </summary>
	protected float m_BackBarSpeed = Screen.height * 3f;

	protected float m_ButtonHeight;

	protected float m_ButtonWidth;

	protected float m_ButtonXPos;

	protected GUILabelControl m_CharacterUnlockLabel;

	protected GUIButtonControl m_ControlBackButton;

	protected GUIButtonControl m_ControlMoreCoinsButton;

	/// <summary>
	/// Starts as an empty string rather than null, so string operations on it work before it is
	/// first filled. coins and score follow the same rule.
	/// </summary>
	protected string m_CoinCountString = string.Empty;

	public Texture2D m_DistanceBackTexture;

	protected float m_DownArrowYPos;

	/// <summary>
	/// This is the only public bool here, so Unity serializes it and shows it in the Inspector,
	/// unlike the protected flags around it.
	/// </summary>
	public bool m_FacebookPopupOpen;

	protected Texture2D m_FadeTexture;

	protected GUITextureControl m_GUIHerosBashedControl;

	protected GUILabelControl m_GUIHerosBashedTextControl;

	protected GUITextureControl m_GUIDistanceControl;

	protected GUILabelControl m_GUIDistanceTextControl;

	protected GUITextureControl m_GUIDoubleJumpsRemaining;

	protected GUILabelControl m_GUIDoubleJumpsText;

	protected GUIButtonControl m_GUIMainMenuMoreCoinsButton;

	protected GUIButtonControl m_GUIMainMenuPlayButton;

	protected GUIButtonControl m_GUIMainMenuSettingsButton;

	protected GUIButtonControl m_GUIMainMenuFBButton;

	protected GUIButtonControl m_GUIRemoveAdsButton;

	protected GUIButtonControl m_GUIRestorePurchasesButton;

	protected GUIButtonControl m_GUIFBShare;

	protected GUIButtonControl m_GUIMainMenuStatsButton;

	protected GUIButtonControl m_GUIMainMenuStoreButton;

	protected GUIRectangleControl m_GUIParentControl;

	protected GUITextureControl m_GUIResurrectionsRemaining;

	protected GUILabelControl m_GUIResurrectionsText;

	protected float m_HighScoreBackHeight;

	protected float m_HighScoreBackWidth;

	protected float m_HighscoreSizeOffset;

	protected GUIButtonControl m_IOSButtonOne;

	public SmartTexture2D m_Logo;

	protected Rect m_LogoRect;

	protected float m_MainMenuButtonGap;

	protected float m_MainMenuButtonHeight;

	protected float m_MainMenuButtonStartHeight;

	protected float m_MainMenuButtonWidth;

	protected float m_MainMenuButtonXPos;

	protected MenuScreenManager m_MenuManager;

	/// <summary>
	/// Holds one MenuSlideFunction and is null until something assigns it, so calling it before
	/// then throws.
	/// </summary>
	protected MenuSlideFunction m_MenuSlideFunction;

	protected GUISlider m_MusicSlider;

	public AudioSource m_MusicSource;

	protected Rect m_ScreenRect;

	protected GUISlider m_SensitivitySlider;

	/// <summary>
	/// Starts false on each run because protected fields are not serialized.
	/// </summary>
	protected bool m_SentFacebookScore;

	public SmartTexture2D m_SliderTexture;

	public SmartTexture2D m_SliderThumbTexture;

	protected GUISlider m_SoundSlider;

	public AudioSource m_SoundSource;

	public Texture2D m_StatisticsHeaderTexture;

	public GUITouchScroll m_TouchScroll;

	protected float m_UpArrowYPos;

	/// <summary>
	/// An int that defaults to 0 until it is set.
	/// </summary>
	protected int m_UpgradesAvailable;

	protected bool m_WasInStore;

	public AudioClip MainMusic;

	public GUIMessageBox MessageBox;

	/// <summary>
	/// MinusA to MinusC and PlusA to PlusC form three matching pairs of public GUITextureControl
	/// fields.
	/// </summary>
	public GUITextureControl MinusA;

	public GUITextureControl MinusB;

	public GUITextureControl MinusC;

	public Texture2D MoreCoinsButtonBackTexture;

	public Texture2D MoreCoinsButtonBuyTexture;

	public Texture2D MoreCoinsCoinIconATexture;

	public Texture2D MoreCoinsCoinIconBTexture;

	public Texture2D MoreCoinsCoinIconCTexture;

	public Texture2D MoreCoinsCoinIconDTexture;

	protected Rect MoreCoinsTitleRect;

	public Texture2D MoreCoinsTitleTexture;

	/// <summary>
	/// Starts at -250, the same value as DistanceRectDisplayOffset.
	/// </summary>
	protected float HeroBashRectOffset = -250f;

	/// <summary>
	/// Has no initializer, so it starts at 0 while scoreRectOffsetBase below starts at -140; the
	/// two differ until something sets this one.
	/// </summary>
	protected float scoreRectOffset;

	protected float scoreRectOffsetBase = -140f;

	public SmartTexture2D OptionsHeaderTexture;

	public SmartTexture2D OptionsMinus;

	protected Rect OptionsMusicRect;

	public SmartTexture2D OptionsMusicTexture;

	public SmartTexture2D OptionsPlus;

	protected Rect OptionsSensitivityRect;

	public SmartTexture2D OptionsSensitivityTexture;

	protected Rect OptionsSoundRect;

	public SmartTexture2D OptionsSoundTexture;

	protected Rect OptionsTitleRect;

	public GUITexture PauseButtonTexture;

	protected Rect PauseTitleRect;

	public Texture2D PauseTitleTexture;

	public GUITextureControl PlusA;

	public GUITextureControl PlusB;

	public GUITextureControl PlusC;

	protected Rect ScoreRect;

	public GUITexture ScoreTexture;

	public GUISkin SkinOptions;

	protected Rect StatisticsTitleRect;

	public Texture2D StatisticsTitleTexture;

	/// <summary>
	/// The 24 protected GUITouchScrollButton fields from here to StoreButtonTripleValue include ten
	/// skin buttons, StoreButtonSkinA to StoreButtonSkinJ. All of them are null until assigned.
	/// </summary>
	protected GUITouchScrollButton StoreButtonBoost;

	protected GUITouchScrollButton StoreButtonCoinMultiplier;

	protected GUITouchScrollButton StoreButtonDoubleJump;

	protected GUITouchScrollButton StoreButtonInvincibility;

	protected GUITouchScrollButton StoreButtonMagnet;

	protected GUITouchScrollButton StoreButtonPermaBoost;

	protected GUITouchScrollButton StoreButtonPermaDoubleJump;

	protected GUITouchScrollButton StoreButtonPermaSuperBoost;

	protected GUITouchScrollButton StoreButtonResurrection;

	protected GUITouchScrollButton StoreButtonSkinA;

	protected GUITouchScrollButton StoreButtonSkinB;

	protected GUITouchScrollButton StoreButtonSkinC;

	protected GUITouchScrollButton StoreButtonSkinD;

	protected GUITouchScrollButton StoreButtonSkinE;

	protected GUITouchScrollButton StoreButtonSkinF;

	protected GUITouchScrollButton StoreButtonSkinG;

	protected GUITouchScrollButton StoreButtonSkinH;

	protected GUITouchScrollButton StoreButtonSkinI;

	protected GUITouchScrollButton StoreButtonSkinJ;

	protected GUITouchScrollButton StoreButtonSprint;

	protected GUITouchScrollButton StoreButtonSuperBoost;

	protected GUITouchScrollButton StoreButtonSuperResurrection;

	protected GUITouchScrollButton StoreButtonTimeSlow;

	protected GUITouchScrollButton StoreButtonTripleValue;

	/// <summary>
	/// StoreIconTextures and StoreTextures are public, so their values come from the Inspector
	/// rather than from this class.
	/// </summary>
	public VickingStoreIcons StoreIconTextures;

	protected Rect StoreMoreCoinsRect;

	public VickingStoreTextures StoreTextures;

	protected Rect StoreTitleRect;

	/// <summary>
	/// The GUIStyle fields from here down are public and serialized, so any change to how they look
	/// belongs in the Inspector data.
	/// </summary>
	public GUIStyle StyleBackButton;

	public GUIStyle StyleCoinsText;

	public GUIStyle StyleDeathReason;

	public GUIStyle StyleDistanceText;

	public GUIStyle StyleFacebookButton;

	public GUIStyle StyleGameOverFacebookButton;

	public GUIStyle StyleGameOverFacebookNoButton;

	public GUIStyle StyleGameOverFacebookYesButton;

	public GUIStyle StyleGameOverMainMenuButton;

	public GUIStyle StyleGameOverRunButton;

	public GUIStyle StyleGameOverStatText;

	public GUIStyle StyleGameOverStoreButton;

	public GUIStyle StyleGameOverUpgradesAvailable;

	public GUIStyle StyleGameText;

	public GUIStyle StyleMainMenuButton;

	public GUIStyle StyleMenuText;

	public GUIStyle StyleMoreCoinsButton;

	public GUIStyle StyleMoreCoinsBuyButton;

	public GUIStyle StyleOptionsButton;

	public GUIStyle StylePauseButton;

	public GUIStyle StylePauseNewGameButton;

	public GUIStyle StylePauseResumeButton;

	public GUIStyle StylePlayButton;

	public GUIStyle StyleRunAgainButton;

	public GUIStyle StyleScoreRect;

	public GUIStyle StyleStatsButton;

	public GUIStyle StyleStoreButton;

	public GUIStyle StyleStoreSmallButton;

	/// <summary>
	/// Protected and unserialized, so it stays null until something assigns it at runtime.
	/// </summary>
	protected csTempleRun templeRunobject;

	public Texture2D UpArrow;

	protected string coins = string.Empty;

	/// <summary>
	/// Starts at -250, the same value as HeroBashRectOffset.
	/// </summary>
	protected float DistanceRectDisplayOffset = -250f;

	protected string score = string.Empty;

	/// <summary>
	/// The only float timer here with a non-zero start value; DistanceRectDisplayTimer starts at 0.
	/// </summary>
	protected float storeTimer = 1f;
}
