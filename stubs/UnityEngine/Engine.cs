// Stand-in for Unity's time, screen, input, physics, cameras, light, sound, GUI, storage and application.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get { return 1f / 30f; } }
	}

	public static class Screen
	{
		public static int width { get { return 800; } }
		public static int height { get { return 480; } }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public enum KeyCode { None, Escape }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
		public int fingerId;
	}

	public static class Input
	{
		/// Set by the host.
		public static Vector3 mousePosition;
		public static Vector3 acceleration;

		public static int touchCount { get { return Host.touches.Count; } }
		public static Touch GetTouch(int index) { return Host.touches[index]; }
		public static bool GetKeyDown(KeyCode key) { return Host.keysDown.Contains(key); }
		public static bool GetKey(string name) { return Host.keysHeld.Contains(name); }

		public static float GetAxis(string axisName)
		{
			float value;
			return Host.axes.TryGetValue(axisName, out value) ? value : 0f;
		}
	}

	public struct Ray
	{
		public Vector3 origin, direction;
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public static class Physics
	{
		/// The nearest enabled BoxCollider of an active object whose box (position + center ± size/2) the ray meets within distance.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float distance)
		{
			hit = new RaycastHit();
			float nearest = distance;
			foreach (GameObject o in Host.objects.Where(o => o.activeInHierarchy))
				foreach (BoxCollider box in o.GetComponents<BoxCollider>().Where(b => b.enabled))
				{
					Vector3 min = o.transform.position + box.center - box.size / 2, max = min + box.size;
					float near = 0, far = nearest;
					float[] from = { origin.x, origin.y, origin.z }, dir = { direction.x, direction.y, direction.z };
					float[] lo = { min.x, min.y, min.z }, hi = { max.x, max.y, max.z };
					for (int i = 0; i < 3 && near <= far; i++)
					{
						if (dir[i] == 0)
						{
							if (from[i] < lo[i] || from[i] > hi[i])
								far = -1;
							continue;
						}
						float t1 = (lo[i] - from[i]) / dir[i], t2 = (hi[i] - from[i]) / dir[i];
						near = Math.Max(near, Math.Min(t1, t2));
						far = Math.Min(far, Math.Max(t1, t2));
					}
					if (near <= far && (hit.collider == null || near < nearest))
					{
						nearest = near;
						hit.collider = box;
					}
				}
			return hit.collider != null;
		}
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60f;

		/// Screen pixel (x, y) is world (x - width/2, y - height/2) from the camera's position.
		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			return transform.position + new Vector3(position.x - Screen.width / 2, position.y - Screen.height / 2, position.z);
		}

		/// Rays go along +z.
		public Ray ScreenPointToRay(Vector3 position)
		{
			return new Ray { origin = ScreenToWorldPoint(new Vector3(position.x, position.y)), direction = new Vector3(0, 0, 1) };
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = new Vector3(1, 1, 1);
	}

	public class Rigidbody : Component
	{
		public Vector3 centerOfMass;
	}

	public class Collision
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }

		public Collision(GameObject other)
		{
			gameObject = other;
		}
	}

	public class WheelCollider : Collider
	{
		public float motorTorque, brakeTorque, steerAngle;
		public float radius = 0.5f;
		public float rpm { get; private set; }

		/// rpm grows by motorTorque x dt; brakeTorque pulls it toward 0 by brakeTorque x dt.
		internal void Step(float dt)
		{
			float value = rpm + motorTorque * dt;
			float brake = brakeTorque * dt;
			rpm = Math.Abs(value) <= brake ? 0 : value - Math.Sign(value) * brake;
		}
	}

	public class Light : Behaviour
	{
		public float intensity = 1f;
	}

	public class AudioSource : Behaviour
	{
		public float volume = 1f, pitch = 1f;
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Play(ulong delay) { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class AudioListener : Behaviour
	{
	}

	public class GUIText : Behaviour
	{
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	/// Nothing is drawn, and no GUI button is ever clicked.
	public static class GUI
	{
		public static Matrix4x4 matrix { get; set; }
		public static bool Button(Rect position, string text) { return false; }
		public static void DrawTexture(Rect position, Texture image) { }
		public static void Label(Rect position, string text) { }
	}

	public static class GUIUtility
	{
		public static void RotateAroundPivot(float angle, Vector2 pivotPoint) { }
	}

	public static class PlayerPrefs
	{
		/// Kept in memory for the whole run, across scene loads.
		public static SortedDictionary<string, object> values = new SortedDictionary<string, object>(StringComparer.Ordinal);

		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { return Get(key, defaultValue); }
		public static float GetFloat(string key) { return GetFloat(key, 0f); }
		public static float GetFloat(string key, float defaultValue) { return Get(key, defaultValue); }
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue) { return Get(key, defaultValue); }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static void SetFloat(string key, float value) { values[key] = value; }
		public static void SetString(string key, string value) { values[key] = value; }
		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static void DeleteKey(string key) { values.Remove(key); }
		public static void DeleteAll() { values.Clear(); }

		static T Get<T>(string key, T defaultValue)
		{
			object value;
			return values.TryGetValue(key, out value) && value is T ? (T)value : defaultValue;
		}
	}

	public enum RuntimePlatform { Android, WindowsEditor }

	public class AsyncOperation
	{
		public float progress;
		public bool isDone;
	}

	public static class Application
	{
		/// Android unless the host sets WindowsEditor.
		public static RuntimePlatform platform = RuntimePlatform.Android;

		/// At the next frame the scene's objects go and the named scene is built by the host.
		public static void LoadLevel(string name)
		{
			Host.pending = name;
		}

		public static AsyncOperation LoadLevelAsync(string name)
		{
			LoadLevel(name);
			return Host.loading = new AsyncOperation();
		}

		public static void Quit()
		{
			Debug.Log("Application.Quit");
			Host.quit = true;
		}

		public static void OpenURL(string url)
		{
			Debug.Log("OpenURL " + url);
		}
	}

	public static class Resources
	{
		/// Prefabs are art: a blank placeholder named path, outside the scene.
		public static Object Load(string path)
		{
			return new GameObject(path, false);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	/// The phone's side is a device: each call is printed.
	public class AndroidJavaClass
	{
		string className;

		public AndroidJavaClass(string className)
		{
			this.className = className;
		}

		public void CallStatic(string methodName, params object[] args)
		{
			Debug.Log("AndroidJavaClass " + className + "." + methodName + "(" + string.Join(", ", args) + ")");
		}
	}
}
