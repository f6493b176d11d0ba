/*
 * Draws one store row from its type and level. An icon and text sit on the left, with a level bar
 * or a count under them; on the right is either a finished badge or an action button with a price.
 * The shared textures are static, so every row draws the same art, and they must be set before the
 * first row draws. All positions are offsets from the row, scaled by the screen's height
 * multiplier.
 */
using UnityEngine;

// One row of the store: its icon, its text, and what it costs or how many are owned, by its type.
public class GUITouchScrollButton
{
	public delegate void ButtonFunction();

	public enum TouchScrollButtonType
	{
		Upgrade,
		Quantity,
		PermanentAbility
	}

	/// <summary>
	/// Indexed by Level, so it needs an entry for each level an upgrade row can show.
	/// </summary>
	public static SmartTexture2D[] LevelBars;

	public static SmartTexture2D UpgradeTextButton;

	public static SmartTexture2D UpgradeMoneyIcon;

	public static SmartTexture2D FullyUpgradedTexture;

	public static SmartTexture2D BuyTextButton;

	public static SmartTexture2D QuantityTexture;

	public static SmartTexture2D StoreEquipTexture;

	public static SmartTexture2D StoreEquippedTexture;

	public static SmartTexture2D StoreGoToPack;

	public ButtonFunction Function;

	public string Name;

	// The upgrade's level, the count owned, or 1 once a permanent ability is bought.
	public int Level;

	public int MonetaryAmount;

	/// <summary>
	/// When this is set, the entry at Level replaces Name as the row text.
	/// </summary>
	public string[] LevelDescriptions;

	public Vector2 IconOffset;

	public TouchScrollButtonType type;

	private Texture2D m_Icon;

	public GUITouchScrollButton(ButtonFunction function, string name)
	{
		this.Function = function;
		this.Name = name;
	}

	public void SetIcon(Texture2D icon)
	{
		this.m_Icon = icon;
	}

	public void Draw(Rect row, GUIStyle textStyle)
	{
		// Horizontal offsets scale by height too: with a multiplier of 2, the icon is 200 pixels
		// square and starts 20 pixels in.
		float scale = DrawingSettings.HeightMultiplier;
		float right = row.x + row.width;
		GUI.DrawTexture(new Rect(row.x + (10f + this.IconOffset.x) * scale, row.y + (20f + this.IconOffset.y) * scale, 100f * scale, 100f * scale), this.m_Icon);
		string text = this.LevelDescriptions != null ? this.LevelDescriptions[this.Level] : this.Name;
		GUI.Label(new Rect(row.x + 120f * scale, row.y + 10f * scale, row.width - 300f * scale, 80f * scale), text, textStyle);
		if (this.type == TouchScrollButtonType.Upgrade)
		{
			GUI.DrawTexture(new Rect(row.x + 120f * scale, row.y + 95f * scale, 200f * scale, 30f * scale), GUITouchScrollButton.LevelBars[this.Level].Texture);
		}
		if (this.type == TouchScrollButtonType.Quantity)
		{
			GUI.DrawTexture(new Rect(row.x + 120f * scale, row.y + 95f * scale, 40f * scale, 30f * scale), GUITouchScrollButton.QuantityTexture.Texture);
			GUI.Label(new Rect(row.x + 165f * scale, row.y + 95f * scale, 100f * scale, 30f * scale), "x" + this.Level, textStyle);
		}
		// An upgrade at level 5 or a bought permanent ability shows its badge and returns before
		// any price. Quantity rows always show a price.
		if ((this.type == TouchScrollButtonType.Upgrade && this.Level >= 5) || (this.type == TouchScrollButtonType.PermanentAbility && this.Level > 0))
		{
			SmartTexture2D done = this.type == TouchScrollButtonType.Upgrade ? GUITouchScrollButton.FullyUpgradedTexture : GUITouchScrollButton.StoreEquippedTexture;
			GUI.DrawTexture(new Rect(right - 170f * scale, row.y + 30f * scale, 160f * scale, 80f * scale), done.Texture);
			return;
		}
		// Quantity rows and permanent rows both use the buy button.
		SmartTexture2D action = this.type == TouchScrollButtonType.Upgrade ? GUITouchScrollButton.UpgradeTextButton : GUITouchScrollButton.BuyTextButton;
		GUI.DrawTexture(new Rect(right - 170f * scale, row.y + 20f * scale, 160f * scale, 50f * scale), action.Texture);
		GUI.DrawTexture(new Rect(right - 170f * scale, row.y + 80f * scale, 40f * scale, 40f * scale), GUITouchScrollButton.UpgradeMoneyIcon.Texture);
		GUI.Label(new Rect(right - 125f * scale, row.y + 80f * scale, 115f * scale, 40f * scale), Utility.NumberWithCommas(this.MonetaryAmount), textStyle);
	}
}
