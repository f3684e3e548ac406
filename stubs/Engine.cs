// Stand-in for the game engine's run loop (UnityEngine), a host program these machines lack: the scene's
// objects, frames, messages, timers, scene loads, time, input and saved settings. The example drives it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float frameLength = 1 / 60F;

		/// <summary>The scene's objects, in the order they were created.</summary>
		public static readonly List<GameObject> objects = new List<GameObject>();

		/// <summary>The scene table: builds the named scene's objects (names match ignoring case).</summary>
		public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>(StringComparer.OrdinalIgnoreCase);

		public static Action<string> output = Console.WriteLine;

		public static string scene;

		public static bool quit;

		public static long frame;

		internal static string pendingLevel;

		/// <summary>Scaled time since the run began.</summary>
		static double time;

		static readonly List<(double due, GameObject owner, Action action)> timers = new List<(double, GameObject, Action)>();

		public static void Print(string line)
		{
			output(line);
		}

		/// <summary>Every object of the scene goes, the named scene is built and its behaviours start.</summary>
		public static void Load(string name)
		{
			if (!scenes.ContainsKey(name))
			{
				Print("no scene " + name);
				return;
			}
			objects.Clear();
			timers.Clear();
			scene = name;
			Print("loaded " + name);
			scenes[name]();
			StartAll();
		}

		/// <summary>One frame: starts, then the frame's events (input messages, collisions), updates,
		/// due coroutines, invokes and destroys, and last a scene load.</summary>
		public static void Step(Action events = null)
		{
			StartAll();
			events?.Invoke();
			foreach (MonoBehaviour behaviour in Behaviours())
			{
				if (behaviour.started && behaviour.gameObject.active)
				{
					Call(behaviour, "Update", null);
				}
			}
			frame++;
			time += Time.deltaTime;
			foreach (var timer in timers.FindAll(t => t.due <= time))
			{
				timers.Remove(timer);
				timer.action();
			}
			Input.touches = new Touch[0];
			Input.mouseButtonDown = false;
			Input.keyDown = KeyCode.None;
			if (pendingLevel != null)
			{
				string level = pendingLevel;
				pendingLevel = null;
				Load(level);
			}
		}

		static void StartAll()
		{
			foreach (MonoBehaviour behaviour in Behaviours())
			{
				if (!behaviour.started && behaviour.gameObject.active)
				{
					behaviour.started = true;
					Call(behaviour, "Start", null);
				}
			}
		}

		static List<MonoBehaviour> Behaviours()
		{
			List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
			foreach (GameObject o in objects.ToArray())
			{
				foreach (Component component in o.components)
				{
					if (component is MonoBehaviour behaviour)
					{
						behaviours.Add(behaviour);
					}
				}
			}
			return behaviours;
		}

		/// <summary>Calls the method of that name on every behaviour of an active object; false when none has it.</summary>
		public static bool Send(GameObject target, string methodName, object argument)
		{
			bool received = false;
			if (!target.active)
			{
				return false;
			}
			foreach (Component component in target.components.ToArray())
			{
				if (component is MonoBehaviour behaviour)
				{
					received |= Call(behaviour, methodName, argument);
				}
			}
			return received;
		}

		/// <summary>Calls a method by name, public or not; one that returns IEnumerator runs as a coroutine.
		/// An exception is printed, as the engine's console does.</summary>
		internal static bool Call(MonoBehaviour behaviour, string methodName, object argument)
		{
			MethodInfo method = behaviour.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null)
			{
				return false;
			}
			try
			{
				object result = method.Invoke(behaviour, method.GetParameters().Length == 0 ? null : new[] { argument });
				if (result is IEnumerator routine)
				{
					Resume(routine, behaviour.gameObject);
				}
			}
			catch (TargetInvocationException e)
			{
				Print("exception: " + e.InnerException.GetType().Name + ": " + e.InnerException.Message);
			}
			return true;
		}

		static void Resume(IEnumerator routine, GameObject owner)
		{
			try
			{
				if (routine.MoveNext())
				{
					WaitForSeconds wait = routine.Current as WaitForSeconds;
					After(wait == null ? 0 : wait.seconds, owner, () => Resume(routine, owner));
				}
			}
			catch (Exception e)
			{
				Print("exception: " + e.GetType().Name + ": " + e.Message);
			}
		}

		/// <summary>Runs the action after that many seconds of scaled time, unless its owner has gone.</summary>
		internal static void After(float seconds, GameObject owner, Action action)
		{
			timers.Add((time + seconds, owner, action));
		}

		internal static void Remove(GameObject gameObject)
		{
			objects.Remove(gameObject);
			timers.RemoveAll(t => t.owner == gameObject);
		}
	}

	public static class Time
	{
		public static float timeScale = 1;

		public static float deltaTime => Engine.frameLength * timeScale;
	}

	public enum RuntimePlatform
	{
		OSXPlayer,
		WindowsPlayer,
		IPhonePlayer,
		LinuxPlayer,
	}

	public static class Application
	{
		public static RuntimePlatform platform = OperatingSystem.IsWindows() ? RuntimePlatform.WindowsPlayer
			: OperatingSystem.IsMacOS() ? RuntimePlatform.OSXPlayer : RuntimePlatform.LinuxPlayer;

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel(string name)
		{
			Engine.pendingLevel = name;
		}

		public static void Quit()
		{
			Engine.quit = true;
			Engine.Print("quit");
		}
	}

	/// <summary>Kept in memory for the run; a missing key reads 0.</summary>
	public static class PlayerPrefs
	{
		public static readonly SortedDictionary<string, int> values = new SortedDictionary<string, int>();

		public static int GetInt(string key)
		{
			return values.TryGetValue(key, out int value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}

		public static bool HasKey(string key)
		{
			return values.ContainsKey(key);
		}
	}

	public enum TouchPhase
	{
		Began,
		Ended,
	}

	public struct Touch
	{
		public TouchPhase phase;

		public Vector2 position;
	}

	public enum KeyCode
	{
		None,
		Escape,
	}

	/// <summary>What the example injects for one frame.</summary>
	public static class Input
	{
		public static Touch[] touches = new Touch[0];

		public static bool mouseButtonDown;

		public static Vector3 mousePosition;

		public static KeyCode keyDown;

		public static int touchCount => touches.Length;

		public static Touch GetTouch(int index)
		{
			return touches[index];
		}

		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && mouseButtonDown;
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return key != KeyCode.None && key == keyDown;
		}
	}
}
