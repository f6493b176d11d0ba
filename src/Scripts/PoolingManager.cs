using System.Collections.Generic;
using UnityEngine;

public static class PoolingManager
{
	private static readonly List<GameObject> m_Pool = new List<GameObject>();

	// The object goes back to the pool, hidden.
	public static void Recycle(GameObject gameObject)
	{
		gameObject.SetActiveRecursively(false);
		if (!PoolingManager.m_Pool.Contains(gameObject))
		{
			PoolingManager.m_Pool.Add(gameObject);
		}
	}
}
