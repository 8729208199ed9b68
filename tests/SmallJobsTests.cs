/*
 * Builds each small script, steps simulated time and checks the resulting position, rotation,
 * light state or number of surviving instances.
 */
using UnityEngine;
using Xunit;

// Jobs 15-19: walker, spawner, turntable and tilt, light flicker, blood splash.
public class SmallJobsTests : Play
{
	[Fact]
	public void MovelionWalksToItsTargetAndIsGoneOnArrival()
	{
		var lion = Make<movelion>();
		lion.target = At("target", 0, 2);
		Run(1);
		Assert.Equal(1, lion.transform.position.z, 1);
		Run(1.1f);
		Assert.Equal(0, Count<movelion>());
	}

	[Fact]
	public void InslionClonesItsLionEveryTwoSecondsAtItsPosition()
	{
		// A clone appears every 2 s: one by 2.1 s, two by 4.1 s, each at the spawner's position.
		var spawner = Make<inslion>(3, 4);
		spawner.lion = Engine.Prefab("lion");
		spawner.lion.AddComponent<Animator>();
		Run(2.1f);
		Assert.Equal(1, Count<Animator>());
		Run(2);
		var lions = Object.FindObjectsOfType(typeof(Animator));
		Assert.Equal(2, lions.Length);
		Assert.All(lions, l => Assert.True(((Animator)l).transform.position == spawner.transform.position));
	}

	[Fact]
	public void SpheremoveTurnsFiveDegreesASecondAboutYAndSensorTurnsAboutZWithTheTilt()
	{
		var sphere = Make<spheremove>();
		var tilt = Make<sensor>();
		// A tilt of 0.5 on x is expected to turn z by 500 degrees in one second, compared modulo
		// 360.
		Input.acceleration = new Vector3(0.5f, 0, 0);
		Run(1);
		Assert.Equal(5, sphere.transform.eulerAngles.y, 2);
		Assert.Equal(500 % 360, tilt.transform.eulerAngles.z, 1);
	}

	[Fact]
	public void WFX_LightFlickerGetsItsLightAndTogglesIt()
	{
		var flicker = Make<WFX_LightFlicker>();
		var light = flicker.GetComponent<Light>();
		Engine.Step(0.02f);
		Assert.False(light.enabled);
		Engine.Step(0.02f);
		Engine.Step(0.02f);
		Assert.False(light.enabled);
		Engine.Step(0.02f);
		Assert.True(light.enabled);
	}

	[Fact]
	public void FalsebloodIsGoneHalfASecondAfterItIsEnabled()
	{
		var splash = At("blood");
		splash.SetActive(false);
		splash.AddComponent<falseblood>();
		Run(1);
		splash.SetActive(true);
		// Removal falls 0.45 to 0.55 s after enabling; the second spent disabled beforehand does
		// not count.
		Run(0.45f);
		Assert.Equal(1, Count<falseblood>());
		Run(0.1f);
		Assert.Equal(0, Count<falseblood>());
	}
}
