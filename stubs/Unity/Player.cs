// Stand-in for the Unity player and the game's two scenes: the program's start.
using UnityEngine;
using UnityEngine.UI;

public static class Player {
	static void Main(string[] args) {
		loader.Main.homeUrl = System.Environment.GetEnvironmentVariable("HOME_URL") ?? loader.Main.homeUrl;
		Application.LoadLevel("lmain");
		foreach (string button in args) {
			typeof(loader.Main).GetMethod(button).Invoke(Object.FindObjectsOfType<loader.Main>()[0], null);
		}
		foreach (Text t in Object.FindObjectsOfType<Text>()) {
			System.Console.WriteLine(t.text);
		}
	}

	public static void Show(string scene) {
		// Unity keeps objects marked DontDestroyOnLoad across a level load, but here every object
		// is dropped.
		Object.scene.Clear();
		string[] texts = scene == "lmain" ? new[] { "CS Hero", "Single Player", "Multi Player", "Home", "Exit" } : new[] { "Loading..." };
		foreach (string s in texts) {
			((Text)new GameObject(s).AddComponent(typeof(Text))).text = s;
		}
		GameObject g = new GameObject(scene);
		g.AddComponent(typeof(loader.Lan));
		g.AddComponent(scene == "lmain" ? typeof(loader.Main) : typeof(loader.Loaddll));
	}
}
