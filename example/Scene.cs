/*
 * Builds the game's scene in code. It creates each object and component, hands the menu its parts,
 * then gives every empty art field a placeholder by reflection and starts the menu music. Fill
 * walks the public fields of the menu, the audio manager, the store list and the message box, and
 * recurses into [Serializable] class fields such as the HUD's. The music must start last, because
 * its clip comes from a field that Fill fills.
 */
using System;
using System.Reflection;
using UnityEngine;

// The game's scene, as the scene file would hold it: its objects, their components, and what fills their fields.
// The art is missing: every empty texture is a blank placeholder named after its field, every texture path and style is its field's name.
public static class Scene
{
	public static void Build()
	{
		GameObject game = new GameObject("Game");
		FontManager fonts = new GameObject("Fonts").AddComponent<FontManager>();
		fonts.Fonts = new Font[7];
		for (int i = 0; i < fonts.Fonts.Length; i++)
		{
			// Seven sizes in steps of 10: index 0 is Font20 at size 20, and index 6 is Font80 at
			// size 80.
			fonts.Fonts[i] = new Font { name = "Font" + (20 + i * 10), fontSize = 20 + i * 10 };
		}
		GameObject audio = new GameObject("Audio");
		AudioManager audioManager = audio.AddComponent<AudioManager>();
		audioManager.Source = audio.AddComponent<AudioSource>();
		new GameObject("Input").AddComponent<InputManager>();
		new GameObject("TempleRun").AddComponent<csTempleRun>();
		GameObject menuObject = new GameObject("Menu");
		menuObject.transform.parent = game.transform;
		MenuSys menu = menuObject.AddComponent<MenuSys>();
		GameObject player = new GameObject("Player");
		player.transform.parent = game.transform;
		player.AddComponent<GamePlayer>();
		new GameObject("RevMob").AddComponent<RevMobAds>();
		new GameObject("AdManager").AddComponent<PlayMakerFSM>();
		new GameObject("GA_SystemTracker");
		menu.m_TouchScroll = new GameObject("StoreList").AddComponent<GUITouchScroll>();
		menu.MessageBox = new GameObject("MessageBox").AddComponent<GUIMessageBox>();
		menu.m_MusicSource = new GameObject("Music").AddComponent<AudioSource>();
		menu.m_SoundSource = new GameObject("Sound").AddComponent<AudioSource>();
		menu.HUDTextures.ScorePanelBack = new GameObject("ScorePanel").AddComponent<GUITexture>();
		menu.HUDTextures.CoinPanelBack = new GameObject("CoinPanel").AddComponent<GUITexture>();
		menu.SkinOptions = new GUISkin { name = "SkinOptions" };
		menu.LensFlareObj = new GameObject("LensFlare");
		// Every public field of VickingCharacters gets its own inactive object of that name. All
		// but Back carry a SkinnedMeshRenderer, so Host.Show lists them as characters once they
		// are active.
		foreach (FieldInfo field in typeof(VickingCharacters).GetFields())
		{
			GameObject character = new GameObject(field.Name);
			if (field.Name != "Back")
			{
				character.AddComponent<SkinnedMeshRenderer>();
			}
			character.active = false;
			field.SetValue(menu.Characters, character);
		}
		Scene.Fill(menu);
		Scene.Fill(audioManager);
		Scene.Fill(menu.m_TouchScroll);
		Scene.Fill(menu.MessageBox);
		menu.m_MusicSource.clip = menu.MainMusic;
		menu.m_MusicSource.loop = true;
		menu.m_MusicSource.Play();
	}

	// Gives each empty texture, clip, texture path and style of the object, and of the [Serializable] parts it holds, its field's name.
	private static void Fill(object target)
	{
		// Only public instance fields are seen. A null texture or clip is replaced, while a style
		// or path that already has a name is kept.
		foreach (FieldInfo field in target.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			object value = field.GetValue(target);
			Type type = field.FieldType;
			if (type == typeof(Texture2D) && value == null)
			{
				field.SetValue(target, new Texture2D(64, 64) { name = field.Name });
			}
			else if (type == typeof(AudioClip) && value == null)
			{
				field.SetValue(target, new AudioClip { name = field.Name });
			}
			else if (type == typeof(GUIStyle) && value != null && (value as GUIStyle).name.Length == 0)
			{
				(value as GUIStyle).name = field.Name;
			}
			else if (type == typeof(SmartTexture2D) && value != null && (value as SmartTexture2D).ResourcePath.Length == 0)
			{
				(value as SmartTexture2D).ResourcePath = field.Name;
			}
			else if (type == typeof(SmartTexture2D[]) && value == null)
			{
				// A null array becomes six entries whose paths are the field's name followed by 0
				// to 5.
				SmartTexture2D[] textures = new SmartTexture2D[6];
				for (int i = 0; i < textures.Length; i++)
				{
					textures[i] = new SmartTexture2D { ResourcePath = field.Name + i };
				}
				field.SetValue(target, textures);
			}
			else if (value != null && type.IsDefined(typeof(SerializableAttribute), false) && type.IsClass)
			{
				Scene.Fill(value);
			}
		}
	}
}
