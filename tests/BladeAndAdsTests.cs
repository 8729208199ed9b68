/*
 * Checks three scripts against the stub engine. When a blade's collider meets a team weapon, the
 * ninja's sound plays, one spark is spawned from the star prefab and the weapon's Rigidbody is
 * pushed. The first AdsControl stays the single instance through a scene load and passes showAds
 * to the service's interstitial count. A LockButton under an item asks for video 3 and hides once
 * that item's PlayerPrefs string equals its own name.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// Jobs 20-22: blade clash, ads control, video unlock lock.
public class BladeAndAdsTests : Play
{
	[Theory]
	[InlineData("RedTeamWeapon", true)]
	[InlineData("BlueTeamWeapon", true)]
	[InlineData("GreenTeamWeapon", true)]
	[InlineData("YellowTeamWeapon", true)]
	[InlineData("BlueBlade", false)]
	[InlineData("Untagged", false)]
	public void BladeMeetingATeamWeaponSwooshesSparksAndPushesIt(string tag, bool clashes)
	{
		GameObject ninja = At("ninja");
		ninja.AddComponent<AudioSource>();
		ninja.AddComponent<NinjaScript>();
		GameObject blade = At("blade");
		blade.transform.parent = ninja.transform;
		blade.transform.position = new Vector3(1, 0, 9);
		var woosh = blade.AddComponent<WooshScript>();
		woosh.MyTag = "BlueBlade";
		woosh.StarPrefab = Engine.Prefab("star");
		woosh.StarPrefab.AddComponent<Light>();
		blade.AddComponent<Collider>().radius = 5;
		GameObject weapon = At("weapon", 1, 20, tag);
		weapon.AddComponent<Collider>().radius = 5;
		var body = weapon.AddComponent<Rigidbody>();
		// The first step runs Start while the colliders are apart, so moving the weapon in next
		// makes a new overlap and one pair of OnCollisionEnter calls.
		Engine.Step(0.02f);
		weapon.transform.position = new Vector3(1, 4, 1);
		Engine.Step(0.02f);
		Assert.Equal(clashes, ninja.GetComponent<AudioSource>().isPlaying);
		var sparks = Object.FindObjectsOfType(typeof(Light));
		Assert.Equal(clashes ? 1 : 0, sparks.Length);
		if (!clashes)
		{
			Assert.True(body.velocity == Vector3.zero);
			return;
		}
		var spark = ((Light)sparks[0]).transform;
		// The blade at (1, 0, 9) and the weapon at (1, 4, 1) are sqrt 80, about 8.9, apart, which
		// is under the radius sum of 10. The contact point is their midpoint, (1, 2, 5). The
		// blade's normal points from weapon to blade: (0, -4, 8), normalized.
		Assert.True(spark.position == new Vector3(1, 2, 5));
		Assert.True(spark.rotation * Vector3.up == new Vector3(0, -4, 8).normalized);
		Assert.True(body.velocity == new Vector3(0, 2, -4).normalized * 6);
	}

	[Fact]
	public void AdsControlKeepsTheFirstAcrossLoadsAndShowsAdsThroughService_party()
	{
		var first = At("ads").AddComponent<AdsControl>();
		var second = At("ads again").AddComponent<AdsControl>();
		Assert.Same(first, AdsControl.Instance);
		first.showAds();
		Assert.Equal(1, party.interstitials);
		SceneManager.LoadScene("level2gameplay");
		Engine.Step(0.02f);
		// The load kills every root object not marked keep. A single surviving AdsControl that is
		// the first therefore shows the first was kept and the duplicate is gone.
		Assert.Same(first, Assert.Single(Object.FindObjectsOfType(typeof(AdsControl))));
		Assert.Same(first, AdsControl.Instance);
	}

	[Fact]
	public void LockButtonAsksForVideo3AndHidesOnceTheItemIsUnlocked()
	{
		GameObject item = At("Sniper2");
		GameObject button = At("lock");
		button.transform.parent = item.transform;
		button.AddComponent<Button>();
		button.AddComponent<LockButton>();
		Run(0.1f);
		button.GetComponent<Button>().onClick.Invoke();
		Assert.Same(item, MenuController.itemToUnlock);
		Assert.Equal(3, party.video);
		PlayerPrefs.SetString("Sniper2", "Sniper1");
		Run(0.1f);
		Assert.True(button.activeSelf);
		PlayerPrefs.SetString("Sniper2", "Sniper2");
		Run(0.1f);
		Assert.False(button.activeSelf);
	}

	[Fact]
	public void LockButtonHidesWhenVideosAreOff()
	{
		GameObject button = At("lock");
		button.transform.parent = At("Sniper2").transform;
		button.AddComponent<Button>();
		button.AddComponent<LockButton>();
		GlobalValue.VideoAppear = 0;
		Run(0.1f);
		Assert.False(button.activeSelf);
	}
}
