/*
 * Stand-in for the engine's player loop (not the engine). It holds the loaded scene's objects,
 * loads the scenes that the start registers by name, and runs frames: Start once for each new
 * component in the order the scene added it, then the trigger messages, Update and OnGUI, and at
 * the end of the frame the destroys and a requested scene load. An exception thrown by a script's
 * message is logged and the frame goes on. A scene load sends OnDestroy to the started scripts
 * that it removes. It records what the screen shows for the start to print.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		public static string sceneName;
		public static List<Component> components = new List<Component>();
		public static bool quit;
		// The player's input for the next frames: a button label, typed text by field number, touches.
		public static string click;
		public static Dictionary<int, string> typed = new Dictionary<int, string>();
		public static Queue<Touch[]> touches = new Queue<Touch[]>();
		// What the last OnGUI drew, and the sounds started since the start last cleared them.
		public static List<string> labels = new List<string>(), fields = new List<string>(), buttons = new List<string>();
		public static List<string> sounds = new List<string>();
		public static Vector2? scroll;
		// Work that a plug-in finishes on the next frame, such as an ad load's callback.
		public static List<Action> nextFrame = new List<Action>();
		internal static string level;
		internal static HashSet<GameObject> destroyed = new HashSet<GameObject>();
		static HashSet<(Collider, Collider)> contacts = new HashSet<(Collider, Collider)>();
		static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		public static void load(string name)
		{
			foreach (MonoBehaviour behaviour in started())
				send(behaviour, "OnDestroy", null);
			components.Clear();
			contacts.Clear();
			destroyed.Clear();
			level = null;
			sceneName = name;
			scenes[name]();
		}

		/// <summary>
		/// A prefab: an object that is not in the scene, so it gets no message; Instantiate makes live copies.
		/// </summary>
		public static GameObject prefab(string name)
		{
			GameObject prefab = new GameObject(name);
			prefab.live = false;
			return prefab;
		}

		public static void frame()
		{
			Input.touches = touches.Count > 0 ? touches.Dequeue() : new Touch[0];
			Action[] due = nextFrame.ToArray();
			nextFrame.Clear();
			foreach (Action action in due)
				action();
			for (int i = 0; i < components.Count; i++)
			{
				MonoBehaviour behaviour = components[i] as MonoBehaviour;
				if (behaviour != null && !behaviour.started)
				{
					behaviour.started = true;
					send(behaviour, "Start", null);
				}
			}
			trigger();
			foreach (MonoBehaviour behaviour in started())
				send(behaviour, "Update", null);
			labels.Clear();
			fields.Clear();
			buttons.Clear();
			scroll = null;
			foreach (MonoBehaviour behaviour in started())
				send(behaviour, "OnGUI", null);
			click = null;
			typed.Clear();
			components.RemoveAll(component => destroyed.Contains(component.gameObject));
			destroyed.Clear();
			if (level != null)
				load(level);
		}

		internal static bool button(string label)
		{
			buttons.Add(label);
			if (label != click)
				return false;
			click = null;
			return true;
		}

		static MonoBehaviour[] started()
		{
			return components.OfType<MonoBehaviour>().Where(behaviour => behaviour.started).ToArray();
		}

		// A trigger's scripts get OnTriggerEnter when another collider first overlaps it and
		// OnTriggerStay on each later frame that it stays; the boxes are the colliders' sizes
		// around their objects' positions.
		static void trigger()
		{
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			Collider[] colliders = components.OfType<Collider>().ToArray();
			foreach (Collider trigger in colliders.Where(collider => collider.isTrigger))
			{
				foreach (Collider other in colliders)
				{
					if (other.gameObject == trigger.gameObject || !overlaps(trigger, other))
						continue;
					now.Add((trigger, other));
					string message = contacts.Contains((trigger, other)) ? "OnTriggerStay" : "OnTriggerEnter";
					foreach (MonoBehaviour behaviour in trigger.GetComponents<MonoBehaviour>())
						send(behaviour, message, other);
				}
			}
			contacts = now;
		}

		static bool overlaps(Collider a, Collider b)
		{
			Vector3 p = a.transform.position, q = b.transform.position;
			return Math.Abs(p.x - q.x) < (a.size.x + b.size.x) / 2 && Math.Abs(p.y - q.y) < (a.size.y + b.size.y) / 2
				&& Math.Abs(p.z - q.z) < (a.size.z + b.size.z) / 2;
		}

		static void send(MonoBehaviour behaviour, string message, object argument)
		{
			Type type = behaviour.GetType();
			MethodInfo method;
			if (!methods.TryGetValue((type, message), out method))
			{
				method = type.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				methods[(type, message)] = method;
			}
			if (method == null)
				return;
			try
			{
				method.Invoke(behaviour, method.GetParameters().Length == 0 ? null : new object[] { argument });
			}
			catch (TargetInvocationException e)
			{
				Debug.Log(e.InnerException);
			}
		}
	}
}
