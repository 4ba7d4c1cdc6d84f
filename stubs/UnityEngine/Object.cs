// Stand-in for Unity's object model (Object, GameObject, Component, MonoBehaviour): only what the game's scripts and its host call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		static int lastId;
		readonly int id = ++lastId;
		string ownName;
		public virtual string name { get { return ownName; } set { ownName = value; } }
		public int GetInstanceID() { return id; }

		/// <summary>
		/// Here only a GameObject argument has any effect, and it leaves the scene at once, while
		/// Unity also destroys a component passed to it and waits until the frame's updates are
		/// over.
		/// </summary>
		public static void Destroy(Object obj)
		{
			GameObject go = obj as GameObject;
			if (go != null) { go.destroyed = true; Engine.objects.Remove(go); }
		}

		// A copy of a prefab GameObject and of its components, placed in the scene.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject prefab = (GameObject)original;
			GameObject copy = new GameObject(prefab.name + "(Clone)") { tag = prefab.tag };
			foreach (Component c in prefab.components.Skip(1))
			{
				// Each component is a shallow copy in this stub, so fields that point at the
				// prefab's own objects still point there; Unity points such references at the
				// clone.
				Component clone = (Component)c.MemberwiseClone();
				Renderer renderer = clone as Renderer;
				if (renderer != null) renderer.material = new Material { color = renderer.material.color };
				copy.add(clone);
			}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		public static T[] FindObjectsOfType<T>() where T : Component
		{
			return Engine.objects.Where(o => o.active).SelectMany(o => o.components.OfType<T>()).ToArray();
		}
	}

	public class ScriptableObject : Object
	{
		// Creates any of the scripts' classes, as the scripts ask with CreateInstance(typeof(X)) as X.
		public static Object CreateInstance(Type type)
		{
			return (Object)Activator.CreateInstance(type);
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true, destroyed;
		public string tag = "Untagged";
		public readonly Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		internal Component add(Component c)
		{
			c.gameObject = this;
			c.started = false;
			components.Add(c);
			return c;
		}

		public T AddComponent<T>() where T : Component, new() { return (T)add(new T()); }
		public Component GetComponent(Type type) { return components.FirstOrDefault(type.IsInstanceOfType); }
		public T GetComponent<T>() where T : class { return components.OfType<T>().FirstOrDefault(); }
		public Component GetComponent(string type) { return components.FirstOrDefault(c => c.GetType().Name == type); }
		public bool activeSelf { get { return active; } }
		public void SetActive(bool value) { active = value; }

		public void SendMessage(string methodName)
		{
			foreach (Component c in components.ToArray()) Engine.call(c, methodName);
		}

		public static GameObject Find(string name)
		{
			return Engine.objects.FirstOrDefault(o => o.active && o.name == name);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return FindGameObjectsWithTag(tag).FirstOrDefault();
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Engine.objects.Where(o => o.active && o.tag == tag).ToArray();
		}
	}

	public class Component : Object
	{
		internal bool started;
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
		public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
		public Component GetComponent(string type) { return gameObject.GetComponent(type); }
		public void SendMessage(string methodName) { gameObject.SendMessage(methodName); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		public void Rotate(Vector3 eulers)
		{
			rotation = Quaternion.Euler(rotation.x + eulers.x, rotation.y + eulers.y, rotation.z + eulers.z);
		}
	}
}
