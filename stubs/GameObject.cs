// Stand-in for Unity's UnityEngine.GameObject: a named object in the scene's hierarchy that holds components.
using System.Collections.Generic;

namespace UnityEngine
{
	public class GameObject : Object
	{
		internal static readonly List<GameObject> All = new List<GameObject>();

		internal readonly List<Component> Components = new List<Component>();

		public Transform transform;

		private bool m_Active = true;

		public GameObject(string name)
		{
			this.name = name;
			this.transform = new Transform();
			this.transform.gameObject = this;
			this.Components.Add(this.transform);
			GameObject.All.Add(this);
		}

		public bool active
		{
			get
			{
				return this.m_Active;
			}
			set
			{
				this.m_Active = value;
			}
		}

		internal bool IsActiveInHierarchy
		{
			get
			{
				return this.m_Active && (this.transform.parent == null || this.transform.parent.gameObject.IsActiveInHierarchy);
			}
		}

		public void SetActiveRecursively(bool state)
		{
			this.m_Active = state;
			foreach (Transform child in this.transform.Children)
			{
				child.gameObject.SetActiveRecursively(state);
			}
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			Engine.Prepare(component, 0);
			this.Components.Add(component);
			if (component is MonoBehaviour)
			{
				Engine.Send(component as MonoBehaviour, "Awake");
			}
			return component;
		}

		public T GetComponent<T>() where T : class
		{
			foreach (Component component in this.Components)
			{
				if (component is T)
				{
					return component as T;
				}
			}
			return null;
		}

		public T GetComponentInChildren<T>() where T : class
		{
			return this.transform.GetComponentInChildren<T>();
		}

		public static GameObject Find(string path)
		{
			string[] names = path.Split('/');
			foreach (GameObject gameObject in GameObject.All)
			{
				if (gameObject.name != names[0] || !gameObject.IsActiveInHierarchy)
				{
					continue;
				}
				Transform found = gameObject.transform;
				for (int i = 1; i < names.Length && found != null; i++)
				{
					found = found.Children.Find(child => child.gameObject.name == names[i] && child.gameObject.IsActiveInHierarchy);
				}
				if (found != null)
				{
					return found.gameObject;
				}
			}
			return null;
		}
	}
}
