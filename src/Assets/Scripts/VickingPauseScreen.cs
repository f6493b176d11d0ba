/*
 * Holds six control fields and no logic, with the same names as the game-over screen's panel,
 * title and four stat labels.
 */
using System;
using UnityEngine;

// The pause screen's controls, which MenuSys builds.
[Serializable]
public class VickingPauseScreen
{
	public GUITextureControl ControlBackPanel;

	public GUITextureControl ControlScoreTitle;

	public GUILabelControl LabelScoreText;

	public GUILabelControl LabelDistanceText;

	public GUILabelControl LabelCoinsText;

	public GUILabelControl LabelMultiplierText;
}
