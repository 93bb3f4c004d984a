// The player's commands (README.md): each stands for a user's tap, touch, key or move, or prints what a screen would show.
using System;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using UnityEngine;

public static class Commands
{
	/// Runs one command line; false when it asks to quit.
	public static bool Run(string line)
	{
		int hash = line.IndexOf('#');
		string[] w = (hash < 0 ? line : line.Substring(0, hash)).Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0)
			return true;
		try
		{
			Do(w);
		}
		catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is ArgumentException)
		{
			Console.WriteLine("? " + line.Trim() + " (see README.md for the commands)");
		}
		return w[0] != "quit";
	}

	static float F(string s)
	{
		return float.Parse(s, CultureInfo.InvariantCulture);
	}

	static GameObject Active(string path)
	{
		GameObject go = GameObject.Find(path);
		if (go == null)
			Console.WriteLine("no active object " + path);
		return go;
	}

	static void Do(string[] w)
	{
		GameObject go, other;
		Collider collider;
		switch (w[0])
		{
			case "load":
				Application.LoadLevel(w[1]);
				Host.Frame();
				break;
			case "frames":
				for (int i = int.Parse(w[1]); i > 0; i--)
					Host.Frame();
				break;
			case "wait":
				Stopwatch clock = Stopwatch.StartNew();
				while (clock.Elapsed.TotalSeconds < F(w[1]))
				{
					Host.Frame();
					Thread.Sleep(1000 / 30);
				}
				break;
			case "click":
				Host.Frame();
				if ((go = Active(w[1])) != null)
					go.SendMessage("OnClick");
				break;
			case "touch":
				Host.SetTouch(int.Parse(w[1]), F(w[2]), F(w[3]), (TouchPhase)Enum.Parse(typeof(TouchPhase), w[4], true));
				break;
			case "key":
				Host.keysDown.Add((KeyCode)Enum.Parse(typeof(KeyCode), w[1], true));
				break;
			case "hold":
				Host.keysHeld.Add(w[1]);
				break;
			case "release":
				Host.keysHeld.Remove(w[1]);
				break;
			case "axis":
				Host.axes[w[1]] = F(w[2]);
				break;
			case "tilt":
				Input.acceleration = new Vector3(F(w[1]), 0, 0);
				break;
			case "mouse":
				Input.mousePosition = new Vector3(F(w[1]), F(w[2]), 0);
				break;
			case "slide":
				if ((go = Active(w[1])) != null)
					go.GetComponent<UISlider>().sliderValue = F(w[2]);
				break;
			case "collide":
				if ((go = Active(w[1])) != null && (other = Active(w[2])) != null)
					go.SendMessage("OnCollisionEnter", new Collision(other));
				break;
			case "trigger":
				if ((go = Active(w[1])) != null && (other = Active(w[2])) != null && go.GetComponent<Collider>() != null && (collider = other.GetComponent<Collider>()) != null)
					go.SendMessage("OnTriggerEnter", collider);
				break;
			case "platform":
				Application.platform = (RuntimePlatform)Enum.Parse(typeof(RuntimePlatform), w[1], true);
				break;
			case "show":
				if (w.Length == 1)
					ShowScene();
				else if ((go = Active(w[1])) != null)
					ShowObject(go);
				break;
			case "prefs":
				foreach (var pair in PlayerPrefs.values)
					Console.WriteLine(pair.Key + " = " + Value(pair.Value));
				break;
			case "quit":
				break;
			default:
				throw new ArgumentException(w[0]);
		}
	}

	static string PathOf(GameObject go)
	{
		return go.transform.parent == null ? go.name : PathOf(go.transform.parent.gameObject) + "/" + go.name;
	}

	static string Value(object value)
	{
		if (value is string)
			return "\"" + ((string)value).Replace("\r", "\\r").Replace("\n", "\\n") + "\"";
		if (value is UnityEngine.Object)
			return ((UnityEngine.Object)value).name;
		return Convert.ToString(value, CultureInfo.InvariantCulture);
	}

	/// Each object active in hierarchy, by path, with what it shows.
	static void ShowScene()
	{
		Console.WriteLine("scene " + Host.scene);
		foreach (GameObject go in Host.objects.Where(o => o.activeInHierarchy))
		{
			string line = PathOf(go);
			foreach (UILabel label in go.GetComponents<UILabel>())
				line += " text=" + Value(label.text);
			foreach (UISprite sprite in go.GetComponents<UISprite>())
				line += " sprite=" + sprite.spriteName;
			foreach (UISlider slider in go.GetComponents<UISlider>())
				line += " slider=" + Value(slider.sliderValue);
			foreach (Light light in go.GetComponents<Light>())
				line += " light=" + Value(light.intensity);
			if (go.GetComponent<BoxCollider>() != null && go.transform.position.z == 0)
				line += " touch at " + go.transform.position;
			Console.WriteLine(line);
		}
	}

	/// Its position, rotation, scale and each component's public fields and properties.
	static void ShowObject(GameObject go)
	{
		Transform t = go.transform;
		Console.WriteLine(PathOf(go) + " position " + t.position + " rotation " + t.localEulerAngles + " scale " + t.localScale + " tag " + go.tag);
		foreach (Component c in go.GetComponents<Component>().Where(c => !(c is Transform)))
		{
			string line = "  " + c.GetType().Name;
			foreach (MemberInfo m in c.GetType().GetMembers(BindingFlags.Public | BindingFlags.Instance))
			{
				if (m.DeclaringType == typeof(Component) || m.DeclaringType == typeof(UnityEngine.Object))
					continue;
				if (m is FieldInfo)
					line += " " + m.Name + "=" + Value(((FieldInfo)m).GetValue(c));
				else if (m is PropertyInfo && ((PropertyInfo)m).GetIndexParameters().Length == 0)
					line += " " + m.Name + "=" + Value(((PropertyInfo)m).GetValue(c));
			}
			Console.WriteLine(line);
		}
	}
}
