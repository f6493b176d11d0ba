using System;
using UnityEngine;

// The more-coins screen: its art, from the scene, and the buttons MenuSys builds.
[Serializable]
public class VickingGUIMoreCoins
{
	public Texture2D TextureBuyIcon;

	public GUIStyle StyleCoinAmountText;

	public GUIStyle StyleCoinAmountShadowText;

	public GUIStyle StyleCoinPriceText;

	public GUIButtonControl ButtonCoinPurchaseA;

	public GUIButtonControl ButtonFacebookLike;

	public GUIButtonControl ButtonTwitterLike;

	public GUIButtonControl ButtonRestore;
}
