// The start: it does Unity's part for the scripts in src/ and no more. It builds the scenes "Menu"
// and "game" in code (Scenes.cs), as their scene files would hold them, runs the frames, and takes a
// user's taps as typed commands, one a line:
//   click NAME          taps the button NAME on the screen
//   slide NAME VALUE    drags the slider NAME to VALUE, then taps it
//   wait SECONDS        runs frames, 60 a second
//   quit                quits, as does the end of input
// After each command it prints the screen as text.
using System;
using System.Globalization;
using System.Text;
using UnityEngine;

public static class Program {
	const float Frame = 1 / 60f;

	/// <summary>dotnet run --project example [WIDTHxHEIGHT]</summary>
	public static void Main (string[] args) {
		string[] size = (args.Length > 0 ? args[0] : "1280x720").Split('x');
		Start(int.Parse(size[0]), int.Parse(size[1]));
		Console.WriteLine(Show());
		string line;
		while (!Host.HasQuit && (line = Console.ReadLine()) != null)
			Console.WriteLine(Command(line));
		if (!Host.HasQuit)
			Application.Quit();
	}

	/// <summary>A launch on a screen of that size: the layers, the scenes, then "Menu" and its first frame.</summary>
	public static void Start (int width, int height) {
		Screen.width = width;
		Screen.height = height;
		LayerMask.names[8] = "land";
		LayerMask.names[9] = "killerS";
		Host.Scenes["Menu"] = Scenes.Menu;
		Host.Scenes["game"] = Scenes.Game;
		Host.Reset();
		Application.LoadLevel("Menu");
		Host.Frame(Frame);
	}

	public static string Command (string line) {
		string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (word.Length == 2 && word[0] == "click" || word.Length == 3 && word[0] == "slide") {
			GameObject button = GameObject.Find(word[1]);
			if (button == null || button.GetComponent<UIButtonMessage>() == null)
				return "There is no button " + word[1] + " on the screen.";
			if (word.Length == 3)
				button.GetComponent<UISlider>().value = float.Parse(word[2], CultureInfo.InvariantCulture);
			button.SendMessage("OnClick");
			Host.Frame(Frame);
		} else if (word.Length == 2 && word[0] == "wait") {
			for (int i = (int)Math.Round(float.Parse(word[1], CultureInfo.InvariantCulture) * 60); i > 0 && !Host.HasQuit; i--)
				Host.Frame(Frame);
		} else if (word.Length == 1 && word[0] == "quit") {
			Application.Quit();
		} else {
			return "Commands: click NAME, slide NAME VALUE, wait SECONDS, quit.";
		}
		return Show();
	}

	/// <summary>The screen as text: the scene's name, each active label, and in the game the runner's position.</summary>
	public static string Show () {
		StringBuilder screen = new StringBuilder("[" + Host.Scene + "]");
		foreach (GameObject go in Host.Objects)
			if (go.activeInHierarchy && go.GetComponent<UILabel>() != null)
				screen.Append("\n" + go.name + ": " + go.GetComponent<UILabel>().text);
		GameObject runner = GameObject.Find("run_0");
		if (runner != null)
			screen.AppendFormat(CultureInfo.InvariantCulture, "\nrun_0 at x {0:0.0}, y {1:0.0}", runner.transform.position.x, runner.transform.position.y);
		return screen.ToString();
	}
}
