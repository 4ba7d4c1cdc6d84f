// Stand-in for Unity's player loop, scenes, input and time: a frame loop that a host drives, with the scenes and prefabs it registers.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Engine
	{
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
		internal static int pendingScene = -1;
		static HashSet<Tuple<BoxCollider2D, BoxCollider2D>> touching = new HashSet<Tuple<BoxCollider2D, BoxCollider2D>>();

		// Scenes are registered in build order; the builder makes the scene's objects.
		public static void AddScene(string name, Action build)
		{
			scenes.Add(new KeyValuePair<string, Action>(name, build));
		}

		internal static void call(Component c, string method, params object[] args)
		{
			var m = c.GetType().GetMethods().FirstOrDefault(x => x.Name == method && x.GetParameters().Length == args.Length);
			if (m != null) m.Invoke(c, args);
		}

		// One frame: Start on new scripts, Update on the active ones, trigger events, then a scene load; the input is for this frame only.
		public static void Frame(float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			foreach (MonoBehaviour s in Object.FindObjectsOfType<MonoBehaviour>())
			{
				if (!s.started && s.enabled && !s.gameObject.destroyed) { s.started = true; call(s, "Start"); }
			}
			foreach (MonoBehaviour s in Object.FindObjectsOfType<MonoBehaviour>().Where(s => s.started))
			{
				if (s.enabled && s.gameObject.active && !s.gameObject.destroyed) call(s, "Update");
			}
			BoxCollider2D[] boxes = Object.FindObjectsOfType<BoxCollider2D>().Where(b => b.enabled).ToArray();
			var now = new HashSet<Tuple<BoxCollider2D, BoxCollider2D>>();
			for (int i = 0; i < boxes.Length; i++)
				for (int j = i + 1; j < boxes.Length; j++)
					if ((boxes[i].isTrigger || boxes[j].isTrigger) && boxes[i].overlaps(boxes[j])) now.Add(Tuple.Create(boxes[i], boxes[j]));
			foreach (var pair in now.Where(p => !touching.Contains(p))) trigger("OnTriggerEnter2D", pair);
			foreach (var pair in touching.Where(p => !now.Contains(p))) trigger("OnTriggerExit2D", pair);
			touching = now;
			Input.buttonDown = Input.buttonUp = false;
			if (pendingScene >= 0) loadScene();
		}

		static void trigger(string message, Tuple<BoxCollider2D, BoxCollider2D> pair)
		{
			foreach (Component c in pair.Item1.gameObject.components.ToArray()) call(c, message, pair.Item2);
			foreach (Component c in pair.Item2.gameObject.components.ToArray()) call(c, message, pair.Item1);
		}

		static void loadScene()
		{
			foreach (GameObject o in objects) o.destroyed = true;
			objects.Clear();
			touching.Clear();
			Application.loadedLevel = pendingScene;
			pendingScene = -1;
			scenes[Application.loadedLevel].Value();
		}
	}

	public static class Application
	{
		public static string persistentDataPath = ".";
		public static int targetFrameRate;
		public static int loadedLevel = -1;
		public static string loadedLevelName { get { return Engine.scenes[loadedLevel].Key; } }
	}

	public static class Time
	{
		public static float deltaTime;
		public static float timeScale = 1;
	}

	public static class Input
	{
		public static Vector3 mousePosition;
		public static bool buttonDown, buttonUp;
		/// <summary>
		/// Only button 0 is tracked here, so other buttons always give false, unlike Unity, which
		/// reports each mouse button.
		/// </summary>
		public static bool GetMouseButtonDown(int button) { return button == 0 && buttonDown; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && buttonUp; }
	}

	public static class Resources
	{
		static Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();

		// The host registers a prefab under its path; it stays out of the scene.
		public static void Add(string path, GameObject prefab)
		{
			Engine.objects.Remove(prefab);
			prefabs[path] = prefab;
		}

		/// <summary>
		/// The type argument is ignored in this stub, which returns whatever object is registered
		/// under the path, while Unity returns only an asset of that type.
		/// </summary>
		public static Object Load(string path, Type type)
		{
			GameObject prefab;
			return prefabs.TryGetValue(path, out prefab) ? prefab : null;
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static void LoadScene(int sceneBuildIndex) { Engine.pendingScene = sceneBuildIndex; }
		public static void LoadScene(string sceneName) { LoadScene(Engine.scenes.FindIndex(s => s.Key == sceneName)); }
	}
}
