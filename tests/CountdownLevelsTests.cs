/*
 * Checks the countdown levels over6, inslion9, inslion10, inslion11 and inlion12. It covers their
 * seconds-left text, when the success panel appears and its effect on time, Selection and ads, the
 * spawners' cloning schedule, and how the fail zones react to colliders tagged ins. Zone adds a
 * trigger of radius 1 so placed colliders can enter a level object. Level 6 tests also follow one
 * l6movelion through its run to the zone, a hit, its death and its removal.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Jobs 5 and 8-11: countdown levels, their spawners and trigger zones.
public class CountdownLevelsTests : Play
{
	static Collider Zone(MonoBehaviour zone)
	{
		var trigger = zone.gameObject.AddComponent<Collider>();
		trigger.isTrigger = true;
		trigger.radius = 1;
		return trigger;
	}

	[Fact]
	public void Level6LionsRunAtRespawnAndOneInTheZoneFailsAndBlocksSuccess()
	{
		var zone = Make<over6>(0, 10);
		zone.tag = "Respawn";
		Zone(zone);
		var lion = Make<l6movelion>();
		lion.tag = "ins";
		lion.gameObject.AddComponent<Collider>();
		Run(1);
		// The lion covers 5 units in the first second toward the zone at z 10. By 2 s it reaches
		// the trigger and time freezes.
		Assert.Equal(5, lion.transform.position.z, 1);
		Assert.False(zone.failp.activeSelf);
		Run(1);
		Assert.True(zone.failp.activeSelf);
		Assert.Equal(0, Time.timeScale);
		zone.resume();
		Run(20);
		Assert.False(zone.success.activeSelf);
		Assert.Equal(0, ads.interstitials);
	}

	[Fact]
	public void L6movelionDiesHalfASecondAfterTheHitAndIsRemovedASecondLater()
	{
		var zone = Make<over6>();
		At("Respawn", 0, 100, "Respawn");
		var lion = Make<l6movelion>();
		Run(1);
		lion.gethit1();
		Assert.True(lion.l3.GetBool("hit"));
		Vector3 shot = lion.transform.position;
		// The hit's effects land half a second later: not yet at 0.45 s, done by 0.55 s. Removal
		// follows a second after that, between 1.45 and 1.55 s from the hit.
		Run(0.45f);
		Assert.Equal(0, l6movelion.count);
		Run(0.1f);
		Assert.Equal(1, l6movelion.count);
		Assert.Equal("1", zone.killed.text);
		Assert.True(lion.l3.GetBool("death"));
		Assert.True(lion.transform.position == shot);
		Run(0.9f);
		Assert.Equal(1, Count<l6movelion>());
		Run(0.1f);
		Assert.Equal(0, Count<l6movelion>());
	}

	[Theory]
	[InlineData(typeof(over6), "tim", "success", 20, 0, 1)]
	[InlineData(typeof(inslion9), "txt", "sucs", 40, 0, 1)]
	[InlineData(typeof(inslion10), "txt", "succes", 60, 1, 1)]
	[InlineData(typeof(inslion11), "txt", "sucs", 80, 1, 11)]
	[InlineData(typeof(inlion12), "txt", "sucs", 80, 1, 12)]
	public void CountdownShowsTheSecondsLeftThenSucceeds(Type type, string text, string panel, int seconds, int delay, int selection)
	{
		var level = Make(type);
		Run(12.5f);
		// At 12.5 s the text reads seconds - 12. For example, inslion9's 40 s shows 28 with 27.5 s
		// left.
		Assert.Equal((seconds - 12).ToString(), Field<Text>(level, text).text);
		Run(seconds + delay - 12.7f);
		Assert.False(Field<GameObject>(level, panel).activeSelf);
		// The panel is still hidden at seconds + delay - 0.2 and shown by seconds + delay + 0.2.
		// For inslion10 that is between 60.8 and 61.2 s.
		Run(0.4f);
		if (selection == 1)
			Won(Field<GameObject>(level, panel));
		else
		{
			Assert.True(Field<GameObject>(level, panel).activeSelf);
			Assert.Equal(0, Time.timeScale);
			Assert.Equal(selection, PlayerPrefs.GetInt("Selection"));
			Assert.Equal(0, ads.interstitials);
			Assert.True(gun.zoom);
		}
		// Pausing and resuming on the success panel runs success no more.
		type.GetMethod("resume").Invoke(level, null);
		Run(2);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(selection == 1 ? 1 : 0, ads.interstitials);
	}

	[Theory]
	[InlineData(typeof(inslion9), typeof(l6movelion), 5)]
	[InlineData(typeof(inslion10), typeof(l6movelion), 5)]
	[InlineData(typeof(inslion11), typeof(l6movelion), 5)]
	[InlineData(typeof(inlion12), typeof(l12move), 2)]
	public void SpawnersCloneTheirLionAtOneSecondThenEveryFourAndTheClonesRun(Type spawner, Type script, float speed)
	{
		GameObject respawn = At("Respawn", 7, 100, "Respawn");
		var level = Make(spawner, 7);
		var lion = Engine.Prefab("lion");
		var animator = lion.AddComponent<Animator>();
		Component run = lion.AddComponent(script);
		foreach (var f in script.GetFields())
			if (f.FieldType == typeof(Animator))
				f.SetValue(run, animator);
			else if (f.FieldType == typeof(GameObject))
				f.SetValue(run, respawn);
		level.GetType().GetField("lion").SetValue(level, lion);
		// The prefab's Animator is outside the scene, so Count and FindObjectsOfType see only
		// clones; none exists before 1 s.
		Run(0.9f);
		Assert.Equal(0, Count<Animator>());
		Run(1.2f);
		var first = (Animator)Assert.Single(UnityEngine.Object.FindObjectsOfType(typeof(Animator)));
		Assert.InRange(first.transform.position.z, speed * 0.9f, speed * 1.1f);
		Assert.Equal(7, first.transform.position.x);
		Assert.Equal(script == typeof(l12move), first.GetBool("run"));
		Run(2.8f);
		Assert.Single(UnityEngine.Object.FindObjectsOfType(typeof(Animator)));
		// The second clone comes at 5 s, four seconds after the first, so it is absent at 4.9 s
		// and present at 5.1 s.
		Run(0.2f);
		Assert.Equal(2, Count<Animator>());
	}

	[Theory]
	[InlineData(typeof(over6), true)]
	[InlineData(typeof(over9), false)]
	[InlineData(typeof(over10), true)]
	[InlineData(typeof(over11), false)]
	[InlineData(typeof(over12), false)]
	public void OnlyAnInsColliderEnteringTheZoneShowsTheFailPanel(Type type, bool freezes)
	{
		var zone = Make(type);
		Zone(zone);
		var failp = Field<GameObject>(zone, "failp");
		var other = At("other", 0, 5).AddComponent<Collider>();
		// This step finds the collider apart from the zone, so the following move produces an
		// enter rather than a pair that is already touching.
		Engine.Step(0.02f);
		other.transform.position = Vector3.zero;
		Run(0.1f);
		Assert.False(failp.activeSelf);
		var lion = At("lion", 0, 5, "ins").AddComponent<Collider>();
		Engine.Step(0.02f);
		lion.transform.position = Vector3.zero;
		Run(0.1f);
		Assert.True(failp.activeSelf);
		Assert.Equal(freezes ? 0 : 1, Time.timeScale);
	}
}
