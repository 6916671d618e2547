// The example start: does the Unity engine's part for the scripts in src/, a frame a line read.
using System;
using AdMarvelAndroidAds;
using UnityEngine;

public static class Program
{
	/// <summary>The scene's GameObject, sent Awake then Start; two arguments are baner's patnerID and siteId.</summary>
	public static GameObject CreateScene(params string[] inspector)
	{
		GameObject scene = new GameObject();
		suondbutton player = scene.AddComponent<suondbutton>();
		player._AudioSource = scene.AddComponent<AudioSource>();
		player._AudioClip1 = new AudioClip { name = "track 1" };
		player._AudioClip2 = new AudioClip { name = "track 2" };
		player._AudioClip3 = new AudioClip { name = "track 3" };
		player._AudioClip4 = new AudioClip { name = "track 4" };
		player.image = new Texture2D();
		baner banner = scene.AddComponent<baner>();
		if (inspector.Length == 2) {
			banner.patnerID = inspector[0];
			banner.siteId = inspector[1];
		}
		scene.SendMessage("Awake");
		scene.SendMessage("Start");
		return scene;
	}

	/// <summary>"click X Y": a frame with that click; "ad WHAT ...": the banner on screen reports WHAT.</summary>
	public static void Frame(GameObject scene, string line)
	{
		string[] words = line.Split(' ', 3);
		if (words[0] == "click" && words.Length == 3) {
			GUI.click = (float.Parse(words[1]), float.Parse(words[2]));
			scene.SendMessage("Update");
			scene.SendMessage("OnGUI");
			GUI.click = null;
		} else if (words[0] == "ad" && words.Length > 1) {
			AdMarvelBanner.shown[^1].Report(words[1], words.Length == 3 ? words[2] : null);
		}
	}

	public static void Main(string[] args)
	{
		GameObject scene = CreateScene(args);
		string line;
		while ((line = Console.ReadLine()) != null) {
			Frame(scene, line);
		}
	}
}
