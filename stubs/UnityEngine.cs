// Stand-in for the Unity engine, written from its callers in this project (src/, example/, tests/).
// It holds only the members that they call and runs them for real: a scene of game objects, the
// Awake, Start and Update life cycle, coroutines, SendMessage, PlayerPrefs kept in memory, and an
// AudioSource whose speaker is standard output. No rendering, physics or real audio.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine.UI
{
}

namespace UnityEngine
{
	/// <summary>
	/// Stand-in only: runs the frames that Unity would run, and empties the scene.
	/// </summary>
	public static class Engine
	{
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static double time;
		internal static int frameCount;

		/// <summary>
		/// One frame: Start once before a component's first Update, then Update on the components
		/// of active objects, then the coroutines whose wait is over.
		/// </summary>
		public static void RunFrame(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			time += deltaTime;
			frameCount++;
			List<MonoBehaviour> behaviours = scene.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
			foreach (MonoBehaviour behaviour in behaviours.Where(b => !b.started))
			{
				behaviour.started = true;
				Call(behaviour, "Start");
			}
			foreach (MonoBehaviour behaviour in behaviours)
			{
				Call(behaviour, "Update");
			}
			foreach (Coroutine coroutine in coroutines.ToArray())
			{
				// The margin absorbs the rounding of summed frame lengths.
				if (coroutine.yieldedInFrame < frameCount && time + 1e-5 >= coroutine.resumeAt)
				{
					coroutines.Remove(coroutine);
					coroutine.Resume();
				}
			}
		}

		public static void ClearScene()
		{
			scene.Clear();
			coroutines.Clear();
		}

		/// <summary>
		/// Calls a method by name, private or not, as Unity calls its messages; nothing if it is absent.
		/// </summary>
		internal static void Call(Component component, string method, params object[] args)
		{
			MethodInfo info = component.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (info != null)
			{
				info.Invoke(component, BindingFlags.DoNotWrapExceptions, null, info.GetParameters().Length == 0 ? null : args, null);
			}
		}
	}

	public class Object
	{
		public string name { get; set; }
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		/// <summary>
		/// Runs the routine at once up to its first yield.
		/// </summary>
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine coroutine = new Coroutine(routine);
			coroutine.Resume();
			return coroutine;
		}
	}

	public class Coroutine
	{
		private readonly IEnumerator routine;
		internal double resumeAt;
		internal int yieldedInFrame;

		internal Coroutine(IEnumerator routine)
		{
			this.routine = routine;
		}

		/// <summary>
		/// Runs up to the next yield; WaitForSeconds waits that much frame time, null one frame.
		/// </summary>
		internal void Resume()
		{
			if (routine.MoveNext())
			{
				WaitForSeconds wait = routine.Current as WaitForSeconds;
				resumeAt = Engine.time + (wait == null ? 0 : wait.seconds);
				yieldedInFrame = Engine.frameCount;
				Engine.coroutines.Add(this);
			}
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public string tag = "Untagged";

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.scene.Add(this);
		}

		public Transform transform { get; private set; }

		public bool activeSelf { get; private set; } = true;

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			Engine.Call(component, "Awake");
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public void SendMessage(string methodName, object value)
		{
			foreach (Component component in components.ToArray())
			{
				Engine.Call(component, methodName, value);
			}
		}
	}

	public class Transform : Component
	{
		private readonly List<Transform> children = new List<Transform>();
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Transform parent { get; private set; }

		public void SetParent(Transform newParent)
		{
			parent?.children.Remove(this);
			parent = newParent;
			newParent?.children.Add(this);
		}

		public int GetSiblingIndex()
		{
			if (parent != null)
			{
				return parent.children.IndexOf(this);
			}
			return Engine.scene.Where(o => o.transform.parent == null).ToList().IndexOf(gameObject);
		}
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public class Collider2D : Component
	{
	}

	public class AudioClip : Object
	{
	}

	public class Sprite : Object
	{
	}

	public class ParticleSystem : Component
	{
		/// <summary>
		/// Nothing is rendered here.
		/// </summary>
		public void Play()
		{
		}
	}

	/// <summary>
	/// Keeps each parameter it was given, a trigger as true, so a run can read it.
	/// </summary>
	public class Animator : Component
	{
		public readonly Dictionary<string, object> parameters = new Dictionary<string, object>();

		public void SetTrigger(string name)
		{
			parameters[name] = true;
		}

		public void SetInteger(string name, int value)
		{
			parameters[name] = value;
		}

		public void SetFloat(string name, float value)
		{
			parameters[name] = value;
		}
	}

	/// <summary>
	/// Its speaker is standard output: each sound started is one line naming the object, the clip,
	/// its volume and pitch.
	/// </summary>
	public class AudioSource : Component
	{
		private AudioClip current;
		public float volume = 1;
		public float pitch = 1;

		public bool isPlaying { get; private set; }

		/// <summary>
		/// Setting a different clip stops the source.
		/// </summary>
		public AudioClip clip
		{
			get { return current; }
			set
			{
				if (value != current)
				{
					Stop();
				}
				current = value;
			}
		}

		public void Play()
		{
			if (current != null)
			{
				isPlaying = true;
				Speak(current, volume);
			}
		}

		public void Stop()
		{
			isPlaying = false;
		}

		public void PlayOneShot(AudioClip sound)
		{
			PlayOneShot(sound, 1);
		}

		public void PlayOneShot(AudioClip sound, float volumeScale)
		{
			Speak(sound, volume * volumeScale);
		}

		private void Speak(AudioClip sound, float soundVolume)
		{
			Console.WriteLine("[sound] " + gameObject.name + ": " + sound.name + ", volume " + soundVolume.ToString("0.##", CultureInfo.InvariantCulture) + ", pitch " + pitch.ToString("0.##", CultureInfo.InvariantCulture));
		}
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
	}

	public static class Random
	{
		private static readonly System.Random generator = new System.Random();

		/// <summary>
		/// The upper bound is left out.
		/// </summary>
		public static int Range(int min, int max)
		{
			return generator.Next(min, max);
		}
	}

	/// <summary>
	/// Saved preferences, kept in memory for the run.
	/// </summary>
	public static class PlayerPrefs
	{
		private static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static bool HasKey(string key)
		{
			return values.ContainsKey(key);
		}

		public static int GetInt(string key)
		{
			return values.TryGetValue(key, out object value) && value is int number ? number : 0;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}

		public static string GetString(string key)
		{
			return values.TryGetValue(key, out object value) && value is string text ? text : "";
		}

		public static void SetString(string key, string value)
		{
			values[key] = value;
		}

		public static void DeleteAll()
		{
			values.Clear();
		}
	}
}
