// Stand-in for Unity's UnityEngine.Object: the base of everything the scene holds.
using System;

namespace UnityEngine
{
	public class Object
	{
		public string name = string.Empty;

		public static Object FindObjectOfType(Type type)
		{
			foreach (GameObject gameObject in GameObject.All)
			{
				if (!gameObject.IsActiveInHierarchy)
				{
					continue;
				}
				foreach (Component component in gameObject.Components)
				{
					if (type.IsInstanceOfType(component))
					{
						return component;
					}
				}
			}
			return null;
		}
	}
}
