// The engine's EventSystem for the start: one command a line, as the player's taps, typing and keys.
// NAME METHOD [ARG], set NAME VALUE, key KEY, wait SECONDS, pause, resume, show, quit.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Turns text commands into simulated play: Run splits a line, dispatches on its first word and
/// then advances the engine one FrameSeconds frame, except after show, wait and an unknown bare
/// word, which return before it. Any other first word names an object, or a component type when no
/// object has that name, and Tap calls a public method on it by reflection, with the third word
/// converted by Convert. Set fills input fields and toggles, and Show prints each active object
/// that displays something under its parent path. Find, used by both Set and Tap, prefers an active
/// object over an inactive one.
/// </summary>
public static class Commands
{
	/// <summary>
	/// Game time one frame advances; wait divides its seconds by this and rounds, so wait 1 runs 10
	/// frames and wait 0.04 runs none.
	/// </summary>
	public const float FrameSeconds = 0.1f;

	public static void Run(string line)
	{
		// At most three pieces, so the third keeps its inner spaces: set Name hello world gives
		// the value hello world, while repeated spaces make no empty words.
		string[] words = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return;
		string arg = words.Length > 2 ? words[2].Trim('"') : null;
		switch (words[0])
		{
			case "show":
				Show();
				return;
			case "quit":
				Application.Quit();
				break;
			case "pause":
			case "resume":
				Engine.Pause(words[0] == "pause");
				break;
			case "wait":
				for (int i = (int)Math.Round(float.Parse(words[1], CultureInfo.InvariantCulture) / FrameSeconds); i > 0 && !Engine.HasQuit; i--)
					Engine.Frame(FrameSeconds);
				return;
			case "key":
				Engine.PressKey(Enum.Parse<KeyCode>(words[1]));
				break;
			case "set":
				Set(words[1], arg ?? "");
				break;
			default:
				if (words.Length < 2)
				{
					Console.WriteLine("Unknown command: " + line);
					return;
				}
				Tap(words[0], words[1], arg);
				break;
		}
		Engine.Frame(FrameSeconds);
	}

	// The object of that name, the shown one first.
	public static GameObject Find(string name)
	{
		List<GameObject> all = Engine.Objects.FindAll(o => o.name == name);
		// An active match wins even if an inactive one of that name comes first in Engine.Objects;
		// with none active the first match is used, and null when there is none.
		return all.Find(o => o.activeInHierarchy) ?? (all.Count > 0 ? all[0] : null);
	}

	static void Set(string name, string value)
	{
		GameObject o = Find(name);
		// An input field takes the text as given; a toggle is on only for on or true, so any other
		// value, including the empty one from a missing argument, turns it off.
		if (o?.GetComponent<InputField>() != null)
			o.GetComponent<InputField>().text = value;
		else if (o?.GetComponent<Toggle>() != null)
			o.GetComponent<Toggle>().isOn = value == "on" || value == "true";
		else
			Console.WriteLine("No input field or toggle named " + name);
	}

	static void Tap(string name, string method, string arg)
	{
		List<object> targets = new List<object>();
		GameObject o = Find(name);
		if (o != null)
		{
			targets.Add(o);
			targets.AddRange(o.GetComponents<Component>());
		}
		else
		{
			// With no object of that name, the name is read as a short component type name, and
			// every object carrying such a component becomes a candidate.
			foreach (GameObject each in Engine.Objects)
				if (each.GetComponent(name) != null)
					targets.Add(each.GetComponent(name));
		}
		if (targets.Count == 0)
		{
			Console.WriteLine("No object or component named " + name);
			return;
		}
		foreach (object target in targets)
		{
			// GetMethods lists public methods only; among same-named ones, the first with at most
			// one parameter in reflection's order is taken.
			MethodInfo m = Array.Find(target.GetType().GetMethods(), x => x.Name == method && x.GetParameters().Length <= 1);
			if (m == null)
				continue;
			ParameterInfo[] parameters = m.GetParameters();
			// Conversion runs outside the try below, so text that cannot become the parameter's
			// type throws out of Run instead of being logged.
			object[] args = parameters.Length == 0 ? new object[0] : new[] { Convert(arg, parameters[0]) };
			try
			{
				m.Invoke(target, args);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException);
			}
			// Only the first candidate with a matching method is called, even when several objects
			// carry the named component; exceptions from the method itself are logged unwrapped
			// and the command still ends with its frame.
			return;
		}
		Console.WriteLine(name + " has no method " + method);
	}

	static object Convert(string arg, ParameterInfo parameter)
	{
		Type type = parameter.ParameterType;
		if (arg == null)
			return parameter.HasDefaultValue ? parameter.DefaultValue : type == typeof(string) ? "" : type.IsValueType ? Activator.CreateInstance(type) : null;
		if (type == typeof(bool))
			return arg == "true" || arg == "on";
		if (type.IsEnum)
			return Enum.Parse(type, arg);
		return System.Convert.ChangeType(arg, type, CultureInfo.InvariantCulture);
	}

	// Prints every shown object that shows something, with what it shows.
	public static void Show()
	{
		foreach (GameObject o in Engine.Objects)
		{
			if (!o.activeInHierarchy)
				continue;
			List<string> shows = new List<string>();
			Text text = o.GetComponent<Text>();
			if (text != null && text.enabled && text.text != "")
				shows.Add("\"" + text.text + "\"");
			Image image = o.GetComponent<Image>();
			if (image != null && image.enabled)
				shows.Add(image.sprite != null ? "sprite " + image.sprite.name : "image");
			if (o.GetComponent<SpriteRenderer>()?.sprite != null)
				shows.Add("sprite " + o.GetComponent<SpriteRenderer>().sprite.name);
			if (o.GetComponent<Button>() != null)
				shows.Add(o.GetComponent<Button>().interactable ? "interactable" : "not interactable");
			if (o.GetComponent<Slider>() != null)
				shows.Add("value " + o.GetComponent<Slider>().value.ToString(CultureInfo.InvariantCulture));
			if (o.GetComponent<Toggle>() != null)
				shows.Add(o.GetComponent<Toggle>().isOn ? "on" : "off");
			if (o.GetComponent<InputField>() != null)
				shows.Add("input \"" + o.GetComponent<InputField>().text + "\"");
			if (o.GetComponent<GridLayoutGroup>() != null)
				shows.Add("cells " + o.GetComponent<GridLayoutGroup>().cellSize.x + "x" + o.GetComponent<GridLayoutGroup>().cellSize.y);
			if (o.GetComponent<ParticleSystem>() != null)
				shows.Add("particles");
			if (o.GetComponent<Animator>()?.playing != null)
				shows.Add("playing " + o.GetComponent<Animator>().playing);
			// Inactive objects were skipped above, so an active panel is listed by its path alone
			// even when nothing on it displays anything.
			if (shows.Count > 0 || Scenes.Panels.Contains(o))
				Console.WriteLine(Path(o) + (shows.Count > 0 ? ": " + string.Join(", ", shows) : ""));
		}
	}

	static string Path(GameObject o)
	{
		StringBuilder path = new StringBuilder(o.name);
		for (Transform t = o.transform.parent; t != null; t = t.parent)
			path.Insert(0, t.gameObject.name + "/");
		return path.ToString();
	}
}
