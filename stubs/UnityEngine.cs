// Stand-in for the Unity engine, which is not rebuilt here: only the members that src/ calls, and
// what the engine does for these scripts. Host plays the engine's loop for the example and the tests.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public enum KeyCode { Escape }
	public enum RuntimePlatform { LinuxPlayer, Android }

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	}

	public class Transform
	{
		public Vector3 localEulerAngles;
		public Vector3 localScale = new Vector3(1, 1, 1);

		// Adding the angles turns about a local axis where, as here, one axis turns.
		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			Vector3 a = localEulerAngles;
			localEulerAngles = new Vector3((a.x + xAngle + 360) % 360, (a.y + yAngle + 360) % 360, (a.z + zAngle + 360) % 360);
		}
	}

	public class GameObject
	{
		public string name;
		public bool activeSelf = true;
		public Transform transform = new Transform();

		public GameObject(string name) { this.name = name; }

		public void SetActive(bool value) { activeSelf = value; }

		public T AddComponent<T>() where T : MonoBehaviour, new()
		{
			T component = new T();
			component.gameObject = this;
			Host.behaviours.Add(component);
			return component;
		}
	}

	public class MonoBehaviour
	{
		public GameObject gameObject;
		public bool enabled = true;
		internal bool started;

		public Transform transform { get { return gameObject.transform; } }

		public static void print(object message) { Debug.Log(message); }

		// Runs to the first yield now; Host.Frame resumes it.
		public void StartCoroutine(IEnumerator routine)
		{
			if (routine.MoveNext()) Host.routines.Add(routine);
		}
	}

	public class WaitForSeconds
	{
		internal double seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime;
	}

	public static class Input
	{
		internal static HashSet<KeyCode> released = new HashSet<KeyCode>();
		public static bool GetKeyUp(KeyCode key) { return released.Contains(key); }
	}

	public static class Application
	{
		public static RuntimePlatform platform;
		public static int loadedLevel;
		public static void LoadLevel(int index) { loadedLevel = index; }
	}

	public static class PlayerPrefs
	{
		internal static Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt(string key) { int value; ints.TryGetValue(key, out value); return value; }
		public static void SetInt(string key, int value) { ints[key] = value; }
	}

	public static class Debug
	{
		// The player's log.
		public static void Log(object message) { Console.Error.WriteLine(message); }
	}

	public static class Host
	{
		internal static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static List<IEnumerator> routines = new List<IEnumerator>();

		// Forgets the objects, saved values, keys, time scale, level and platform of an earlier scene.
		public static void Clear()
		{
			behaviours.Clear();
			routines.Clear();
			PlayerPrefs.ints.Clear();
			Input.released.Clear();
			Time.timeScale = 1;
			Application.loadedLevel = 0;
			Application.platform = RuntimePlatform.LinuxPlayer;
		}

		// The key counts as released in the next frame alone.
		public static void ReleaseKey(KeyCode key) { Input.released.Add(key); }

		// One frame of the given length: Start where not yet run, Update, then coroutines whose wait
		// has passed on scaled time. What is added during the frame runs from the next one.
		public static void Frame(float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			foreach (MonoBehaviour behaviour in behaviours.ToArray())
			{
				if (!behaviour.enabled) continue;
				if (!behaviour.started)
				{
					behaviour.started = true;
					Call(behaviour, "Start");
				}
				Call(behaviour, "Update");
			}
			foreach (IEnumerator routine in routines.ToArray())
			{
				WaitForSeconds wait = routine.Current as WaitForSeconds;
				if (wait != null && (wait.seconds -= Time.deltaTime) > 0) continue;
				if (!routine.MoveNext()) routines.Remove(routine);
			}
			Input.released.Clear();
		}

		static void Call(MonoBehaviour behaviour, string name)
		{
			MethodInfo method = behaviour.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
			if (method != null) method.Invoke(behaviour, null);
		}
	}
}

namespace UnityEngine.UI
{
	public class Image { public float fillAmount; }
	public class Text { public string text; }
}
