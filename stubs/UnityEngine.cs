// Plain stand-in for the Unity engine (UnityEngine and UnityEngine.SceneManagement), so the game's
// scripts build and run without Unity. Objects, components and PlayerPrefs live in memory and
// Engine.Frame runs one frame as the engine would; nothing is drawn, no physics runs and no sound
// plays. Only the members the scripts call are here, plus what a host needs to build a scene.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>
		/// Only the components are copied, and Awake waits for the next Engine.Frame, unlike Unity,
		/// which also copies child objects and runs Awake during the call. Passing a component
		/// throws an invalid cast here, whereas Unity accepts one.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
			foreach (Component component in source.components.Skip(1))
			{
				copy.components.Add(component.CopyTo(copy));
			}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		public static void DontDestroyOnLoad(Object target)
		{
			((GameObject)target).kept = true;
		}

		/// <summary>
		/// Only game objects match a lineage, so a component passed here removes nothing, unlike
		/// Unity, which removes that component.
		/// </summary>
		public static void DestroyImmediate(Object obj)
		{
			Engine.Drop(o => o.Lineage().Contains(obj));
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		internal bool kept, destroyed;
		internal readonly List<Component> components = new List<Component>();
		private bool active = true;

		public GameObject(string name = "New Game Object")
		{
			this.name = name;
			components.Add(new Transform { gameObject = this });
			Engine.objects.Add(this);
		}

		public Transform transform => (Transform)components[0];

		public bool activeSelf => active;

		public bool activeInHierarchy => !destroyed && Lineage().All(o => o.active);

		public void SetActive(bool value)
		{
			active = value;
		}

		/// <summary>
		/// Awake runs at the next Engine.Frame, unlike Unity, which runs it inside AddComponent on
		/// an active object.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		/// <summary>Calls the named method on each script of this object that has one.</summary>
		public void SendMessage(string methodName, object value)
		{
			// The method is called whether or not the object is active, and nothing is reported
			// when no script has it. Unity sends no message to an inactive object and by default
			// logs an error when there is no receiver.
			foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToArray())
			{
				Engine.Call(script, methodName, new[] { value });
			}
		}

		public static GameObject Find(string name) => Engine.Active().FirstOrDefault(o => o.name == name);

		public static GameObject FindWithTag(string tag) => Engine.Active().FirstOrDefault(o => o.tag == tag);

		public static GameObject FindGameObjectWithTag(string tag) => FindWithTag(tag);

		internal IEnumerable<GameObject> Lineage()
		{
			for (Transform t = transform; t != null; t = t.parent)
			{
				yield return t.gameObject;
			}
		}
	}

	public class Component : Object
	{
		internal bool awoken, started;

		public GameObject gameObject { get; internal set; }

		public Transform transform => gameObject.transform;

		public T GetComponent<T>() => gameObject.GetComponent<T>();

		internal Component CopyTo(GameObject owner)
		{
			Component copy = (Component)MemberwiseClone();
			copy.gameObject = owner;
			copy.awoken = copy.started = false;
			return copy;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public void StartCoroutine(IEnumerator routine) => Engine.Step(this, routine);

		public void StartCoroutine(string methodName) => StartCoroutine((IEnumerator)Engine.Call(this, methodName, new object[0]));

		public void Invoke(string methodName, float time)
		{
			float due = Time.time + time;
			Engine.Later(this, () => Time.time >= due, () => Engine.Call(this, methodName, new object[0]));
		}

		public static void print(object message) => Debug.Log(message);
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1f, 1f, 1f);
		public Transform parent;

		public Vector3 forward => rotation * Vector3.forward;

		public Vector3 right => rotation * Vector3.right;

		public void LookAt(Transform target) => LookAt(target.position);

		public void LookAt(Vector3 worldPosition) => rotation = Quaternion.LookRotation(worldPosition - position);

		public void Rotate(float xAngle, float yAngle, float zAngle) => rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle);

		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			Quaternion turn = Quaternion.AngleAxis(angle, axis);
			position = point + turn * (position - point);
			rotation = turn * rotation;
		}
	}

	/// <summary>
	/// The host's side of the stand-in: the loaded scene's objects, and Frame, which runs one frame.
	/// </summary>
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		private static readonly List<(MonoBehaviour owner, Func<bool> ready, Action resume)> pending = new List<(MonoBehaviour, Func<bool>, Action)>();
		internal static int frameCount;

		/// <summary>
		/// Time advances; then Awake for new scripts on active objects, Start once, FixedUpdate,
		/// Update, LateUpdate and OnGUI on enabled scripts of active objects; then due Invokes,
		/// coroutines and loads.
		/// </summary>
		public static void Frame(float deltaTime)
		{
			Time.deltaTime = deltaTime * Time.timeScale;
			Time.time += Time.deltaTime;
			Run(false, s => !s.awoken, s => { s.awoken = true; Call(s, "Awake", new object[0]); });
			Run(true, s => s.awoken && !s.started, s => { s.started = true; Call(s, "Start", new object[0]); });
			GUI.lastText = null;
			foreach (string message in new[] { "FixedUpdate", "Update", "LateUpdate", "OnGUI" })
			{
				// FixedUpdate runs exactly once per frame, unlike Unity, whose fixed timestep can
				// run it zero or several times in one frame.
				Run(true, s => s.started, s => Call(s, message, new object[0]));
			}
			foreach ((MonoBehaviour owner, Func<bool> ready, Action resume) item in pending.ToArray())
			{
				if (item.owner != null && item.owner.gameObject.destroyed)
				{
					pending.Remove(item);
				}
				else if (item.ready())
				{
					pending.Remove(item);
					item.resume();
				}
			}
			frameCount++;
			Input.Clear();
		}

		private static void Run(bool enabledOnly, Func<MonoBehaviour, bool> due, Action<MonoBehaviour> action)
		{
			foreach (GameObject o in objects.ToArray())
			{
				foreach (MonoBehaviour script in o.components.OfType<MonoBehaviour>().ToArray())
				{
					if (o.activeInHierarchy && (script.enabled || !enabledOnly) && due(script))
					{
						action(script);
					}
				}
			}
		}

		internal static object Call(MonoBehaviour script, string methodName, object[] args)
		{
			MethodInfo method = script.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null || method.GetParameters().Length != args.Length)
			{
				return null;
			}
			// An exception thrown by a script reaches the host and ends the run, unlike Unity,
			// which logs it and goes on with the frame.
			return method.Invoke(script, BindingFlags.DoNotWrapExceptions, null, args, null);
		}

		internal static IEnumerable<GameObject> Active() => objects.Where(o => o.activeInHierarchy);

		internal static void Later(MonoBehaviour owner, Func<bool> ready, Action resume) => pending.Add((owner, ready, resume));

		/// <summary>Runs a coroutine to its next yield and waits as that yield says.</summary>
		internal static void Step(MonoBehaviour owner, IEnumerator routine)
		{
			if (!routine.MoveNext())
			{
				return;
			}
			int frame = frameCount;
			Func<bool> ready = () => frameCount > frame;
			if (routine.Current is WaitForSeconds wait)
			{
				float due = Time.time + wait.seconds;
				ready = () => Time.time >= due;
			}
			else if (routine.Current is AsyncOperation operation)
			{
				ready = () => operation.isDone;
			}
			Later(owner, ready, () => Step(owner, routine));
		}

		internal static void Drop(Func<GameObject, bool> doomed)
		{
			foreach (GameObject o in objects.Where(doomed).ToArray())
			{
				o.destroyed = true;
				objects.Remove(o);
			}
		}

		/// <summary>Drops every object not kept by DontDestroyOnLoad; the host builds the new scene.</summary>
		internal static void Load(int index, string name)
		{
			// The old scene is dropped during the load call, with no OnDestroy, unlike Unity,
			// which finishes a non-async load only after the current frame.
			Drop(o => !o.Lineage().Any(a => a.kept));
			Application.loadedLevel = index;
			Application.loadedLevelName = name;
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

	public class AsyncOperation
	{
		public float progress { get; internal set; }

		public bool isDone { get; internal set; }
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		public static string loadedLevelName { get; internal set; } = "";

		public static void LoadLevel(int index) => Engine.Load(index, "");

		/// <summary>There are no build settings here, so a load by name leaves the index at -1.</summary>
		public static void LoadLevel(string name) => Engine.Load(-1, name);

		/// <summary>The load happens on a later frame, after which progress is 1 and isDone true.</summary>
		public static AsyncOperation LoadLevelAsync(int index)
		{
			AsyncOperation operation = new AsyncOperation();
			int frame = Engine.frameCount;
			Engine.Later(null, () => Engine.frameCount > frame, () =>
			{
				Engine.Load(index, "");
				operation.progress = 1f;
				operation.isDone = true;
			});
			return operation;
		}

		public static void Quit() => Debug.Log("Application.Quit()");
	}

	public static class Time
	{
		public static float deltaTime, time;
		public static float timeScale = 1f;
	}

	public static class Screen
	{
		public static int width = 1920, height = 1080;
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);

		public static void LogWarning(object message) => Console.WriteLine("Warning: " + message);
	}

	/// <summary>A device stand-in: the host sets input for the next frame, cleared once it has run.</summary>
	public static class Input
	{
		private static readonly HashSet<KeyCode> released = new HashSet<KeyCode>();
		private static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		private static readonly HashSet<string> buttons = new HashSet<string>();

		public static bool GetKeyUp(KeyCode key) => released.Contains(key);

		public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out float value) ? value : 0f;

		public static bool GetButton(string buttonName) => buttons.Contains(buttonName);

		public static void ReleaseKey(KeyCode key) => released.Add(key);

		public static void SetAxis(string axisName, float value) => axes[axisName] = value;

		public static void PressButton(string buttonName) => buttons.Add(buttonName);

		internal static void Clear()
		{
			released.Clear();
			axes.Clear();
			buttons.Clear();
		}
	}

	public enum KeyCode
	{
		None = 0,
		Escape = 27
	}

	public static class Handheld
	{
		public static void Vibrate() => Debug.Log("Handheld.Vibrate()");
	}

	public static class RenderSettings
	{
		public static float ambientIntensity;
		public static bool fog;
	}

	/// <summary>Kept in memory for the run.</summary>
	public static class PlayerPrefs
	{
		private static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key) => values.TryGetValue(key, out object value) && value is int number ? number : 0;

		public static void SetInt(string key, int value) => values[key] = value;

		public static string GetString(string key) => GetString(key, "");

		public static string GetString(string key, string defaultValue) => values.TryGetValue(key, out object value) && value is string text ? text : defaultValue;

		public static void SetString(string key, string value) => values[key] = value;

		/// <summary>
		/// Values live only for this process, unlike Unity, which writes them to the device's
		/// storage.
		/// </summary>
		public static void Save()
		{
		}

		public static void DeleteAll() => values.Clear();
	}

	public class Material : Object
	{
	}

	public class Font : Object
	{
	}

	/// <summary>Finds the blank placeholders under Resources/ beside the build output (.mat, .ttf).</summary>
	public static class Resources
	{
		private static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

		public static Object Load(string path) => Load(path, typeof(Object));

		public static Object Load(string path, Type systemTypeInstance)
		{
			if (!loaded.TryGetValue(path, out Object asset))
			{
				string folder = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
				string file = Directory.Exists(folder) ? Directory.GetFiles(folder, Path.GetFileName(path) + ".*").FirstOrDefault() : null;
				if (file == null)
				{
					return null;
				}
				// Any file that is not .mat becomes a Font, whatever the type asked for, unlike
				// Unity, which loads the real asset.
				asset = Path.GetExtension(file) == ".mat" ? new Material() : new Font();
				asset.name = Path.GetFileNameWithoutExtension(file);
				loaded[path] = asset;
			}
			return systemTypeInstance.IsInstanceOfType(asset) ? asset : null;
		}
	}

	public class Renderer : Behaviour
	{
		public Material material;

		/// <summary>
		/// Unity counts a renderer as visible only when a camera sees it; here being enabled and
		/// active is enough.
		/// </summary>
		public bool isVisible => enabled && gameObject.activeInHierarchy;
	}

	public class Camera : Behaviour
	{
		public static Camera main => GameObject.FindWithTag("MainCamera")?.GetComponent<Camera>();

		/// <summary>A plain projection: the offset from the camera, centred on the screen.</summary>
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			// Camera rotation and perspective are ignored, so a point's screen offset equals its
			// world offset, unlike Unity's projection.
			Vector3 offset = position - transform.position;
			return new Vector3(Screen.width / 2f + offset.x, Screen.height / 2f + offset.y, offset.z);
		}
	}

	public class GUIStyleState
	{
		public Color textColor;
	}

	public class GUIStyle
	{
		public int fontSize;
		public Font font;
		public GUIStyleState normal = new GUIStyleState();
	}

	/// <summary>Draws nothing; keeps the last label of this frame's OnGUI for the host to read.</summary>
	public static class GUI
	{
		public static string lastText;
		public static Rect lastPosition;

		public static void Label(Rect position, string text, GUIStyle style)
		{
			lastText = text;
			lastPosition = position;
		}
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool isPlaying;

		public void Play() => isPlaying = true;

		/// <summary>
		/// The delay is ignored and the source plays at once.
		/// </summary>
		public void PlayDelayed(float delay) => isPlaying = true;

		public void PlayOneShot(AudioClip clip, float volumeScale) => isPlaying = true;
	}

	public static class AudioListener
	{
		public static bool pause;
	}

	public class Animator : Behaviour
	{
		private readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

		public bool GetBool(string name) => bools.TryGetValue(name, out bool value) && value;

		public void SetBool(string name, bool value) => bools[name] = value;
	}

	/// <summary>No physics runs: a force is taken as an impulse on a body of unit mass.</summary>
	public class Rigidbody : Component
	{
		public bool isKinematic, useGravity;
		public Vector3 velocity;

		public void AddForce(Vector3 force) => velocity += force;
	}

	public class Collider : Behaviour
	{
	}

	/// <summary>A host reports a contact with SendMessage("OnCollisionEnter", collision).</summary>
	public class Collision
	{
		public GameObject gameObject;
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static void LoadScene(int sceneBuildIndex) => Application.LoadLevel(sceneBuildIndex);
	}
}
