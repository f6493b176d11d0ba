/*
 * A GUIControl that draws one texture over its base's screen rect. The anchored constructors only
 * add the Anchor after the plain ones have run.
 */
using UnityEngine;

// Draws the texture it holds: a Texture2D (DrawTexture) or a texture by path (DrawTex).
public class GUITextureControl : GUIControl
{
	public Texture2D DrawTexture;

	public SmartTexture2D DrawTex;

	public GUITextureControl(Texture2D texture, Rect rect, E_ScaleType scaleType) : base(rect, scaleType)
	{
		this.DrawTexture = texture;
	}

	public GUITextureControl(Texture2D texture, Rect rect, E_ScaleType scaleType, Vector2 anchor) : this(texture, rect, scaleType)
	{
		this.Anchor = anchor;
	}

	public GUITextureControl(SmartTexture2D texture, Rect rect, E_ScaleType scaleType) : base(rect, scaleType)
	{
		this.DrawTex = texture;
	}

	public GUITextureControl(SmartTexture2D texture, Rect rect, E_ScaleType scaleType, Vector2 anchor) : this(texture, rect, scaleType)
	{
		this.Anchor = anchor;
	}

	protected override void Draw()
	{
		// DrawTex wins when it is set; the Texture2D constructors leave it null, so those controls
		// draw DrawTexture.
		GUI.DrawTexture(this.m_ScreenRect, this.DrawTex != null ? this.DrawTex.Texture : this.DrawTexture);
	}
}
