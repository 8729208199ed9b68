// Plays level 9 on the UnityEngine stand-in: builds the scene as its scene file would, then does Unity's part for 42 s.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

static class Program
{
	/// <summary>
	/// Creates a scene object at (0, 0, z) with the given tag, so scripts that look objects up by
	/// that tag find it.
	/// </summary>
	static GameObject Make(string name, float z = 0, string tag = "Untagged")
	{
		var g = new GameObject(name) { tag = tag };
		g.transform.position = new Vector3(0, 0, z);
		return g;
	}

	static void Main()
	{
		GameObject player = Make("Player", 40, "Player");
		player.AddComponent<GunHanddle>().zoom = true;
		GameObject camera = Make("Main Camera", 40, "MainCamera");
		camera.AddComponent<Camera>();
		var ads = camera.AddComponent<Service>();

		// The Respawn zone sits 10 units in front of the player and camera at z 40. Its trigger
		// radius 2 is added to an entering collider's radius when overlap is tested.
		var zone = Make("Respawn", 30, "Respawn").AddComponent<over9>();
		var trigger = zone.gameObject.AddComponent<Collider>();
		trigger.isTrigger = true;
		trigger.radius = 2;
		zone.failp = Make("fail panel");

		// The lion is a prefab, so its scripts get no Start or Update, and FindObjectsOfType does
		// not count it. Only clones made by the spawner run.
		GameObject lion = Engine.Prefab("lion");
		lion.tag = "ins";
		lion.AddComponent<Collider>();
		// Instantiate points each clone's l3 at that clone's own Animator, because the prefab's
		// Animator belongs to the copied hierarchy.
		lion.AddComponent<l6movelion>().l3 = lion.AddComponent<Animator>();

		var level = Make("spawner").AddComponent<inslion9>();
		level.lion = lion;
		level.txt = Make("timer").AddComponent<Text>();
		level.sucs = Make("success panel");
		level.pausep = Make("pause panel");
		level.pausebtn = Make("pause button");

		GameObject[] panels = { zone.failp, level.sucs, level.pausep };
		bool[] shown = new bool[panels.Length];
		string timer = "";
		int lions = 0;
		// 420 passes of 0.1 s, each five frames of 0.02 s, make the 42 s. A line is printed only
		// on a change: new timer text, a panel turning on, or a new lion count.
		for (int tenth = 1; tenth <= 420; tenth++)
		{
			Engine.Run(0.1f, 0.02f);
			string at = $"{tenth / 10f,5:F1} s  ";
			if (level.txt.text != timer)
				Console.WriteLine(at + "timer " + (timer = level.txt.text));
			for (int i = 0; i < panels.Length; i++)
				if (panels[i].activeSelf && !shown[i])
					Console.WriteLine(at + panels[i].name + " shown");
			shown = panels.Select(p => p.activeSelf).ToArray();
			int now = UnityEngine.Object.FindObjectsOfType(typeof(l6movelion)).Length;
			if (now != lions)
				Console.WriteLine(at + "lions in the scene: " + (lions = now));
		}
		Console.WriteLine("Selection " + PlayerPrefs.GetInt("Selection") + ", interstitials shown " + ads.interstitials);
	}
}
