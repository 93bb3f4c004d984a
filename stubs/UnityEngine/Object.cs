// Stand-in for Unity's object model: objects, components, behaviours and their messages.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		string objName = "";
		public virtual string name { get { return objName; } set { objName = value; } }

		public static Object Instantiate(Object original)
		{
			GameObject copy = new GameObject(original.name + "(Clone)");
			copy.tag = ((GameObject)original).tag;
			return copy;
		}

		public static void Destroy(Object obj)
		{
			GameObject go = obj as GameObject;
			if (go != null)
			{
				go.SetActive(false);
				Host.objects.Remove(go);
				return;
			}
			Component c = (Component)obj;
			if (c is Behaviour && c.gameObject.activeInHierarchy && ((Behaviour)c).enabled)
				Host.Call(c, "OnDisable");
			c.gameObject.components.Remove(c);
		}

		public override string ToString()
		{
			return name + " (" + GetType().Name + ")";
		}
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool activeSelf = true;
		public string tag = "Untagged";
		public Transform transform;

		public GameObject() : this("New Game Object") { }

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Host.objects.Add(this);
		}

		/// Outside the scene (Resources.Load).
		internal GameObject(string name, bool inScene) : this(name)
		{
			if (!inScene)
				Host.objects.Remove(this);
		}

		public bool active { get { return activeSelf; } set { SetActive(value); } }

		public bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			if (value == activeSelf)
				return;
			var below = Host.objects.Where(o => o.IsUnder(this)).Select(o => new KeyValuePair<GameObject, bool>(o, o.activeInHierarchy)).ToList();
			activeSelf = value;
			foreach (var pair in below)
				if (pair.Key.activeInHierarchy != pair.Value)
					foreach (Behaviour b in pair.Key.components.OfType<Behaviour>().ToList())
						if (b.enabled)
							Host.Call(b, value ? "OnEnable" : "OnDisable");
		}

		internal bool IsUnder(GameObject top)
		{
			for (Transform t = transform; t != null; t = t.parent)
				if (t.gameObject == top)
					return true;
			return false;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(string typeName)
		{
			Type type = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(typeName)).First(t => t != null);
			return AddComponent(type);
		}

		Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			if (c is Behaviour && activeInHierarchy)
				Host.Call(c, "OnEnable");
			return c;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T[] GetComponents<T>() where T : Component
		{
			return components.OfType<T>().ToArray();
		}

		public void SendMessage(string methodName)
		{
			SendMessage(methodName, null);
		}

		public void SendMessage(string methodName, object value)
		{
			if (!activeInHierarchy)
				return;
			bool received = false;
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList())
				received |= Host.Call(b, methodName, value);
			if (!received)
				Debug.Log("SendMessage " + methodName + " has no receiver! (" + name + ")");
		}

		/// The first object of the scene, in creation order, active in its hierarchy, with that name ("a/b": b whose parent is a).
		public static GameObject Find(string name)
		{
			return Host.objects.FirstOrDefault(o => o.activeInHierarchy && o.HasPath(name));
		}

		internal bool HasPath(string path)
		{
			int slash = path.LastIndexOf('/');
			if (slash < 0)
				return name == path;
			return name == path.Substring(slash + 1) && transform.parent != null && transform.parent.gameObject.HasPath(path.Substring(0, slash));
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		public T[] GetComponents<T>() where T : Component
		{
			return gameObject.GetComponents<T>();
		}

		public void SendMessage(string methodName)
		{
			gameObject.SendMessage(methodName);
		}

		public void SendMessage(string methodName, object value)
		{
			gameObject.SendMessage(methodName, value);
		}
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;
		internal bool started;

		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				if (value == isEnabled)
					return;
				isEnabled = value;
				if (gameObject.activeInHierarchy)
					Host.Call(this, value ? "OnEnable" : "OnDisable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public RequireComponent(Type type) { }
	}

	public class Transform : Component
	{
		Transform parentTransform;
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Transform parent
		{
			get { return parentTransform; }
			set { parentTransform = value; }
		}

		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		public Quaternion rotation
		{
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value; }
		}

		public Vector3 localEulerAngles
		{
			get { return localRotation.eulerAngles; }
			set { localRotation = Quaternion.Euler(value.x, value.y, value.z); }
		}

		public void Rotate(float x, float y, float z)
		{
			localRotation = localRotation * Quaternion.Euler(x, y, z);
		}

		public void Rotate(Vector3 eulerAngles)
		{
			Rotate(eulerAngles.x, eulerAngles.y, eulerAngles.z);
		}
	}
}
