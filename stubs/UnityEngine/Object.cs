// Stand-in for the Unity engine's scene objects (UnityEngine.Object, GameObject, Component,
// Transform, Behaviour): a flat, headless scene with no hierarchy, so localPosition is position.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void Destroy(Object obj)
		{
			if (obj != null)
			{
				Scene.destroyQueue.Add(obj);
			}
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public readonly Type type;

		public RequireComponent(Type type)
		{
			this.type = type;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		private bool active = true;

		public string tag = "Untagged";
		public readonly Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Scene.objects.Add(this);
		}

		public bool activeSelf
		{
			get { return active; }
		}

		public void SetActive(bool value)
		{
			active = value;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		internal Component AddComponent(Type type)
		{
			foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
			{
				if (Get(required.type) == null)
				{
					AddComponent(required.type);
				}
			}
			Component component = (Component)Activator.CreateInstance(type, true);
			component.gameObject = this;
			components.Add(component);
			if (component is MonoBehaviour)
			{
				Scene.starting.Add((MonoBehaviour)component);
			}
			return component;
		}

		/// <summary>
		/// An engine or tk2d part that the object lacks is added blank, since the scene's art and
		/// set-up are not here. Scripts are never added so.
		/// </summary>
		public T GetComponent<T>() where T : Component
		{
			Component found = Get(typeof(T));
			if (found == null && !typeof(MonoBehaviour).IsAssignableFrom(typeof(T)) && !typeof(T).IsAbstract)
			{
				found = AddComponent(typeof(T));
			}
			return (T)found;
		}

		/// <summary>The object's component of that type, or null; nothing is added.</summary>
		internal Component Get(Type type)
		{
			return components.Find(c => type.IsInstanceOfType(c) && !c.destroyed);
		}

		internal List<T> GetAll<T>() where T : Component
		{
			List<T> all = new List<T>();
			foreach (Component c in components)
			{
				if (c is T && !c.destroyed)
				{
					all.Add((T)c);
				}
			}
			return all;
		}

		internal void RemoveNow(Component component)
		{
			component.destroyed = true;
			components.Remove(component);
		}

		/// <summary>
		/// Calls the method on each script of the object; one that returns IEnumerator is started
		/// as a coroutine.
		/// </summary>
		public void SendMessage(string methodName)
		{
			if (!CallScripts(methodName))
			{
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
			}
		}

		/// <summary>Calls the method on each script of the object that has it; false if none has.</summary>
		internal bool CallScripts(string methodName)
		{
			bool received = false;
			foreach (MonoBehaviour script in GetAll<MonoBehaviour>())
			{
				MethodInfo method = Scene.Method(script.GetType(), methodName);
				if (method != null)
				{
					received = true;
					script.Call(method);
				}
			}
			return received;
		}

		/// <summary>
		/// The active object of that name in the loaded level. A level that has none gets a blank
		/// one, since its scene is not here.
		/// </summary>
		public static GameObject Find(string name)
		{
			GameObject found = null;
			bool any = false;
			foreach (GameObject go in Scene.objects)
			{
				if (go.name == name && !go.destroyed)
				{
					any = true;
					if (go.active)
					{
						found = go;
						break;
					}
				}
			}
			if (found == null && !any)
			{
				found = new GameObject(name);
			}
			return found;
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Scene.objects.FindAll(go => go.tag == tag && go.active && !go.destroyed).ToArray();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public string tag
		{
			get { return gameObject.tag; }
		}

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localScale = new Vector3(1f, 1f, 1f);
		public Quaternion rotation = Quaternion.Euler(0f, 0f, 0f);

		public Vector3 localPosition
		{
			get { return position; }
			set { position = value; }
		}

		public Quaternion localRotation
		{
			get { return rotation; }
			set { rotation = value; }
		}

		public void Rotate(Vector3 eulers)
		{
			rotation = Quaternion.Euler(rotation.eulerAngles.x + eulers.x, rotation.eulerAngles.y + eulers.y, rotation.eulerAngles.z + eulers.z);
		}
	}
}
