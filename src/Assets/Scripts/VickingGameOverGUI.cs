/*
 * Plain serializable data with no methods, holding raw Texture2D art, GUIStyle text styles, and
 * the screen's texture, button and label controls. Unlike SmartTexture2D art, each Texture2D here
 * is a direct reference, so its texture stays referenced for as long as this object is.
 */
using System;
using UnityEngine;

// The game-over screen: its art, from the scene, and the controls MenuSys builds.
[Serializable]
public class VickingGameOverGUI
{
	public Texture2D TexturePanel;

	public Texture2D TextureScore;

	public Texture2D TextureDistance;

	public Texture2D TextureCoins;

	public Texture2D TextureMultiplier;

	public Texture2D TextureLeftArrow;

	public Texture2D TextureRightArrow;

	public Texture2D TextureCharacterDot;

	public Texture2D TextureCharacterDotSelect;

	public Texture2D TexturePadlock;

	public Texture2D TextureHighScoreStar;

	public Texture2D TextureHighScoreText;

	public GUIStyle StyleScoreText;

	public GUIStyle StyleStatsText;

	public GUIStyle StyleDeathReasonText;

	public GUITextureControl ControlBackPanel;

	public GUITextureControl ControlScoreTitle;

	public GUITextureControl ControlTexLeft;

	public GUITextureControl ControlTexRight;

	public GUITextureControl ControlPadlock;

	public GUITextureControl[] SelectionDots;

	public GUIButtonControl ControlRunAgainButton;

	public GUIButtonControl ControlPad;

	public GUIButtonControl ControlUnlockCostumeButton;

	public GUILabelControl LabelScoreText;

	public GUILabelControl LabelDistanceText;

	public GUILabelControl LabelCoinsText;

	public GUILabelControl LabelMultiplierText;

	/// <summary>
	/// Unlike the controls above, these two are bare Rects: positions only, with no texture or
	/// style attached.
	/// </summary>
	public Rect RectHighScoreStar;

	public Rect RectHighScoreText;
}
