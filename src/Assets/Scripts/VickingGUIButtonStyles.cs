/*
 * Only data: fourteen GUIStyle fields, one for each kind of menu button, and no logic; each style,
 * with its font and images, is serialized with whatever object owns this.
 */
using System;
using UnityEngine;

// The menus' button styles; the scene gives them their art.
[Serializable]
public class VickingGUIButtonStyles
{
	public GUIStyle Play;

	public GUIStyle Achievements;

	public GUIStyle Settings;

	public GUIStyle RunAgain;

	public GUIStyle Home;

	public GUIStyle UnlockCostume;

	public GUIStyle MoreCoinsBronze;

	public GUIStyle MoreCoinsSilver;

	public GUIStyle MoreCoinsGold;

	public GUIStyle MoreCoinsGoldLarge;

	public GUIStyle MoreCoinsDiamond;

	public GUIStyle Facebook250Icon;

	public GUIStyle Twitter250Icon;

	public GUIStyle Restore;
}
