// The start, as a phone would run the game: the scene is built (SceneBuilder), MainController wakes up, and the
// frame loop runs as the commands on standard input ask, one a line, until "quit" or the end of the input:
//   wait N            N frames
//   swipe DX DY N     press at the screen's centre, move by DX, DY pixels over N frames, release
//   click NAME        the onClick of the active button whose path under the canvas ends with NAME
//   show              the texts on show, the character's position and the live enemies
//   pause / resume    OnApplicationPause(true / false), as when the app leaves or comes back
//   quit
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	private static int _errorsShown;

	public static void Main(string[] args)
	{
		SceneBuilder.Build();
		PrintErrors();

		string line;
		while ((line = Console.ReadLine()) != null) {
			string[] words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0) {
				continue;
			}
			if (words[0] == "quit") {
				break;
			}
			try {
				Run(words);
			} catch (Exception e) {
				Console.WriteLine("error: " + e.Message);
			}
			PrintErrors();
		}
	}

	private static void Run(string[] words)
	{
		switch (words[0]) {
		case "wait":
			Engine.Step(int.Parse(words[1]));
			break;
		case "swipe":
			Swipe(Num(words[1]), Num(words[2]), int.Parse(words[3]));
			break;
		case "click":
			Click(words[1]);
			break;
		case "show":
			Show();
			break;
		case "pause":
			Engine.SendMessageToAll("OnApplicationPause", true);
			break;
		case "resume":
			Engine.SendMessageToAll("OnApplicationPause", false);
			break;
		default:
			Console.WriteLine("unknown command: " + words[0]);
			break;
		}
	}

	private static float Num(string s)
	{
		return float.Parse(s, CultureInfo.InvariantCulture);
	}

	// tests swipe through it too
	public static void Swipe(float dx, float dy, int frames)
	{
		Vector3 center = new Vector3(Screen.width / 2f, Screen.height / 2f, 0f);
		Engine.SetMouse(true, center);
		Engine.Step();
		for (int i = 1; i <= frames; i++) {
			Engine.SetMouse(true, center + new Vector3(dx * i / frames, dy * i / frames, 0f));
			Engine.Step();
		}
		Engine.SetMouse(false, center + new Vector3(dx, dy, 0f));
		Engine.Step();
	}

	private static void Click(string name)
	{
		Transform canvas = MainController.Instance.canvas.transform;
		foreach (Button button in UnityEngine.Object.FindObjectsOfType<Button>()) {
			string path = PathUnder(button.transform, canvas);
			if (path != null && (path == name || path.EndsWith("/" + name))) {
				button.onClick.Invoke();
				return;
			}
		}
		Console.WriteLine("no active button " + name);
	}

	private static void Show()
	{
		foreach (Text text in UnityEngine.Object.FindObjectsOfType<Text>()) {
			if (!string.IsNullOrEmpty(text.text) && text.color.a > 0f) {
				Console.WriteLine(Path(text.transform) + ": " + OneLine(text.text));
			}
		}
		foreach (TextMesh text in UnityEngine.Object.FindObjectsOfType<TextMesh>()) {
			if (!string.IsNullOrEmpty(text.text)) {
				Console.WriteLine(Path(text.transform) + ": " + OneLine(text.text));
			}
		}
		MainController main = MainController.Instance;
		if (main.CurPlayer != null) {
			Console.WriteLine("player: " + Xyz(main.CurPlayer.transform.position));
		}
		foreach (EnemyController enemy in main.LiveEnemies) {
			Console.WriteLine("enemy " + enemy.name + ": " + Xyz(enemy.transform.position));
		}
	}

	// the path of an object under the canvas, or null if it is not under it
	private static string PathUnder(Transform t, Transform top)
	{
		string path = t.name;
		for (Transform p = t.parent; p != null; p = p.parent) {
			if (p == top) {
				return path;
			}
			path = p.name + "/" + path;
		}
		return null;
	}

	private static string Path(Transform t)
	{
		string path = t.name;
		for (Transform p = t.parent; p != null; p = p.parent) {
			path = p.name + "/" + path;
		}
		return path;
	}

	private static string OneLine(string s)
	{
		return s.Replace("\n", "\\n");
	}

	private static string Xyz(Vector3 v)
	{
		return v.x.ToString("0.##", CultureInfo.InvariantCulture) + " "
			+ v.y.ToString("0.##", CultureInfo.InvariantCulture) + " "
			+ v.z.ToString("0.##", CultureInfo.InvariantCulture);
	}

	// the exceptions that the engine caught (and printed on stderr) since the last command: one line each, the
	// same one thrown again and again (each frame) once with its count
	private static void PrintErrors()
	{
		var lines = new System.Collections.Generic.List<string>();
		var counts = new System.Collections.Generic.Dictionary<string, int>();
		for (; _errorsShown < Engine.Errors.Count; _errorsShown++) {
			Exception e = Engine.Errors[_errorsShown];
			string line = "engine error: " + e.GetType().Name + ": " + e.Message + At(e);
			if (counts.ContainsKey(line)) {
				counts[line]++;
			} else {
				counts[line] = 1;
				lines.Add(line);
			}
		}
		foreach (string line in lines) {
			Console.WriteLine(counts[line] > 1 ? line + " x" + counts[line] : line);
		}
	}

	private static string At(Exception e)
	{
		if (e.StackTrace == null) {
			return "";
		}
		string first = e.StackTrace.Split('\n')[0].Trim();
		return " (" + first + ")";
	}
}
