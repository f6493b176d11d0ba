using System;
using UnityEngine;

// The store's textures, from the scene; Constructed once MenuSys has built the store.
[Serializable]
public class VickingStoreTextures
{
	public SmartTexture2D[] UpgradeLevelTextures;

	public SmartTexture2D UpgradeTextButtonTexture;

	public SmartTexture2D UpgradeMoneyIconTexture;

	public SmartTexture2D FullyUpgradedTexture;

	public SmartTexture2D BuyTextButtonTexture;

	public SmartTexture2D QuantityTexture;

	public SmartTexture2D StoreEquipTexture;

	public SmartTexture2D StoreEquippedTexture;

	public SmartTexture2D StoreGoToPackTexture;

	public SmartTexture2D StoreTitleTexture;

	public bool Constructed;
}
