// Stand-in for the Unity player loop: the host's handle to load scenes, run frames and set input.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		/// Every object of the scene, in creation order.
		public static List<GameObject> objects = new List<GameObject>();
		/// The builder of the named scene's objects, or null for a scene that the host does not have.
		public static Func<string, Action> scenes;
		public static string scene;
		public static bool quit;
		public static List<Touch> touches = new List<Touch>();
		public static HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		public static HashSet<string> keysHeld = new HashSet<string>();
		public static Dictionary<string, float> axes = new Dictionary<string, float>();

		internal static string pending;
		internal static AsyncOperation loading;
		static bool building;
		static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		/// A finger at screen pixel x,y in that phase, from the next frame.
		public static void SetTouch(int fingerId, float x, float y, TouchPhase phase)
		{
			touches.RemoveAll(t => t.fingerId == fingerId);
			touches.Add(new Touch { fingerId = fingerId, position = new Vector2(x, y), phase = phase });
		}

		/// Runs one frame: a pending scene load, Start, wheels, Update, OnGUI, then the input moves on.
		public static void Frame()
		{
			if (pending != null)
				LoadPending();
			for (bool any = true; any; )
			{
				any = false;
				foreach (MonoBehaviour b in Running().Where(b => !b.started))
				{
					if (!Live(b))
						continue;
					b.started = any = true;
					Call(b, "Start");
				}
			}
			foreach (GameObject o in objects.Where(o => o.activeInHierarchy).ToList())
				foreach (WheelCollider w in o.GetComponents<WheelCollider>())
					w.Step(Time.deltaTime);
			foreach (string message in new[] { "Update", "OnGUI" })
				foreach (MonoBehaviour b in Running())
					if (b.started && Live(b))
						Call(b, message);
			touches.RemoveAll(t => t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled);
			for (int i = 0; i < touches.Count; i++)
				touches[i] = new Touch { fingerId = touches[i].fingerId, position = touches[i].position, phase = TouchPhase.Stationary };
			keysDown.Clear();
		}

		/// Still enabled on an active object of the scene: an earlier script of the frame may have hidden or removed it.
		static bool Live(MonoBehaviour b)
		{
			return b.enabled && b.gameObject.activeInHierarchy && objects.Contains(b.gameObject);
		}

		static List<MonoBehaviour> Running()
		{
			return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(b => b.enabled).ToList();
		}

		static void LoadPending()
		{
			Action build = scenes(pending);
			if (build == null)
			{
				Debug.Log("Level '" + pending + "' couldn't be loaded");
				pending = null;
				return;
			}
			foreach (MonoBehaviour b in Running())
				Call(b, "OnDisable");
			foreach (MonoBehaviour b in Running())
				Call(b, "OnDestroy");
			objects.Clear();
			scene = pending;
			pending = null;
			building = true;
			try
			{
				build();
			}
			finally
			{
				building = false;
			}
			foreach (MonoBehaviour b in Running())
				Call(b, "OnEnable");
			if (loading != null)
			{
				loading.progress = 1f;
				loading.isDone = true;
				loading = null;
			}
		}

		/// Calls the named method of the component, public or not, with no parameter or the one given; false when it has none.
		internal static bool Call(Component target, string name, object value = null)
		{
			if (building && (name == "OnEnable" || name == "OnDisable"))
				return false;
			MethodInfo method = Method(target.GetType(), name);
			if (method == null)
				return false;
			ParameterInfo[] parameters = method.GetParameters();
			object[] args = parameters.Length == 0 ? null : new[] { value == null || parameters[0].ParameterType.IsInstanceOfType(value) ? value : Convert.ChangeType(value, parameters[0].ParameterType) };
			try
			{
				method.Invoke(target, args);
			}
			catch (TargetInvocationException e)
			{
				Debug.Log("Exception in " + target.GetType().Name + "." + name + ": " + e.InnerException);
			}
			return true;
		}

		static MethodInfo Method(Type type, string name)
		{
			string key = type.FullName + ":" + name;
			MethodInfo method;
			if (!methods.TryGetValue(key, out method))
			{
				for (Type t = type; method == null && t != null; t = t.BaseType)
					method = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(m => m.Name == name && m.GetParameters().Length <= 1);
				methods[key] = method;
			}
			return method;
		}
	}
}
