// The console player: does the Unity host's part and no more. It starts the build list (Scenes.cs)
// at scene 0, runs its frames and feeds it the mouse, keyboard and UI buttons, read as typed commands.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static partial class Player {
	public static void Main() {
		Run(Console.In);
	}

	public static void Run(TextReader input) {
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Engine.Start(BuildList);
		Read(input);
	}

	// Reads commands, one a line, until the input ends or the game quits.
	public static void Read(TextReader input) {
		string line;
		while(!Engine.quit && (line = input.ReadLine()) != null) {
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			try {
				if(words.Length > 0) Command(words);
			} catch(Exception e) when(e is FormatException || e is IndexOutOfRangeException) {
				Console.WriteLine("Cannot read: " + line);
			}
		}
	}

	public static GameObject Find(string name) {
		return Engine.Live().Find(go => go.name == name);
	}

	// Each command but show and wait runs one frame.
	static void Command(string[] words) {
		switch(words[0]) {
		case "mouse":
			GameObject onto = words.Length == 2 ? Find(words[1]) : null;
			if(words.Length == 2 && !onto) {
				Console.WriteLine("Unknown object: " + words[1]);
				return;
			}
			Vector3 point = onto ? onto.transform.position : new Vector3(float.Parse(words[1]), float.Parse(words[2]));
			Input.mousePosition = Camera.main.WorldToScreenPoint(point);
			break;
		case "down":
			Input.mouseDown = true;
			break;
		case "up":
			Input.mouseUp = true;
			break;
		case "key":
			if(!Enum.TryParse(words[1], out Input.key)) {
				Console.WriteLine("Unknown key: " + words[1]);
				return;
			}
			break;
		case "wait":
			for(int frames = (int)Math.Round(float.Parse(words[1]) / Time.deltaTime); frames > 0 && !Engine.quit; frames--) {
				Engine.Frame();
			}
			return;
		case "press":
			if(!Press(words[1], words[2], words.Skip(3).ToArray())) return;
			break;
		case "show":
			Show();
			return;
		default:
			Console.WriteLine("Unknown command: " + words[0]);
			return;
		}
		Engine.Frame();
	}

	// A UI button: calls a public method of a behaviour on the object, as a Button's OnClick does.
	static bool Press(string name, string methodName, string[] args) {
		GameObject go = Find(name);
		if(!go) {
			Console.WriteLine("Unknown object: " + name);
			return false;
		}
		foreach(Component c in go.components) {
			MethodInfo method = c.GetType().GetMethods().FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length == args.Length);
			if(method == null) continue;
			object[] values = args.Select(a => method.GetParameters()[0].ParameterType == typeof(int) ? (object)int.Parse(a) : a).ToArray();
			Engine.Invoke(c, method, values);
			return true;
		}
		Console.WriteLine("Unknown method: " + methodName);
		return false;
	}

	// The screen's stand-in: a line for each active object.
	static void Show() {
		Console.WriteLine("Scene " + Application.loadedLevel + " " + Application.loadedLevelName);
		foreach(GameObject go in Engine.Live()) {
			string line = go.name + " tag " + go.tag + " at " + go.transform.position + " scale " + go.transform.localScale;
			SpriteRenderer art = go.GetComponent<SpriteRenderer>();
			if(art) line += " sprite " + (art.sprite ? art.sprite.name : "none") + " alpha " + art.color.a.ToString("0.##");
			foreach(Text text in go.components.OfType<Text>()) line += " text \"" + text.text + "\"";
			Image image = go.GetComponent<Image>();
			if(image) line += " image " + (image.enabled ? "on" : "off");
			Console.WriteLine(line);
		}
	}
}
