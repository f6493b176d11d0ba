/*
 * Plain serializable data with no behaviour of its own, holding three kinds of member:
 * SmartTexture2D art, GUIStyle text styles and GUI controls. Each SmartTexture2D loads from its
 * ResourcePath only when its Texture is first read, and Unload releases it until the next read.
 */
using System;
using UnityEngine;

// The achievements screen: its art, from the scene, and the controls MenuSys builds.
[Serializable]
public class VickingAchievementScreen
{
	public SmartTexture2D TextureTitle;

	public SmartTexture2D TextureMultiplier;

	public SmartTexture2D TextureCoins;

	public SmartTexture2D TextureBestScore;

	public SmartTexture2D TextureMostCoins;

	public SmartTexture2D TextureFarthestDistance;

	public SmartTexture2D TextureTotalCoins;

	public SmartTexture2D TextureTotalDistance;

	public SmartTexture2D TextureDivider;

	public SmartTexture2D TextureAchievementOn;

	public SmartTexture2D TextureAchievementOff;

	/// <summary>
	/// GUIStyle is serialized by value, so each style's font, colours and sizes are set where this
	/// object is edited and saved.
	/// </summary>
	public GUIStyle StyleAchievementTitleText;

	public GUIStyle StyleAchievementStatText;

	public GUIStyle StyleAchievementDescriptionText;

	public GUITextureControl TextureControlTitle;

	public GUITextureControl[] AchievementIcons;

	public GUIScrollViewControl RectAchievements;

	public GUILabelControl LabelMultiplier;

	public GUILabelControl LabelCoins;

	public GUILabelControl LabelBestScore;

	public GUILabelControl LabelMostCoins;

	public GUILabelControl LabelFarthestDistance;

	public GUILabelControl LabelTotalCoins;

	public GUILabelControl LabelTotalDistance;
}
