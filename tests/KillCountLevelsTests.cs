/*
 * Drives the kill-count levels' lion scripts through simulated time with Run and checks position,
 * animator flags, panels and Time.timeScale at chosen moments. Each test places targets, triggers
 * or waypoints near or far to choose which branch fires. It then steps time in slices that
 * straddle an expected switch, asserting just before and just after it. Kills are counted on
 * static fields such as moveline2.deadcount and movelion3.deadcount that all instances share, so
 * one test sets that counter before using it. Levels that need two or three kills confirm success
 * through Won.
 */
using System;
using UnityEngine;
using Xunit;

// Jobs 1-4: levels won by kill counts.
public class KillCountLevelsTests : Play
{
	// Level 2's lion: an iTween path along z, level2lion1controller beside it, and a "c2" trigger at c2.
	moveline2 PathLion(float c2, out level2lion1controller controller)
	{
		var lion = Make<moveline2>();
		var path = lion.gameObject.AddComponent<iTween>();
		// The path's single point at z 20 and speed 2 drive the run that follows the lion's still
		// phase.
		path.path = new[] { new Vector3(0, 0, 20) };
		path.speed = 2;
		lion.gameObject.AddComponent<Collider>();
		controller = lion.gameObject.AddComponent<level2lion1controller>();
		// failp2 starts hidden so a test can tell whether this controller's fail panel or the
		// lion's own failp is the one that appears.
		controller.failp = At("failp2");
		controller.failp.SetActive(false);
		lion.finaltarget.transform.position = new Vector3(0, 0, 30);
		// The trigger's z is c2: 7 puts it on the run, 0 puts it at the start so the attack begins
		// at once, and 100 keeps it out of reach so no attack happens.
		At("c2", 0, c2, "c2").AddComponent<Collider>().isTrigger = true;
		return lion;
	}

