using UnityEngine;

// A power-up lying on a cell: its mesh goes back to the pool when a boost clears the track.
public class stPowerUp
{
	public GameObject mesh;
}
