// The start: loads the gameplay scene for level 1 and runs it from typed commands, one a line.
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

static class Program
{
	static void Main()
	{
		// LoadLevel calls this delegate, so it must be set before the first load.
		Application.loader = Scene.Load;
		Application.LoadLevel(1);
		string line;
		// ReadLine gives null at end of input, ending the run.
		while ((line = Console.ReadLine()) != null)
		{
			// Runs of spaces give no empty words; a blank line gives none and is skipped.
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			try
			{
				// For "show  Main Camera" the rest is "Main Camera".
				if (words.Length > 0)
					Run(words, line.Substring(line.IndexOf(words[0]) + words[0].Length).Trim());
			}
			catch (Exception e)
			{
				// A missing word, bad number or unknown name lands here; the next line still runs.
				Console.WriteLine("cannot run \"" + line + "\": " + e.Message);
			}
		}
	}

	// rest: the line after the command, for names with spaces.
	static void Run(string[] words, string rest)
	{
		switch (words[0])
		{
			case "level":
				// What the menu does.
				GameManager.Instance.CurrentLevel = int.Parse(words[1]);
				Application.LoadLevel(1);
				break;
			case "frames":
				// Each frame is 0.02 real seconds, so "frames 50" runs one unscaled second.
				for (int i = int.Parse(words[1]); i > 0; i--)
					Application.RunFrame(0.02f);
				break;
			case "button":
				// "1" holds, any other word releases; a new hold reads as pressed only during the
				// next frame run, and a hold already in place gives no new press.
				Input.SetButton(words[1], words[2] == "1");
				break;
			case "axis":
				Input.SetAxis(words[1], float.Parse(words[2], CultureInfo.InvariantCulture));
				break;
			case "click":
				// Named finds inactive objects too, but SendMessage ignores them.
				Named(words[1]).SendMessage(words[2]);
				break;
			case "collide":
				Named(words[1]).SendMessage("OnCollisionEnter", new Collision { gameObject = Named(words[2]) });
				break;
			case "trigger":
				Named(words[1]).SendMessage("OnTriggerEnter", Named(words[2]).GetComponent<Collider>());
				break;
			case "show":
				GameObject g = Named(rest);
				Console.WriteLine(g.name + ": active " + g.activeInHierarchy + ", position " + g.transform.position + ", rotation " + g.transform.localEulerAngles + ", scale " + g.transform.localScale);
				foreach (Component c in g.GetComponents<Component>().Where(c => !(c is Transform)))
					Print(c);
				break;
			case "manager":
				Print(GameManager.Instance);
				break;
			case "pref":
				Console.WriteLine(rest + " = " + PlayerPrefs.GetInt(rest));
				break;
			default:
				Console.WriteLine("unknown command: " + words[0]);
				break;
		}
	}

	// The object of that name, active or not.
	static GameObject Named(string name)
	{
		// Unlike GameObject.Find this includes inactive objects; on duplicate names the first made
		// wins.
		GameObject g = GameObject.all.Find(o => o.name == name);
		if (g == null)
			throw new ArgumentException("no object named " + name);
		return g;
	}

	// The public fields and properties of a script or part, leaving out those that every component has.
	static void Print(object o)
	{
		Type type = o.GetType();
		// Indexers are dropped, as GetValue without index arguments cannot read them.
		var members = type.GetFields(BindingFlags.Public | BindingFlags.Instance).Select(f => (f.Name, f.DeclaringType, f.GetValue(o)))
			.Concat(type.GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.GetIndexParameters().Length == 0).Select(p => (p.Name, p.DeclaringType, p.GetValue(o))));
		// Members declared on Component or Object, such as name, are filtered out; Behaviour's
		// enabled stays.
		Console.WriteLine("  " + type.Name + ": " + string.Join(", ", members
			.Where(m => m.DeclaringType != typeof(Component) && m.DeclaringType != typeof(UnityEngine.Object))
			.Select(m => m.Name + " " + Text(m.Item3))));
	}

	static string Text(object value)
	{
		if (value is Component part)
			value = part.gameObject;
		// A null or destroyed object prints "null" through the bool conversion.
		if (value is UnityEngine.Object named)
			return named ? named.name : "null";
		// Strings print whole; an array such as levels prints "[Level1, Level2, ...]".
		if (value is IEnumerable list && !(value is string))
			return "[" + string.Join(", ", list.Cast<object>().Select(Text)) + "]";
		return value == null ? "null" : Convert.ToString(value, CultureInfo.InvariantCulture);
	}
}
