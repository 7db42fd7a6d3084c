// Stand-in for the Unity engine (namespaces UnityEngine and UnityEngine.UI): only the members that the
// game's scripts, the example and the tests call, and the frame loop that Unity's player would run.
// It renders, plays and loads nothing: sounds, scene loads and URLs are only logged.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public class SerializeField : Attribute
	{
	}

	public class Object
	{
		public string name;

		public static implicit operator bool(Object obj)
		{
			return !ReferenceEquals(obj, null);
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			foreach (GameObject obj in Engine.objects)
			{
				T found = obj.GetComponent<T>();
				if (obj.activeSelf && found)
					return found;
			}
			return null;
		}

		public static void Destroy(Object obj)
		{
			Engine.objects.Remove(obj as GameObject);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			// No scene is ever unloaded here, so every object already outlives a load.
		}
	}

	public class GameObject : Object
	{
		public bool activeSelf = true;
		public List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			Engine.objects.Add(this);
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public T GetComponent<T>()
		{
			foreach (Component component in components)
			{
				if (component is T found)
					return found;
			}
			return default(T);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.name = name;
			component.gameObject = this;
			components.Add(component);
			return component;
		}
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
		internal bool awoken;
		internal bool started;

		public static void print(object message)
		{
			Debug.Log(message);
		}

		public void StartCoroutine(IEnumerator routine)
		{
			Engine.Resume(routine);
		}

		public void Invoke(string methodName, float time)
		{
			Engine.At(Engine.time + time, delegate { Call(methodName); });
		}

		internal void Call(string methodName)
		{
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
				method.Invoke(this, null);
		}
	}

	public class WaitForSeconds
	{
		public float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	/// <summary>
	/// The player's frame loop and game clock. Each frame moves the clock on, calls Awake and Start
	/// once and Update every frame on the active and enabled MonoBehaviours, then runs the coroutine
	/// steps and Invoke calls that have come due.
	/// </summary>
	public static class Engine
	{
		public const float frameTime = 0.02f;
		public static float time;
		public static List<GameObject> objects = new List<GameObject>();
		static List<KeyValuePair<float, Action>> timers = new List<KeyValuePair<float, Action>>();

		public static void Reset()
		{
			time = 0;
			objects.Clear();
			timers.Clear();
			Application.loadedLevelName = null;
		}

		internal static void At(float when, Action action)
		{
			timers.Add(new KeyValuePair<float, Action>(when, action));
		}

		internal static void Resume(IEnumerator routine)
		{
			if (routine.MoveNext())
			{
				WaitForSeconds wait = routine.Current as WaitForSeconds;
				At(time + (wait != null ? wait.seconds : 0), delegate { Resume(routine); });
			}
		}

		public static void Frame()
		{
			time += frameTime;
			List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
			foreach (GameObject obj in objects)
			{
				foreach (Component component in obj.components)
				{
					MonoBehaviour behaviour = component as MonoBehaviour;
					if (obj.activeSelf && behaviour && behaviour.enabled)
						behaviours.Add(behaviour);
				}
			}
			foreach (MonoBehaviour behaviour in behaviours)
			{
				if (!behaviour.awoken)
				{
					behaviour.awoken = true;
					behaviour.Call("Awake");
				}
			}
			foreach (MonoBehaviour behaviour in behaviours)
			{
				if (!behaviour.started)
				{
					behaviour.started = true;
					behaviour.Call("Start");
				}
			}
			foreach (MonoBehaviour behaviour in behaviours)
			{
				behaviour.Call("Update");
			}
			// Steps that come due while these run wait for the next frame.
			List<KeyValuePair<float, Action>> due = timers.FindAll(timer => timer.Key <= time);
			timers.RemoveAll(timer => timer.Key <= time);
			due.Sort((a, b) => a.Key.CompareTo(b.Key));
			foreach (KeyValuePair<float, Action> timer in due)
			{
				timer.Value();
			}
		}

		public static void Wait(float seconds)
		{
			for (int i = 0; i < Math.Round(seconds / frameTime); i++)
			{
				Frame();
			}
		}
	}

	/// <summary>
	/// Ints kept in a key=value text file in the working folder, read at first use and written on
	/// each SetInt. A missing key reads 0.
	/// </summary>
	public static class PlayerPrefs
	{
		const string path = "PlayerPrefs.txt";
		static Dictionary<string, int> values;

		static Dictionary<string, int> Values()
		{
			if (values == null)
			{
				values = new Dictionary<string, int>();
				if (File.Exists(path))
				{
					foreach (string line in File.ReadAllLines(path))
					{
						string[] pair = line.Split('=');
						values[pair[0]] = int.Parse(pair[1]);
					}
				}
			}
			return values;
		}

		public static int GetInt(string key)
		{
			int value;
			Values().TryGetValue(key, out value);
			return value;
		}

		public static void SetInt(string key, int value)
		{
			Values()[key] = value;
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, int> pair in values)
			{
				lines.Add(pair.Key + "=" + pair.Value);
			}
			File.WriteAllLines(path, lines);
		}

		public static void DeleteAll()
		{
			values = new Dictionary<string, int>();
			File.Delete(path);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Application
	{
		public static string loadedLevelName;

		public static void LoadLevel(string name)
		{
			loadedLevelName = name;
			Debug.Log("Scene loaded: " + name);
		}

		public static void LoadLevelAsync(string name)
		{
			LoadLevel(name);
		}

		public static void OpenURL(string url)
		{
			Debug.Log("Open URL: " + url);
		}
	}

	public class CanvasRenderer
	{
		float alpha = 1;

		public void SetAlpha(float alpha)
		{
			this.alpha = alpha;
		}

		public float GetAlpha()
		{
			return alpha;
		}
	}

	public class AudioSource : Behaviour
	{
		public void Play()
		{
			Debug.Log("Sound: " + name);
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}

	public class Image : Component
	{
		public CanvasRenderer canvasRenderer = new CanvasRenderer();

		/// <summary>
		/// Sets the alpha at once: nothing is drawn, so there is no fade to watch.
		/// </summary>
		public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale)
		{
			canvasRenderer.SetAlpha(alpha);
		}
	}
}
