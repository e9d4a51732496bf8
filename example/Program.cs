// The host: does the engine's part. It builds the three levels that the scripts load by index
// and passes each typed line to them as one frame.
using System;
using UnityEngine;

public class Program {

	// One builder per level index
	static readonly Action[] levels = { Menu, Game, More };

	static void Main () {
		Start();
		string line;
		while ((line = Console.ReadLine()) != null) Run(line);
	}

	// Makes the analytics object, kept through loads, and loads the menu
	public static void Start () {
		GameObject analytics = new GameObject("GoogleAnalytics");
		analytics.AddComponent<GoogleAnalytics>();
		UnityEngine.Object.DontDestroyOnLoad(analytics);
		Application.levels = levels;
		Application.LoadLevel(0);
		Application.Frame(KeyCode.None);
	}

	// "Escape" presses Escape in this frame; "OnMouseDown Play" sends that message to Play first
	public static void Run (string line) {
		string[] words = line.Split(' ');
		GameObject target = words.Length == 2 ? GameObject.Find(words[1]) : null;
		if (target) target.SendMessage(words[0]);
		else if (line != "Escape") Console.WriteLine("No such object in level " + Application.loadedLevel + ": " + line);
		Application.Frame(line == "Escape" ? KeyCode.Escape : KeyCode.None);
	}

	static GameObject Button (string name) {
		GameObject button = new GameObject(name);
		button.AddComponent<AudioSource>();
		button.AddComponent<Renderer>();
		return button;
	}

	static void Menu () {
		new GameObject("Ads").AddComponent<SceneManager>();
		Button("Play").AddComponent<Toscene1>();
		Button("More").AddComponent<Toscene2>();
	}

	static void Game () {
		GameObject music = new GameObject("Music");
		music.AddComponent<AudioSource>();
		music.AddComponent<PlayGameMusic>();
		new GameObject("Ads").AddComponent<SceneManager2>();
		GameObject firework = new GameObject("Firework");
		// Keys in a row
		for (int i = 1; i <= 8; i++) {
			GameObject key = new GameObject("Key" + i);
			key.transform.position = new Vector3(i - 4.5f, 0f, 0f);
			key.AddComponent<AudioSource>();
			Spawner1 spawner = key.AddComponent<Spawner1>();
			spawner.fisek = firework;
			spawner.sound = new AudioClip { name = "Note" + i };
		}
	}

	static void More () {
		Button("Back").AddComponent<Tofirstscene>();
		Button("Start").AddComponent<Toscene0>();
	}
}
