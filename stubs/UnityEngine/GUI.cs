/*
 * Stand-in for the engine's immediate-mode GUI (not the engine): nothing is laid out or drawn. The
 * calls record the labels, text fields, buttons and scroll position of the current OnGUI; a button
 * returns true once for the label that the player clicked, and a text field returns what the player
 * typed into it, cut to its maxLength.
 */
namespace UnityEngine
{
	public class GUIStyle
	{
		public float fixedWidth, fixedHeight;
	}

	public class GUISkin : Object
	{
		public GUIStyle button = new GUIStyle();
		public GUIStyle textField = new GUIStyle();
	}

	public static class GUI
	{
		public static GUISkin skin;

		public static bool Button(Rect position, string text)
		{
			return Engine.button(text);
		}
	}

	public static class GUILayout
	{
		public static void BeginArea(Rect screenRect)
		{
		}

		public static void EndArea()
		{
		}

		public static void BeginVertical()
		{
		}

		public static void EndVertical()
		{
		}

		public static void BeginHorizontal()
		{
		}

		public static void EndHorizontal()
		{
		}

		public static void Space(float pixels)
		{
		}

		public static void Label(string text)
		{
			Engine.labels.Add(text);
		}

		/// <summary>
		/// Fields are numbered from 1 in the order that OnGUI draws them.
		/// </summary>
		public static string TextField(string text, int maxLength)
		{
			string typed;
			if (Engine.typed.TryGetValue(Engine.fields.Count + 1, out typed))
				text = typed.Length > maxLength ? typed.Substring(0, maxLength) : typed;
			Engine.fields.Add(text);
			return text;
		}

		public static bool Button(string text)
		{
			return Engine.button(text);
		}

		public static Vector2 BeginScrollView(Vector2 scrollPosition, bool alwaysShowHorizontal, bool alwaysShowVertical)
		{
			Engine.scroll = scrollPosition;
			return scrollPosition;
		}

		public static void EndScrollView()
		{
		}
	}
}
