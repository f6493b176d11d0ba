/*
 * Groups the run HUD's art, panels and button rects in one [Serializable] class, so Scene.Fill
 * reaches into it through the menu. Its null textures become placeholders named after their
 * fields, and its unnamed styles take their field names.
 */
using System;
using UnityEngine;

// The run's HUD: its art and panels, from the scene, and the rects MenuSys builds.
[Serializable]
public class HUDTextures
{
	public Texture2D HUDScoreTexture;

	public Texture2D HUDCoinBack;

	public Texture2D HUDMultiplierTexture;

	public Texture2D HUDMultiplierFill;

	public Texture2D HUDMultiplierGlow;

	public Texture2D stHerosBashedBack;

	public Texture2D stHerosBashed;

	public Texture2D stDoubleJumpBack;

	public Texture2D stResurrectionBack;

	public SmartTexture2D s_TexScorePanelBack;

	public SmartTexture2D s_TexCoinPanelBack;

	public GUITexture ScorePanelBack;

	public GUITexture CoinPanelBack;

	public GUIStyle ButtonSuperResurrection;

	public GUIStyle ButtonBoost;

	public GUIStyle ButtonSuperBoost;

	public Rect RectSuperResurrection;

	public Rect RectBoost;

	public Rect RectSuperBoost;
}
