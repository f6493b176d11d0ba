// Stand-in for Unity's UnityEngine.Transform: an object's place in the hierarchy, its position and scale.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		internal readonly List<Transform> Children = new List<Transform>();

		public Vector3 localPosition;

		public Vector3 localScale = new Vector3(1f, 1f, 1f);

		private Transform m_Parent;

		public Transform parent
		{
			get
			{
				return this.m_Parent;
			}
			set
			{
				if (this.m_Parent != null)
				{
					this.m_Parent.Children.Remove(this);
				}
				this.m_Parent = value;
				if (value != null)
				{
					value.Children.Add(this);
				}
			}
		}

		/// <summary>
		/// Unlike Unity, which returns only components on active objects, this stub searches every
		/// child, active or not, depth first.
		/// </summary>
		public T GetComponentInChildren<T>() where T : class
		{
			T found = this.gameObject.GetComponent<T>();
			foreach (Transform child in this.Children)
			{
				if (found != null)
				{
					break;
				}
				found = child.GetComponentInChildren<T>();
			}
			return found;
		}
	}
}
