/*
 * Plain serializable data: ten Texture2D fields matched by name with ten GUITextureControl fields,
 * one pair for each tutorial picture and arrow, plus one float. Nothing here ties a texture to its
 * control; the match is by name only.
 */
using System;
using UnityEngine;

// The first run's tutorial: its art, from the scene, and the controls MenuSys builds.
[Serializable]
public class VickingTutorialScreen
{
	public Texture2D HeroBashTex;

	public Texture2D JumpTex;

	public Texture2D SlideTex;

	public Texture2D CornerTex;

	public Texture2D TiltTex;

	public Texture2D MultiplierTex;

	public Texture2D TexUpArrow;

	public Texture2D TexDownArrow;

	public Texture2D TexLeftArrow;

	public Texture2D TexRightArrow;

	public GUITextureControl ControlHeroBashTexture;

	public GUITextureControl ControlJumpTexture;

	public GUITextureControl ControlSlideTexture;

	public GUITextureControl ControlCornerTexture;

	public GUITextureControl ControlTiltTexture;

	public GUITextureControl ControlMultiplierTexture;

	public GUITextureControl ControlUpArrow;

	public GUITextureControl ControlDownArrow;

	public GUITextureControl ControlLeftArrow;

	public GUITextureControl ControlRightArrow;

	/// <summary>
	/// Starts at 1, which as a colour alpha is fully opaque.
	/// </summary>
	public float TutorialAlpha = 1f;
}
