/*
 * Runs the zebra scripts movezebra and z8move through their waypoint route, a hit and the 30 s
 * limit. The chase scripts l12controll, humancontroller and pigmove go through timed runs.
 * Reflection lets one theory cover both zebra types: Runner fills the public target array, Failed
 * reads each type's static flag, and Field reads named fields. Each expected event is bracketed
 * between two short runs, one just before it and one just after.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Jobs 6, 7, 12, 13, 14: zebra runs and scripted chases.
public class ChaseTests : Play
{
	// A runner with 18 waypoints in a zigzag, so only the right order visits them all.
	static MonoBehaviour Runner(Type type)
	{
		var zebra = Make(type);
		var target = new GameObject[18];
		for (int i = 0; i < 18; i++)
			target[i] = At("target" + i, i + 1, i % 2);
		type.GetField("target").SetValue(zebra, target);
		return zebra;
	}

	static bool Failed(Type type) => (bool)type.GetField(type == typeof(movezebra) ? "d" : "f").GetValue(null);

	[Theory]
	[InlineData(typeof(movezebra), true)]
	[InlineData(typeof(z8move), false)]
	public void ZebraVisitsTheWaypointsInOrderAndStopsOnTheLast(Type type, bool failsThere)
	{
		var zebra = Runner(type);
		var target = Field<GameObject[]>(zebra, "target");
		var seen = new List<int>();
		// Steps frame by frame to 11 s and records, the first time only, each waypoint the zebra
		// sits on within Vector3 ==. Getting all 18 in order means none was skipped.
		while (Time.unscaledTime < 11)
		{
			Engine.Step(0.02f);
			int at = Array.FindIndex(target, t => t.transform.position == zebra.transform.position);
			if (at >= 0 && !seen.Contains(at))
				seen.Add(at);
		}
		Assert.Equal(Enumerable.Range(0, 18), seen);
		Assert.True(zebra.transform.position == target[17].transform.position);
		Assert.Equal(failsThere, Field<GameObject>(zebra, "failp").activeSelf);
		Assert.Equal(failsThere, Failed(type));
	}

	[Theory]
	[InlineData(typeof(movezebra))]
	[InlineData(typeof(z8move))]
	public void HitZebraDiesAndFailsASecondLater(Type type)
	{
		var zebra = Runner(type);
		Run(1);
		type.GetMethod("gethit1").Invoke(zebra, null);
		Vector3 shot = zebra.transform.position;
		Assert.True(Field<Animator>(zebra, "z").GetBool("death"));
		// The fail panel must appear between 0.9 and 1.1 s after the hit.
		Run(0.9f);
		Assert.False(Field<GameObject>(zebra, "failp").activeSelf);
		Run(0.2f);
		Assert.True(Field<GameObject>(zebra, "failp").activeSelf);
		Assert.Equal(0, Time.timeScale);
		Assert.True(zebra.transform.position == shot);
	}

	[Theory]
	[InlineData(typeof(movezebra), false)]
	[InlineData(typeof(movezebra), true)]
	[InlineData(typeof(z8move), false)]
	[InlineData(typeof(z8move), true)]
	public void TimePastThirtySecondsFailsAndTheChaseFlagKeepsThePanelAway(Type type, bool chase)
	{
		var zebra = Runner(type);
		// Moving the last waypoint to z 1000 keeps the route from ending before the 30 s limit.
		Field<GameObject[]>(zebra, "target")[17].transform.position = new Vector3(0, 0, 1000);
		afterzebra.s = liontowardzebra.s = chase;
		Run(29.9f);
		Assert.False(Failed(type));
		Assert.Equal("1", Field<Text>(zebra, "time").text);
		Run(0.2f);
		Assert.True(Failed(type));
		Assert.Equal(!chase, Field<GameObject>(zebra, "failp").activeSelf);
		Assert.Equal(chase ? 1 : 0, Time.timeScale);
	}

	[Fact]
	public void L12controllLionChasesHuman1ThenTurnsOnHuman3()
	{
		var control = Make<l12controll>();
		control.lionspeed = 4;
		control.lion = control.Lion.AddComponent<Animator>();
		control.Human1.transform.position = new Vector3(0, 0, 10);
		control.Human2.transform.position = new Vector3(0, 0, 13);
		control.Human3.transform.position = new Vector3(20, 0, 0);
		Run(1.4f);
		Assert.Equal(10, control.Human1.transform.position.z);
		Run(0.4f);
		Assert.InRange(control.Human1.transform.position.z, 10.1f, 13);
		Assert.True(control.Human1.activeSelf);
		Run(1);
		Assert.False(control.Human1.activeSelf);
		Assert.False(control.Human2.activeSelf);
		Vector3 turned = control.Lion.transform.position;
		Run(1);
		// At lionspeed 4 the lion covers 4 units in the second after turning, checked to one
		// decimal, heading toward Human3 at x 20.
		Assert.Equal(4, (control.Lion.transform.position - turned).magnitude, 1);
		Assert.True(control.Lion.transform.position.x > turned.x);
	}

	[Fact]
	public void HumancontrollerMovesTheLionAndBacksAwayWithinThreeUnits()
	{
		var human = Make<humancontroller>(0, 10);
		human.Lion = At("Lion");
		human.ltarget.transform.position = new Vector3(0, 0, 10);
		human.target.transform.position = new Vector3(0, 0, 30);
		Run(3.4f);
		Assert.False(human.dead.activeSelf);
		// 6.8 after 3.4 s is 2 units a second from the origin. Another 0.5 s brings the lion to
		// about 7.8, within 3 units of the human at 10, so the human moves off.
		Assert.Equal(6.8f, human.Lion.transform.position.z, 1);
		Assert.Equal(10, human.transform.position.z);
		Run(0.5f);
		Assert.True(human.transform.position.z > 10);
	}

	[Fact]
	public void PigmoveWalksBackAndForthUntilDeath()
	{
		var pig = Make<pigmove>();
		pig.target2.transform.position = new Vector3(0, 0, 4);
		Run(1);
		Assert.Equal(2, pig.transform.position.z, 1);
		Run(2);
		// Equal with 0 decimals compares rounded values. The asserts fit a pig moving 2 units a
		// second: at 4 after 2 s, back at 2 by 3 s, and near 1 by 4.5 s, which rounds the same as
		// 0.6.
		Assert.Equal(2, pig.transform.position.z, 0);
		Run(1.5f);
		Assert.Equal(0.6f, pig.transform.position.z, 0);
		pig.death();
		Vector3 shot = pig.transform.position;
		Run(1);
		Assert.True(pig.transform.position == shot);
		Assert.True(pig.pig.GetBool("death"));
	}
}
