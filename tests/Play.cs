using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The engine stand-in is static, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from an empty scene holding the "Player" (GunHanddle, zoomed in) and the "MainCamera" with the ad services.
public abstract class Play
{
	protected readonly GunHanddle gun;
	protected readonly Service ads;
	protected readonly Service_party party;

	protected Play()
	{
		Engine.Reset();
		afterzebra.s = liontowardzebra.s = false;
		GlobalValue.VideoAppear = 1;
		gun = At("Player", tag: "Player").AddComponent<GunHanddle>();
		gun.zoom = true;
		GameObject camera = At("Main Camera", tag: "MainCamera");
		camera.AddComponent<Camera>();
		ads = camera.AddComponent<Service>();
		party = camera.AddComponent<Service_party>();
	}

	protected static GameObject At(string name, float x = 0, float z = 0, string tag = "Untagged")
	{
		var g = new GameObject(name) { tag = tag };
		g.transform.position = new Vector3(x, 0, z);
		return g;
	}

	// The script on a new object, its empty references wired as a scene file would: a GameObject of the field's name
	// ("player" is the Player), a Text, and the object's own Animator.
	protected static T Make<T>(float x = 0, float z = 0) where T : MonoBehaviour => (T)Make(typeof(T), x, z);

	protected static MonoBehaviour Make(Type type, float x = 0, float z = 0)
	{
		GameObject g = At(type.Name, x, z);
		var script = (MonoBehaviour)g.AddComponent(type);
		foreach (var f in type.GetFields())
			if (f.IsStatic || f.GetValue(script) != null)
				continue;
			else if (f.FieldType == typeof(GameObject))
				f.SetValue(script, f.Name.ToLower() == "player" ? GameObject.FindGameObjectWithTag("Player") : At(f.Name));
			else if (f.FieldType == typeof(Text))
				f.SetValue(script, At(f.Name).AddComponent<Text>());
			else if (f.FieldType == typeof(Animator))
				f.SetValue(script, g.GetComponent<Animator>() ?? g.AddComponent<Animator>());
		return script;
	}

	// A won level: its panel shown, time frozen, the scope left, Selection moved from 0 to 1 and one interstitial shown.
	protected void Won(GameObject panel)
	{
		Assert.True(panel.activeSelf);
		Assert.Equal(0, Time.timeScale);
		Assert.False(gun.zoom);
		Assert.Equal(1, PlayerPrefs.GetInt("Selection"));
		Assert.Equal(1, ads.interstitials);
	}

	protected static T Field<T>(object script, string name) => (T)script.GetType().GetField(name).GetValue(script);

	protected static void Run(float seconds) => Engine.Run(seconds, 0.02f);

	protected static int Count<T>() => UnityEngine.Object.FindObjectsOfType(typeof(T)).Length;

	// The scene that the call loads, once the frame ends.
	protected static string Loads(Action call)
	{
		call();
		Engine.Step(0.02f);
		return SceneManager.GetActiveScene().name;
	}
}
