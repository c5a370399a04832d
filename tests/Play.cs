using System;
using System.IO;
using System.Linq;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Drives the console player's command reader as a user does and returns what the game printed.
public static class Play {
	/// <summary>
	/// Long enough for the splash to hand over to the menu.
	/// </summary>
	public const string ToMenu = "wait 2.1";
	static StringWriter output;

	public static string From(params string[] commands) {
		// Each run starts a fresh writer; More appends to the same one.
		Console.SetOut(output = new StringWriter());
		Player.Run(new StringReader(string.Join("\n", commands)));
		return output.ToString();
	}

	public static string Level(int index, params string[] commands) {
		return From(ToMenu + "\npress Menu LevelSelect " + index + "\n" + string.Join("\n", commands));
	}

	// Goes on from where the last run stopped.
	public static string More(params string[] commands) {
		Player.Read(new StringReader(string.Join("\n", commands)));
		return output.ToString();
	}

	public static string Click(string name) {
		// Commands are one per line, so this expands to three.
		return "mouse " + name + "\ndown\nup";
	}

	public static string Repeat(string commands, int times) {
		return string.Join("\n", Enumerable.Repeat(commands, times));
	}
}
