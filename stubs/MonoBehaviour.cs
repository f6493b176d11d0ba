// Stand-in for Unity's UnityEngine.MonoBehaviour: a scripted component that gets the engine's messages and runs coroutines.
using System.Collections;

namespace UnityEngine
{
	public class MonoBehaviour : Component
	{
		public bool useGUILayout = true;

		public void StartCoroutine(IEnumerator routine)
		{
			Engine.StartCoroutine(this, routine);
		}
	}
}
