// Stand-in for the Unity engine: not Unity, only the members that LiveMenu, the example and the
// tests call, doing the little that they rely on. Host is its frame runner and keeps a log of what a
// player would see or hear that no object's state shows. Nothing is drawn, played or opened.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
	}

	public class AudioClip : Object
	{
	}

	public class AnimationClip : Object
	{
	}

	public class Component : Object
	{
		public GameObject gameObject;
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public AudioSource audio => gameObject.GetComponent<AudioSource>();

		public void Invoke(string methodName, float time)
		{
			Host.invokes.Add((this, methodName, Host.now + time));
		}

		// Calls a method without parameters by name, as SendMessage and Invoke do; one that returns
		// IEnumerator runs as a coroutine.
		internal bool Receive(string methodName)
		{
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null);
			if (method == null)
			{
				return false;
			}
			if (method.Invoke(this, null) is IEnumerator routine)
			{
				Host.Resume(routine);
			}
			return true;
		}
	}

	public class GameObject : Object
	{
		readonly List<Component> components = new List<Component>();

		public Transform transform = new Transform();

		public GameObject(string name)
		{
			this.name = name;
		}

		public bool activeSelf { get; private set; } = true;

		public Animation animation => GetComponent<Animation>();

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			Host.components.Add(component);
			return component;
		}

		public void SendMessage(string methodName)
		{
			bool received = false;
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList())
			{
				received |= behaviour.Receive(methodName);
			}
			if (!received)
			{
				Host.Log.Add("SendMessage " + methodName + " has no receiver!");
			}
		}
	}

	public class Transform
	{
		public Vector3 localScale = new Vector3(1f, 1f, 1f);
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0f);
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	// Every clip lasts one second of game time.
	public class AnimationState
	{
		public float speed = 1f;

		public float normalizedTime;

		internal bool playing;
	}

	public class Animation : Component
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public AnimationState this[string name] => states.TryGetValue(name, out AnimationState state) ? state : null;

		public void AddClip(AnimationClip clip, string newName)
		{
			states[newName] = new AnimationState();
		}

		public bool Play(string animation)
		{
			AnimationState state = this[animation];
			state.playing = true;
			Host.Log.Add(gameObject.name + " plays " + animation + (state.speed < 0f ? " backward" : " forward"));
			return true;
		}

		public bool IsPlaying(string name) => this[name]?.playing == true;

		internal void Advance(float deltaTime)
		{
			foreach (AnimationState state in states.Values.Where(s => s.playing))
			{
				state.normalizedTime = Math.Clamp(state.normalizedTime + state.speed * deltaTime, 0f, 1f);
				state.playing = state.normalizedTime > 0f && state.normalizedTime < 1f;
			}
		}
	}

	public class AudioSource : Behaviour
	{
		public void PlayOneShot(AudioClip clip, float volumeScale)
		{
			Host.Log.Add("sound " + clip?.name + " at " + volumeScale.ToString(CultureInfo.InvariantCulture));
		}
	}

	public static class AudioListener
	{
		public static float volume = 1f;
	}

	public static class Time
	{
		public static float timeScale = 1f;
	}

	public static class Screen
	{
		public static int width = 800;

		public static int height = 480;
	}

	public class GUIStyle
	{
	}

	public class GUISkin
	{
		public GUIStyle[] customStyles;
	}

	public static class GUI
	{
		// Nothing is drawn and there is no pointer, so no button is ever clicked.
		public static bool Button(Rect position, string text, GUIStyle style) => false;
	}

	public enum KeyCode
	{
		None = 0,
		Escape = 27
	}

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key) => Host.keyDown == key;
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	// A load takes one second of game time; then its scene counts as loaded.
	public class AsyncOperation
	{
		internal int scene;

		public float progress;

		public bool isDone;
	}

	public static class Application
	{
		public static void LoadLevel(int index) => Load(index, 1f);

		public static AsyncOperation LoadLevelAsync(int index) => Load(index, 0f);

		static AsyncOperation Load(int index, float progress)
		{
			Host.Log.Add("load scene " + index);
			AsyncOperation operation = new AsyncOperation { scene = index, progress = progress };
			Host.loads.Add(operation);
			return operation;
		}

		public static void OpenURL(string url)
		{
			Host.Log.Add("open " + url);
		}

		public static void Quit()
		{
			Host.Log.Add("quit");
			Host.HasQuit = true;
		}
	}

	public enum AndroidActivityIndicatorStyle
	{
		Large = 0
	}

	// The device's activity indicator: only logged.
	public static class Handheld
	{
		static AndroidActivityIndicatorStyle style;

		public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style)
		{
			Handheld.style = style;
		}

		public static void StartActivityIndicator()
		{
			Host.Log.Add("activity indicator started (" + style + ")");
		}
	}

	// Unity's rules (a missing key reads "" or 0), kept in a text file in the working directory, one
	// key=value a line.
	public static class PlayerPrefs
	{
		const string FileName = "PlayerPrefs.txt";

		static readonly Dictionary<string, string> values = System.IO.File.Exists(FileName)
			? System.IO.File.ReadAllLines(FileName).Where(l => l.Contains('=')).ToDictionary(l => l.Split('=', 2)[0], l => l.Split('=', 2)[1])
			: new Dictionary<string, string>();

		public static string GetString(string key) => values.TryGetValue(key, out string value) ? value : "";

		public static int GetInt(string key) => int.TryParse(GetString(key), out int value) ? value : 0;

		public static void SetString(string key, string value)
		{
			values[key] = value;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value.ToString(CultureInfo.InvariantCulture);
		}

		public static void Save()
		{
			System.IO.File.WriteAllLines(FileName, values.Select(p => p.Key + "=" + p.Value));
		}

		public static void DeleteAll()
		{
			values.Clear();
			Save();
		}
	}

	// The host's frame runner: Start once, then each frame due loads, Invokes, Update, coroutines,
	// animation and OnGUI, on game time.
	public static class Host
	{
		public const float FrameTime = 0.1f;

		public static readonly List<string> Log = new List<string>();

		public static bool HasQuit;

		public static int LoadedScene = -1;

		internal static double now;

		internal static KeyCode keyDown, keyPressed;

		internal static readonly List<Component> components = new List<Component>();

		internal static readonly List<(MonoBehaviour behaviour, string methodName, double due)> invokes = new List<(MonoBehaviour, string, double)>();

		static readonly List<(IEnumerator routine, double due)> routines = new List<(IEnumerator, double)>();

		internal static readonly List<AsyncOperation> loads = new List<AsyncOperation>();

		static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();

		// A new scene: every object, pending call and log line of the last one is dropped.
		public static void Reset()
		{
			components.Clear();
			invokes.Clear();
			routines.Clear();
			loads.Clear();
			started.Clear();
			Log.Clear();
			HasQuit = false;
			LoadedScene = -1;
			keyPressed = KeyCode.None;
		}

		// The key counts as down in the next frame.
		public static void Press(KeyCode key)
		{
			keyPressed = key;
		}

		// How many frames make up that much time, at least one.
		public static int Frames(float seconds) => Math.Max(1, (int)Math.Round(seconds / FrameTime));

		public static void Wait(float seconds)
		{
			for (int i = 0; i < Frames(seconds); i++)
			{
				Frame();
			}
		}

		public static void Frame()
		{
			keyDown = keyPressed;
			keyPressed = KeyCode.None;
			float deltaTime = FrameTime * Time.timeScale;
			now += deltaTime;
			foreach (MonoBehaviour behaviour in Live().Where(started.Add))
			{
				behaviour.Receive("Start");
			}
			foreach (AsyncOperation operation in loads.Where(o => !o.isDone))
			{
				operation.progress = Math.Min(1f, operation.progress + deltaTime);
				operation.isDone = operation.progress >= 1f;
				if (operation.isDone)
				{
					Log.Add("scene " + operation.scene + " loaded");
					LoadedScene = operation.scene;
				}
			}
			foreach (var invoke in invokes.Where(i => i.due <= now + 1e-6).ToList())
			{
				invokes.Remove(invoke);
				invoke.behaviour.Receive(invoke.methodName);
			}
			Live().ForEach(b => b.Receive("Update"));
			foreach (var routine in routines.Where(r => r.due <= now + 1e-6).ToList())
			{
				routines.Remove(routine);
				Resume(routine.routine);
			}
			components.OfType<Animation>().ToList().ForEach(a => a.Advance(deltaTime));
			Live().ForEach(b => b.Receive("OnGUI"));
			keyDown = KeyCode.None;
		}

		static List<MonoBehaviour> Live() => components.OfType<MonoBehaviour>().Where(b => b.enabled && b.gameObject.activeSelf).ToList();

		// Runs a coroutine to its next yield and keeps it until that yield is due.
		internal static void Resume(IEnumerator routine)
		{
			if (routine.MoveNext())
			{
				routines.Add((routine, now + (routine.Current is WaitForSeconds wait ? wait.seconds : 0f)));
			}
		}
	}
}
