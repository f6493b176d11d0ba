using System;
using UnityEngine;

// The characters of the game-over carousel and the backdrop behind them; the scene gives their objects.
[Serializable]
public class VickingCharacters
{
	public GameObject VickingOriginal;

	public GameObject VickingDino;

	public GameObject VickingWonder;

	public GameObject VickingZombie;

	public GameObject VickingHippy;

	public GameObject VickingBanana;

	public GameObject VickingPanda;

	public GameObject VickingGirl;

	public GameObject VickingNinja;

	public GameObject VickingPenguin;

	public GameObject Back;

	// Hides every character.
	public void Deactivate()
	{
		GameObject[] characters = new GameObject[] { this.VickingOriginal, this.VickingDino, this.VickingWonder, this.VickingZombie, this.VickingHippy, this.VickingBanana, this.VickingPanda, this.VickingGirl, this.VickingNinja, this.VickingPenguin };
		foreach (GameObject character in characters)
		{
			if (character != null)
			{
				character.SetActiveRecursively(false);
			}
		}
	}
}
