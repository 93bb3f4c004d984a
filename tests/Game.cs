using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is static: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// Each test starts from a fresh run: no stored preferences, no input, and drives the player's commands.
public abstract class Game : IDisposable
{
	readonly TextWriter console = Console.Out;
	protected readonly StringWriter output = new StringWriter();

	protected Game()
	{
		// The scripts' real-time timers must not wait behind the test runner's own threads.
		System.Threading.ThreadPool.SetMinThreads(8, 8);
		Host.scenes = Scenes.Find;
		Host.quit = false;
		Host.touches.Clear();
		Host.keysHeld.Clear();
		Host.axes.Clear();
		Input.acceleration = Input.mousePosition = new Vector3(0, 0, 0);
		Application.platform = RuntimePlatform.Android;
		PlayerPrefs.DeleteAll();
		GoogleIAB.paidForTest.Clear();
		Console.SetOut(output);
	}

	public void Dispose()
	{
		Console.SetOut(console);
	}

	protected static void Run(params string[] lines)
	{
		foreach (string line in lines)
			Commands.Run(line);
	}

	/// A finger round the wheel from the top, clockwise, a step a frame.
	protected static void TurnWheel(int steps)
	{
		for (int i = 0; i <= steps; i++)
		{
			double angle = (90 - i * 10) * System.Math.PI / 180;
			Run(string.Format(System.Globalization.CultureInfo.InvariantCulture, "touch 1 {0} {1} {2}",
				125 + 80 * System.Math.Cos(angle), 125 + 80 * System.Math.Sin(angle), i == 0 ? "began" : "moved"), "frames 1");
		}
	}

	protected static GameObject Find(string path)
	{
		return GameObject.Find(path);
	}

	protected static T Get<T>(string path) where T : Component
	{
		return GameObject.Find(path).GetComponent<T>();
	}

	protected static string Text(string path)
	{
		return Get<UILabel>(path).text;
	}

	protected static string Sprite(string path)
	{
		return Get<UISprite>(path).spriteName;
	}

	protected static Vector3 At(string path)
	{
		return Find(path).transform.localPosition;
	}

	protected static WheelCollider Wheel(string path)
	{
		return Get<WheelCollider>(path);
	}
}