	[Fact]
	public void Level2LionHoldsStillThenRunsItsPathAndAttacksAtC2()
	{
		// Traced timeline: still through 5 s (0.2 + 4.8), running by 5.2 s, attacking with the
		// iTween disabled by 8.4 s after reaching the trigger at z 7, and failp shown with time
		// frozen within a further 1.1 s.
		var lion = PathLion(7, out _);
		Run(0.2f);
		Vector3 held = lion.transform.position;
		Run(4.8f);
		Assert.True(lion.transform.position == held);
		Assert.False(lion.lion2anim.GetBool("run"));
		Run(0.2f);
		Assert.True(lion.lion2anim.GetBool("run"));
		Run(3.2f);
		Assert.True(lion.lion2anim.GetBool("attack"));
		Assert.False(lion.GetComponent<iTween>().enabled);
		Assert.False(lion.failp.activeSelf);
		Run(1.1f);
		Assert.True(lion.failp.activeSelf);
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void Level2DeadlionDuringTheAttackHandsOverToLevel2lion1controller()
	{
		// With the trigger at 0 the attack starts at once, and a kill 0.1 s in still counts one
		// death. The fail panel that shows is the controller's rather than the lion's, and time
		// stops.
		var lion = PathLion(0, out var controller);
		Run(0.1f);
		lion.Deadlion();
		Run(0.6f);
		Assert.Equal(1, moveline2.deadcount);
		Assert.True(controller.failp.activeSelf);
		Assert.False(lion.failp.activeSelf);
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void Level2TwoKillsSucceedOnce()
	{
		// The trigger at 100 rules out an attack, so only the kill count decides: one Deadlion
		// leaves success hidden, and a second on the same lion makes killed read 2.
		var lion = PathLion(100, out _);
		Run(1);
		lion.Deadlion();
		Run(1);
		Assert.False(lion.success.activeSelf);
		lion.Deadlion();
		Run(1);
		Assert.Equal("2", lion.killed.text);
		Won(lion.success);
	}

	[Fact]
	public void L3movelion2WalksToTarget1ThenAttacksThePlayerAndHidesIt()
	{
		// With target1 at z 4 and the player at z 10, the lion is near z 2 after 1 s and attacks
		// by 2.1 s while the player is still shown. It then moves on to about z 7.3 and hides the
		// player, with failpanel showing.
		var lion = Make<l3movelion2>();
		lion.target1.transform.position = new Vector3(0, 0, 4);
		gun.transform.position = new Vector3(0, 0, 10);
		Run(1);
		Assert.Equal(2, lion.transform.position.z, 1);
		Run(1.1f);
		Assert.True(lion.attack);
		Assert.True(lion.l3.GetBool("attack"));
		Assert.True(lion.player.activeSelf);
		Run(1);
		Assert.InRange(lion.transform.position.z, 7.2f, 7.4f);
		Run(1.1f);
		Assert.False(lion.player.activeSelf);
		Assert.True(lion.failpanel.activeSelf);
	}

	[Fact]
	public void L3movelion3ReachingTarget1ShowsTheFailPanel()
	{
		// Target1 at z 4 is reached between 1.9 s and 2.1 s, and only arrival shows the panel.
		var lion = Make<l3movelion3>();
		lion.target1.transform.position = new Vector3(0, 0, 4);
		lion.failpanel.SetActive(false);
		Run(1.9f);
		Assert.False(lion.failpanel.activeSelf);
		Run(0.2f);
		Assert.True(lion.failpanel.activeSelf);
	}

	[Theory]
	[InlineData(typeof(l3movelion2))]
	[InlineData(typeof(l3movelion3))]
	public void L3LionsDieHalfASecondAfterTheHit(Type type)
	{
		// Both types are handled through reflection, since only their Type is known here; target1
		// at z 50 keeps them from arriving. The hit raises the shared movelion3.deadcount only
		// after the delay: 0 at 0.45 s, 1 at 0.55 s. The lion also stays where it was shot.
		var lion = Make(type);
		Field<GameObject>(lion, "target1").transform.position = new Vector3(0, 0, 50);
		movelion3.deadcount = 0;
		Run(0.1f);
		type.GetMethod("gethit1").Invoke(lion, null);
		Vector3 shot = lion.transform.position;
		Run(0.45f);
		Assert.Equal(0, movelion3.deadcount);
		Run(0.1f);
		Assert.Equal(1, movelion3.deadcount);
		Assert.True(Field<Animator>(lion, "l3").GetBool("death"));
		Assert.True(Field<GameObject>(lion, "blood").activeSelf);
		Assert.True(lion.transform.position == shot);
	}

	/// <summary>
	/// Creates count bare GameObjects named target0, target1 and so on, placed by the given
	/// function; with 3 * i + 3, eight points sit at x 3, 6, ..., 24.
	/// </summary>
	static GameObject[] Waypoints(int count, Func<int, Vector3> place)
	{
		var points = new GameObject[count];
		for (int i = 0; i < count; i++)
		{
			points[i] = new GameObject("target" + i);
			points[i].transform.position = place(i);
		}
		return points;
	}

	[Fact]
	public void L4lion3PatrolsItsEightWaypointsInALoop()
	{
		// Checked positions: x 12 after 4.1 s and x 24 after 8.1 s, about 3 units a second outward
		// to the last waypoint. Then back to x 12 after 12.1 s, and after 15.6 s within the span
		// between the first two waypoints.
		var lion = Make<l4lion3>();
		lion.target = Waypoints(8, i => new Vector3(3 * i + 3, 0, 0));
		Run(4.1f);
		Assert.Equal(12, lion.transform.position.x, 0);
		Run(4);
		Assert.Equal(24, lion.transform.position.x, 0);
		Run(4);
		Assert.Equal(12, lion.transform.position.x, 0);
		Run(3.5f);
		Assert.InRange(lion.transform.position.x, 3.1f, 6);
	}

	[Fact]
	public void Level4TwoKillsFromEitherLionSucceedOnce()
	{
		var lion3 = Make<l4lion3>();
		lion3.target = Waypoints(8, i => new Vector3(3 * i + 3, 0, 0));
		var lion4 = Make<l4lion4>();
		// All three of lion4's points are far off at z 50, so it cannot reach them and fail during
		// the test.
		lion4.t1.transform.position = lion4.t2.transform.position = lion4.t3.transform.position = new Vector3(0, 0, 50);
		Run(1);
		// Two dead calls on lion3 alone still leave success hidden; only after lion4's hits does
		// killed read 2.
		lion3.dead();
		lion3.dead();
		Run(1);
		Assert.False(lion3.success.activeSelf);
		lion4.gethit();
		lion4.gethit();
		Run(1);
		Assert.True(lion4.l.GetBool("death"));
		Assert.False(lion3.pause.activeSelf);
		Assert.Equal("2", lion3.killed.text);
		Won(lion3.success);
	}

	[Fact]
	public void L4lion4WalksItsLegsAndFailsOneAndAHalfSecondsIntoTheLast()
	{
		var lion = Make<l4lion4>();
		// Legs of length 1, 1 and 9: target1 is set by 1.05 s and target2 by 2.05 s. Fail stays
		// hidden at 3.45 s and shows by 3.65 s, about 1.5 s into the last leg, long before its
		// end.
		lion.t1.transform.position = new Vector3(0, 0, 1);
		lion.t2.transform.position = new Vector3(1, 0, 1);
		lion.t3.transform.position = new Vector3(1, 0, 10);
		Run(1.05f);
		Assert.True(lion.target1);
		Run(1);
		Assert.True(lion.target2);
		Run(1.4f);
		Assert.False(lion.fail.activeSelf);
		Run(0.2f);
		Assert.True(lion.fail.activeSelf);
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void L4lion4KilledOnTheLastLegDoesNotFail()
	{
		var lion = Make<l4lion4>();
		// The first two points lie almost at the start, so the last leg begins at once. A hit at
		// 0.5 s falls inside the 1.5 s window and keeps fail hidden and time running.
		lion.t1.transform.position = lion.t2.transform.position = new Vector3(0, 0, 0.1f);
		lion.t3.transform.position = new Vector3(0, 0, 10);
		Run(0.5f);
		lion.gethit();
		Run(2);
		Assert.False(lion.fail.activeSelf);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void L4lion4RunStartsTheAttackLoop()
	{
		var lion = Make<l4lion4>();
		// The first point at z 50 keeps the lion on its first leg. After gethit and run, the
		// attack flag appears between 1.4 s and 1.7 s with the lion exactly on p_target, and fail
		// follows within 1.6 s more.
		lion.t1.transform.position = new Vector3(0, 0, 50);
		lion.t3.transform.position = new Vector3(0, 0, 2);
		lion.p_target.transform.position = new Vector3(0, 0, 2.3f);
		Run(0.1f);
		lion.gethit();
		lion.run();
		Run(1.3f);
		Assert.False(lion.l.GetBool("attack"));
		Run(0.3f);
		Assert.True(lion.l.GetBool("attack"));
		Assert.True(lion.transform.position == lion.p_target.transform.position);
		Run(1.6f);
		Assert.True(lion.fail.activeSelf);
	}

	[Fact]
	public void Level5ThreeKillsSucceedOnce()
	{
		// Kills from movel3 and both movel2 add to movel3.deadcount. The first two register within
		// 1 s, and the third becomes success only between 0.45 s and 0.55 s after its hit.
		var lead = Make<movel3>();
		lead.target.transform.position = new Vector3(0, 0, 50);
		var lions = new[] { Make<movel2>(5), Make<movel2>(10) };
		foreach (var lion in lions)
			lion.target.transform.position = new Vector3(lion.transform.position.x, 0, 50);
		Run(0.1f);
		lead.gethit1();
		lions[0].gethit1();
		Run(1);
		Assert.Equal(2, movel3.deadcount);
		lions[1].gethit1();
		Run(0.45f);
		Assert.False(lead.success.activeSelf);
		Run(0.1f);
		Assert.Equal("3", lead.killed.text);
		Won(lead.success);
	}

	[Theory]
	[InlineData(typeof(movel3))]
	[InlineData(typeof(movel2))]
	public void Level5LionReachingItsTargetFails(Type type)
	{
		var lion = Make(type);
		// A target at z 3 is reached between 0.9 s and 1.1 s, and arrival shows fail and freezes
		// time.
		Field<GameObject>(lion, "target").transform.position = new Vector3(0, 0, 3);
		Run(0.9f);
		Assert.False(Field<GameObject>(lion, "fail").activeSelf);
		Run(0.2f);
		Assert.True(Field<GameObject>(lion, "fail").activeSelf);
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void Movel3FailsOnceAndThenCannotSucceed()
	{
		var lead = Make<movel3>();
		lead.target.transform.position = new Vector3(0, 0, 0.5f);
		// The lead fails at 0.5 s. After resume and hiding fail by hand, a count of 3 still shows
		// neither success nor fail again.
		Run(0.5f);
		lead.resume();
		lead.fail.SetActive(false);
		movel3.deadcount = 3;
		Run(0.1f);
		Assert.False(lead.fail.activeSelf);
		Assert.False(lead.success.activeSelf);
	}
}
