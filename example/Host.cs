/*
 * The start: does the engine's part for the scripts on a console. It registers the scenes that
 * Scenes builds, loads the first one and runs the frames. Each line of standard input is one
 * action: a button's label clicks that button, "type N TEXT" types TEXT into the N-th text field,
 * "drag X Y DX DY" touches the screen at (X, Y) and drags by (DX, DY), and an empty line only runs
 * frames. Before the first line and after each action it runs the frames and prints the screen.
 * The end of input, or Application.Quit, ends the program.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;

public static class Host
{
	/// <summary>
	/// At the frame time of 0.1 s this holds the 30-second title countdown, a whole deal of eight
	/// players and a result.
	/// </summary>
	public const int framesPerAction = 300;

	public static void Main()
	{
		start();
		string line = "";
		while (line != null && !Engine.quit)
		{
			Console.Write(act(line));
			line = Console.ReadLine();
		}
	}

	public static void start()
	{
		Scenes.register();
		Engine.quit = false;
		Engine.sounds.Clear();
		Engine.load(Scenes.first);
	}

	public static string act(string line)
	{
		string[] words = line.Split(' ');
		if (words[0] == "type" && words.Length > 1)
		{
			Engine.typed[int.Parse(words[1])] = string.Join(" ", words.Skip(2));
		}
		else if (words[0] == "drag" && words.Length == 5)
		{
			float[] numbers = words.Skip(1).Select(word => float.Parse(word, CultureInfo.InvariantCulture)).ToArray();
			Vector2 begin = new Vector2(numbers[0], numbers[1]), delta = new Vector2(numbers[2], numbers[3]);
			Vector2 end = new Vector2(begin.x + delta.x, begin.y + delta.y);
			Engine.touches.Enqueue(new[] { new Touch { position = begin, phase = TouchPhase.Began } });
			Engine.touches.Enqueue(new[] { new Touch { position = end, deltaPosition = delta, phase = TouchPhase.Moved } });
			Engine.touches.Enqueue(new[] { new Touch { position = end, phase = TouchPhase.Ended } });
		}
		else if (line != "")
		{
			Engine.click = line;
		}
		for (int i = 0; i < framesPerAction && !Engine.quit; i++)
			Engine.frame();
		return screen();
	}

	/// <summary>
	/// The loaded scene, its GUIText texts, what the last OnGUI drew, the sprites shown and the
	/// sounds started since the last screen.
	/// </summary>
	public static string screen()
	{
		StringBuilder screen = new StringBuilder("[" + Engine.sceneName + "]\n");
		foreach (GUIText text in Engine.components.OfType<GUIText>().Where(text => !string.IsNullOrWhiteSpace(text.text)))
			screen.Append("text: " + plain(text.text) + "\n");
		foreach (string label in Engine.labels)
			screen.Append("label: " + plain(label) + "\n");
		for (int i = 0; i < Engine.fields.Count; i++)
			screen.Append("field " + (i + 1) + ": " + Engine.fields[i] + "\n");
		if (Engine.scroll != null)
			screen.Append("scroll: " + Engine.scroll + "\n");
		screen.Append(list("buttons", Engine.buttons.Distinct()));
		screen.Append(list("sprites", Engine.components.OfType<SpriteRenderer>().Where(renderer => renderer.sprite != null)
			.Select(renderer => renderer.sprite.name)));
		screen.Append(list("sounds", Engine.sounds));
		Engine.sounds.Clear();
		return screen.ToString();
	}

	static string list(string title, IEnumerable<string> names)
	{
		string[] counted = names.GroupBy(name => name).Select(same => same.Count() > 1 ? same.Key + " x" + same.Count() : same.Key).ToArray();
		return counted.Length == 0 ? "" : title + ": " + string.Join(" | ", counted) + "\n";
	}

	static string plain(string text)
	{
		return new string(text.Select(letter => char.IsControl(letter) ? ' ' : letter).ToArray());
	}
}
