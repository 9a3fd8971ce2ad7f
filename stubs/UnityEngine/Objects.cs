/*
 * Stand-in for the engine's objects and components (not the engine): game objects with their
 * components, Instantiate and Destroy, and the plain components that the scenes use. Nothing is
 * drawn or heard: sprites and sounds are only recorded for the start to print.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		/// <summary>
		/// Clones a GameObject with copies of its components into the loaded scene.
		/// </summary>
		public static Object Instantiate(Object original)
		{
			GameObject source = (GameObject)original;
			GameObject clone = new GameObject(source.name + "(Clone)");
			clone.transform.position = source.transform.position;
			clone.transform.rotation = source.transform.rotation;
			clone.transform.localScale = source.transform.localScale;
			foreach (Component component in source.components)
				clone.add(component.copy());
			return clone;
		}

		/// <summary>
		/// Takes effect at the end of the frame.
		/// </summary>
		public static void Destroy(Object obj)
		{
			if (obj is GameObject)
				Engine.destroyed.Add((GameObject)obj);
		}
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool live = true;
		private Transform objectTransform = new Transform();

		public GameObject(string name)
		{
			this.name = name;
		}

		public Transform transform
		{
			get { return objectTransform; }
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			add(component);
			return component;
		}

		internal void add(Component component)
		{
			component.gameObject = this;
			components.Add(component);
			if (live)
				Engine.components.Add(component);
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T[] GetComponents<T>()
		{
			return components.OfType<T>().ToArray();
		}
	}

	/// <summary>
	/// No parenting: the local position is the position.
	/// </summary>
	public class Transform
	{
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Quaternion rotation;

		public Vector3 localPosition
		{
			get { return position; }
			set { position = value; }
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public AudioSource audio
		{
			get { return GetComponent<AudioSource>(); }
		}

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		public T[] GetComponents<T>()
		{
			return gameObject.GetComponents<T>();
		}

		internal Component copy()
		{
			return (Component)MemberwiseClone();
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	/// <summary>
	/// A box of the given size around its object's position.
	/// </summary>
	public class Collider : Component
	{
		public bool isTrigger;
		public Vector3 size = new Vector3(1, 1, 1);
	}

	public class Sprite : Object
	{
	}

	public class SpriteRenderer : Component
	{
		public Sprite sprite;
		public int sortingOrder;
	}

	public class AudioSource : Component
	{
		public bool isPlaying;

		public void Play()
		{
			isPlaying = true;
			Engine.sounds.Add(name);
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}

	public class GUIText : Component
	{
		public string text;
		public int fontSize;
	}

	public class GUITexture : Component
	{
		public Rect pixelInset;
	}

	public class MissingReferenceException : Exception
	{
	}
}
