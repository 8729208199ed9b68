/*
 * Checks what the level scripts share by calling their public button methods through reflection.
 * Success moves the PlayerPrefs value "Selection", and pause and resume toggle Time.timeScale
 * while swapping a panel with its button. Scene buttons load a named scene and set
 * admobdemo.levelsCount. Method, panel and button names differ from script to script, so each case
 * passes them as strings. Started builds a level and steps one 0.02 s frame before any button is
 * pressed.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// What the levels share: the progress rule on success, the pause panel, and the buttons that load scenes.
public class LevelMenusTests : Play
{
	/// <summary>
	/// One 0.02 s step lets the level's start-up work run before any button is pressed.
	/// </summary>
	static MonoBehaviour Started(Type type)
	{
		var level = Make(type);
		Engine.Step(0.02f);
		return level;
	}

	/// <summary>
	/// Calls a public parameterless method by name; a misspelt name makes GetMethod return null, so
	/// Invoke throws.
	/// </summary>
	static void Press(MonoBehaviour level, string button) => level.GetType().GetMethod(button).Invoke(level, null);

	[Theory]
	[InlineData(typeof(moveline2), "missionsuccess", 2, 3)]
	[InlineData(typeof(moveline2), "missionsuccess", 3, 3)]
	[InlineData(typeof(l4lion3), "Missionsuccess", 4, 5)]
	[InlineData(typeof(l4lion3), "Missionsuccess", 12, 13)]
	[InlineData(typeof(l4lion3), "Missionsuccess", 5, 5)]
	[InlineData(typeof(movel3), "Success", 5, 6)]
	[InlineData(typeof(movel3), "Success", 15, 16)]
	[InlineData(typeof(movel3), "Success", 20, 20)]
	[InlineData(typeof(over6), "succ", 6, 7)]
	[InlineData(typeof(over6), "succ", 11, 12)]
	[InlineData(typeof(over6), "succ", 19, 20)]
	[InlineData(typeof(over6), "succ", 7, 7)]
	[InlineData(typeof(inslion9), "success", 9, 10)]
	[InlineData(typeof(inslion9), "success", 14, 15)]
	[InlineData(typeof(inslion9), "success", 10, 10)]
	[InlineData(typeof(inslion10), "success", 10, 11)]
	[InlineData(typeof(inslion10), "success", 18, 19)]
	[InlineData(typeof(inslion10), "success", 11, 11)]
	public void SuccessMovesSelectionByTheLevelsProgressRule(Type type, string success, int before, int after)
	{
		// Each script moves Selection up by one only for certain values: moveline2 from 2, l4lion3
		// from 4 and 12, movel3 from 5 and 15, over6 from 6, 11 and 19, inslion9 from 9 and 14,
		// inslion10 from 10 and 18. Any other value stays as it is.
		var level = Started(type);
		PlayerPrefs.SetInt("Selection", before);
		// The count is preset to 2 so the test can see that only over6's success resets it to 0.
		l6movelion.count = 2;
		Press(level, success);
		Assert.Equal(after, PlayerPrefs.GetInt("Selection"));
		Assert.Equal(type == typeof(over6) ? 0 : 2, l6movelion.count);
	}

	[Theory]
	[InlineData(typeof(over6), "pause", "pausep", "pauseb")]
	[InlineData(typeof(inslion9), "pause", "pausep", "pausebtn")]
	[InlineData(typeof(inslion10), "pause", "pausep", "pauseb")]
	[InlineData(typeof(inslion11), "pause", "pausep", "pauseb")]
	[InlineData(typeof(inlion12), "pause", "pausep", "pauseb")]
	[InlineData(typeof(l4lion3), "pauseon", "pausepanel", "pause")]
	[InlineData(typeof(movel3), "pause", "pausep", "pausebtn")]
	[InlineData(typeof(z8move), "pause", "pausep", "pauseb")]
	public void PauseFreezesTimeAndSwapsThePanelsUntilResume(Type type, string pause, string panel, string button)
	{
		// Names differ by script: l4lion3 pauses with pauseon and shows pausepanel while hiding
		// pause, whereas the others use pause with pausep.
		var level = Started(type);
		Press(level, pause);
		Assert.Equal(0, Time.timeScale);
		Assert.True(Field<GameObject>(level, panel).activeSelf);
		Assert.False(Field<GameObject>(level, button).activeSelf);
		Press(level, "resume");
		Assert.Equal(1, Time.timeScale);
		Assert.False(Field<GameObject>(level, panel).activeSelf);
		Assert.True(Field<GameObject>(level, button).activeSelf);
	}

	[Theory]
	[InlineData(typeof(moveline2), "next", "", 2, "level3gameplay", 3)]
	[InlineData(typeof(l4lion3), "next", "", 12, "level7gameplay", 13)]
	[InlineData(typeof(l4lion3), "next", "", 4, "level5gameplay", 5)]
	[InlineData(typeof(l4lion3), "restart", "level4gameplay", 0, "level4gameplay", 0)]
	[InlineData(typeof(l4lion3), "restart", "level14", 0, "level14", 0)]
	[InlineData(typeof(l4lion3), "mian", "", 0, "Menu", 0)]
	[InlineData(typeof(l4lion4), "restart", "", 0, "level4gameplay", 0)]
	[InlineData(typeof(movel3), "next", "", 20, "Menu", 20)]
	[InlineData(typeof(movel3), "next", "", 15, "level8gameplay", 16)]
	[InlineData(typeof(movel3), "next", "", 5, "level6gameplay", 6)]
	[InlineData(typeof(movel3), "restart", "level5gameplay", 0, "level5gameplay", 0)]
	[InlineData(typeof(movel3), "restart", "level15", 0, "level15", 0)]
	[InlineData(typeof(movel3), "main", "", 0, "Menu", 0)]
	[InlineData(typeof(over6), "next", "", 19, "level5gameplay", 20)]
	[InlineData(typeof(over6), "next", "", 11, "level4gameplay", 12)]
	[InlineData(typeof(over6), "next", "", 6, "level7gameplay", 7)]
	[InlineData(typeof(over6), "restart", "", 0, "level6gameplay", 0)]
	[InlineData(typeof(over6), "main", "", 0, "Menu", 0)]
	[InlineData(typeof(movezebra), "restart", "", 0, "level7gameplay", 0)]
	[InlineData(typeof(z8move), "restart", "level8gameplay", 0, "level9", 0)]
	[InlineData(typeof(z8move), "restart", "level16", 0, "level16", 0)]
	[InlineData(typeof(z8move), "mainon", "", 0, "Main", 0)]
	[InlineData(typeof(inslion9), "next", "", 14, "level5gameplay", 15)]
	[InlineData(typeof(inslion9), "next", "", 8, "level10", 9)]
	[InlineData(typeof(inslion9), "restart", "level9", 0, "level9", 0)]
	[InlineData(typeof(inslion9), "restart", "level17", 0, "level17", 0)]
	[InlineData(typeof(inslion9), "main", "", 0, "Menu", 0)]
	[InlineData(typeof(inslion10), "next", "", 10, "level6gameplay", 11)]
	[InlineData(typeof(inslion10), "next", "", 18, "level6gameplay", 19)]
	[InlineData(typeof(inslion10), "next", "level10", 12, "level10", 12)]
	[InlineData(typeof(inslion10), "restart", "level10", 0, "level10", 0)]
	[InlineData(typeof(inslion10), "restart", "", 0, "level18", 0)]
	[InlineData(typeof(inslion10), "main", "", 0, "Menu", 0)]
	[InlineData(typeof(inslion11), "next", "", 0, "scene12", 0)]
	[InlineData(typeof(inslion11), "main", "", 0, "scene4", 0)]
	[InlineData(typeof(inslion11), "restart", "", 0, "level11gameplay", 0)]
	[InlineData(typeof(inlion12), "next", "", 0, "Menu", 0)]
	[InlineData(typeof(inlion12), "main", "", 0, "Menu", 0)]
	[InlineData(typeof(inlion12), "restart", "", 0, "level12gameplay", 0)]
	public void ButtonsLoadTheScenesTheScriptsName(Type type, string button, string scene, int count, string loads, int countAfter)
	{
		// The active scene is set first because several buttons choose their target from it.
		// l4lion3 restart reloads level4gameplay or level14, whichever is active, and z8move
		// restart from level8gameplay loads level9.
		Assert.Equal(scene, Loads(() => SceneManager.LoadScene(scene)));
		var level = Started(type);
		// The count is preset so each case shows what next does with it. For movel3, 20 goes to
		// Menu and stays 20, while 15 loads level8gameplay and becomes 16.
		admobdemo.levelsCount = count;
		Assert.Equal(loads, Loads(() => Press(level, button)));
		Assert.Equal(countAfter, admobdemo.levelsCount);
	}
}
