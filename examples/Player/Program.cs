// The start of the program: does what the Unity player would do around the game's scripts.
// It loads the first scene, runs frames, prints every text that changes on screen, and reads
// typed commands from standard input (see README.md, "Playing").
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using UnityEngine;

public static class Program
{
	static readonly BlockingCollection<string> input = new BlockingCollection<string>();
	static readonly Dictionary<string, string> shown = new Dictionary<string, string>();

	public static int Main(string[] args)
	{
		CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
		Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
		string scene = args.Length > 0 ? args[0] : "Splash";
		new Thread(() =>
		{
			string line;
			while ((line = Console.ReadLine()) != null) input.Add(line);
			input.CompleteAdding();
		}) { IsBackground = true }.Start();

		Host.Drawn = PrintChangedTexts;
		Host.Start(scene);
		float waitUntil = 0f;
		while (true)
		{
			Host.Frame();
			if (Time.realtimeSinceStartup < waitUntil) continue;
			string command;
			if (input.TryTake(out command))
			{
				waitUntil = Run(command.Trim());
				if (waitUntil < 0f) return 0;
			}
			else if (input.IsCompleted) return 0;
		}
	}

	// Runs one typed command; returns the time until which frames run before the next command,
	// or -1 to quit.
	static float Run(string command)
	{
		string verb = command.Split(' ')[0];
		string rest = command.Length > verb.Length ? command.Substring(verb.Length + 1).Trim() : string.Empty;
		float now = Time.realtimeSinceStartup;
		switch (verb)
		{
			case "": return now;
			case "quit": return -1f;
			case "wait":
				return now + float.Parse(rest, CultureInfo.InvariantCulture);
			case "texts":
				shown.Clear();
				PrintChangedTexts();
				return now;
			case "tree":
				foreach (GameObject go in Host.Objects())
					if (go.activeInHierarchy && (rest == string.Empty || Host.PathOf(go).StartsWith(rest)))
						Console.WriteLine("  " + Host.PathOf(go) + Components(go));
				return now;
			case "click":
				GameObject target = Locate(rest);
				if (target != null)
				{
					AutoSpriteControlBase control = target.GetComponent<AutoSpriteControlBase>();
					if (control != null) { if (!control.SimulateClick()) Console.WriteLine("? not enabled: " + rest); }
					else Host.Send(target, "OnClick");
				}
				return now + 0.1f;
			case "type":
				Host.Type(rest);
				return now + 0.1f;
			case "key":
				KeyCode key;
				if (Enum.TryParse(rest, true, out key)) Host.Press(key);
				else Console.WriteLine("? no key: " + rest);
				return now + 0.1f;
			case "send":
				string[] words = rest.Split(new[] { ' ' }, 3);
				GameObject receiver = words.Length >= 2 ? Locate(words[0]) : null;
				if (receiver != null) Host.Send(receiver, words[1], words.Length > 2 ? words[2] : null);
				return now + 0.1f;
			default:
				Console.WriteLine("? commands: click PATH, type TEXT, key NAME, send PATH METHOD [ARG], texts, tree [PATH], wait SECONDS, quit");
				return now;
		}
	}

	// A path names an object from its root ("login_Platform(Clone)/LoginPlane/startGame"); a
	// bare name is accepted when one active object carries it.
	// "PATH#N" picks the Nth of several that fit (the rows of a list).
	static GameObject Locate(string path)
	{
		int hash = path.LastIndexOf('#'), nth = 0;
		if (hash > 0 && int.TryParse(path.Substring(hash + 1), out nth)) path = path.Substring(0, hash);
		GameObject go = nth == 0 ? Host.Find(path) : null;
		if (go == null)
		{
			List<GameObject> named = Host.Objects().Where(o => o.activeInHierarchy
				&& (Host.PathOf(o) == path || Host.PathOf(o).EndsWith("/" + path))).ToList();
			go = nth > 0 ? named.ElementAtOrDefault(nth - 1) : named.Count == 1 ? named[0] : null;
			if (nth == 0 && named.Count > 1) Console.WriteLine("? more than one object (" + named.Count + "), add #N: " + path);
		}
		if (go == null) Console.WriteLine("? no object: " + path);
		return go;
	}

	static string Components(GameObject go)
	{
		string names = string.Join(", ", go.GetComponents<Component>().Where(c => !(c is Transform)).Select(c => c.GetType().Name));
		return names.Length > 0 ? "  [" + names + "]" : string.Empty;
	}

	// Several objects on one path (a list's rows) are told apart as PATH#N, as Locate takes them.
	static void PrintChangedTexts()
	{
		List<KeyValuePair<string, string>> texts = Host.Texts().ToList();
		Dictionary<string, int> total = texts.GroupBy(t => t.Key).ToDictionary(g => g.Key, g => g.Count());
		var seen = new Dictionary<string, int>();
		foreach (KeyValuePair<string, string> t in texts)
		{
			if (total[t.Key] == 1) { Show(t.Key, t.Value); continue; }
			int n;
			seen.TryGetValue(t.Key, out n);
			seen[t.Key] = ++n;
			Show(t.Key + "#" + n, t.Value);
		}
	}

	static void Show(string key, string value)
	{
		string old;
		if (!shown.TryGetValue(key, out old) || old != value)
		{
			shown[key] = value;
			Console.WriteLine(key + ": " + value);
		}
	}
}
