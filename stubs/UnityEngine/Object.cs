// Stand-in for the Unity engine: Object, GameObject and HideFlags. A plain stand-in that lets the
// game's scripts run frame by frame; it renders nothing.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	[Flags]
	public enum HideFlags
	{
		DontSave = 4,
		HideAndDontSave = 13,
	}

	public class Object
	{
		public string name = string.Empty;
		public HideFlags hideFlags;
		internal bool destroyed;

		// A destroyed object compares equal to null, as in Unity.
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = (object)a == null || a.destroyed;
			bool bNull = (object)b == null || b.destroyed;
			if (aNull || bNull)
				return aNull && bNull;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		/// <summary>
		/// Unlike Unity, Equals here ignores destruction: a destroyed object is not Equals(null)
		/// even though it is == null.
		/// </summary>
		public override bool Equals(object other)
		{
			return ReferenceEquals(this, other);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// Queued: the object goes at the end of the frame, after OnDisable and OnDestroy.
		/// </summary>
		public static void Destroy(Object obj)
		{
			if (obj != null)
				Host.destroyQueue.Add(obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? (target as Component)?.gameObject;
			if (go != null)
				go.keptOnLoad = true;
		}

		/// <summary>
		/// A copy of the object (or of the component's object) with copies of its components and
		/// children, woken at once; a component gives the copy's component of the same type.
		/// </summary>
		public static Object Instantiate(Object original)
		{
			Component component = original as Component;
			GameObject source = component != null ? component.gameObject : original as GameObject;
			if (source == null)
				throw new ArgumentException("Instantiate needs a GameObject or a Component");
			GameObject copy = source.Copy(null);
			copy.name = source.name + "(Clone)";
			Host.Wake(copy);
			if (component == null)
				return copy;
			int index = source.components.IndexOf(component);
			return copy.components[index];
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool keptOnLoad;
		private bool active = true;

		public Transform transform { get; private set; }

		public GameObject(string name, params Type[] components)
		{
			this.name = name;
			transform = new Transform();
			Attach(transform);
			Host.objects.Add(this);
			foreach (Type type in components)
				AddComponent(type);
		}

		public bool activeSelf
		{
			get { return active; }
		}

		public bool activeInHierarchy
		{
			get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public AudioSource audio
		{
			get { return GetComponent<AudioSource>(); }
		}

		public GUIText guiText
		{
			get { return GetComponent<GUIText>(); }
		}

		public void SetActive(bool value)
		{
			if (active == value)
				return;
			List<GameObject> subtree = Subtree().ToList();
			List<bool> before = subtree.Select(go => go.activeInHierarchy).ToList();
			active = value;
			for (int i = 0; i < subtree.Count; i++)
			{
				bool now = subtree[i].activeInHierarchy;
				if (now != before[i])
					subtree[i].ActiveChanged(now);
			}
		}

		internal void ActiveChanged(bool now)
		{
			foreach (MonoBehaviour mb in components.OfType<MonoBehaviour>().ToList())
			{
				if (now)
				{
					Host.WakeBehaviour(mb);
				}
				else if (mb.awoken && mb.enabled)
				{
					mb.Send("OnDisable");
					Host.StopCoroutines(mb);
				}
			}
		}

		internal IEnumerable<GameObject> Subtree()
		{
			yield return this;
			foreach (Transform child in transform.children.ToList())
				foreach (GameObject go in child.gameObject.Subtree())
					yield return go;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type)
		{
			Component component = (Component)Activator.CreateInstance(type);
			Attach(component);
			if (component is MonoBehaviour mb && !Host.loading && activeInHierarchy)
				Host.WakeBehaviour(mb);
			return component;
		}

		private void Attach(Component component)
		{
			component.gameObject = this;
			components.Add(component);
			if (component is MonoBehaviour mb)
				Host.behaviours.Add(mb);
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}

		public Component GetComponent(Type type)
		{
			return components.FirstOrDefault(c => type.IsInstanceOfType(c) && !c.destroyed);
		}

		internal GameObject Copy(Transform parent)
		{
			GameObject copy = new GameObject(name);
			copy.active = active;
			copy.hideFlags = hideFlags;
			copy.transform.parent = parent;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localRotation = transform.localRotation;
			copy.transform.localScale = transform.localScale;
			foreach (Component component in components.Where(c => !(c is Transform)))
				copy.Attach(component.Clone());
			foreach (Transform child in transform.children)
				child.gameObject.Copy(copy.transform);
			return copy;
		}
	}
}
