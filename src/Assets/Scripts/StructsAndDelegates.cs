/*
 * Declares touch and swipe event signatures, a parameterless button callback type, and enums for
 * scale modes, game states, power-ups and coin removal reasons.
 */
using UnityEngine;

public delegate void TouchBeginEventHandler(object sender, Touch t);
public delegate void TouchMovedEventHandler(object sender, Touch t);
public delegate void TouchEndedEventHandler(object sender, Touch t);
/// <summary>
/// Unlike the three touch delegates, this one carries an InputManager.Swipe rather than a Unity
/// Touch.
/// </summary>
public delegate void TouchSwipeEventHandler(object sender, InputManager.Swipe s);

public delegate void GUIButtonFunction();

public enum E_ScaleType
{
	Width,
	Height,
	Both,
	NoScale
}

public enum GameState
{
	MainMenu,
	MenuStatistics,
	MenuOptions,
	MenuStore,
	MenuCharacterSelect,
	MenuMoreCoins,
	Playing,
	Pause,
	Death
}

public enum PowerUpType
{
	SlowTime,
	CoinMultiplier,
	Sprint,
	Invincibility,
	Magnet,
	TripleValue
}

public enum CoinDestroyReason
{
	DEFAULT,
	RECYCLING_TILE,
	PLAYER_PICKUP,
	DELETE_ALL
}
