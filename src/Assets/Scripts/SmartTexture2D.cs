using System;
using UnityEngine;

// A texture known by its resource path: loaded when first read, released by Unload, and loaded again when read after that.
[Serializable]
public class SmartTexture2D
{
	public string ResourcePath = string.Empty;

	private Texture2D m_Texture;

	public Texture2D Texture
	{
		get
		{
			if (this.m_Texture == null)
			{
				this.m_Texture = Resources.Load(this.ResourcePath) as Texture2D;
			}
			return this.m_Texture;
		}
	}

	public void Unload()
	{
		if (this.m_Texture != null)
		{
			Resources.UnloadAsset(this.m_Texture);
			this.m_Texture = null;
		}
	}
}
