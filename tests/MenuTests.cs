/*
 * Tests the main menu from fresh runs started by Play.Start. It covers the menu's music, its quit
 * and settings panels, its sound switch and its rating link. It also covers the scenes each button
 * loads, the mission buttons unlocked by saved keys, the ad lines printed for each button, and the
 * loading bar and plane placement.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void TheMenuPlaysItsMusicOpensItsPanelsAndLoadsItsScenes()
	{
		Play.Start("frames 1", "send Menu Quit");
		Assert.True(Play.Object("Menu.src").GetComponent<AudioSource>().isPlaying);
		Assert.True(Play.Shown("Menu.quit"));
		Play.Then("send Menu QuitNo", "send Menu Setting");
		Assert.False(Play.Shown("Menu.quit"));
		Assert.True(Play.Shown("Menu.g"));
		Play.Then("send Menu quitsetting", "send Menu sound");
		Assert.False(Play.Shown("Menu.g"));
		Assert.False(Play.Object("Menu").GetComponent<AudioListener>().enabled);
		Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=", Play.Then("send Menu rateUs"));
		Play.Then("send Menu Missions");
		// Missions loads scene 1 and play loads scene 2, and each Start begins again from scene 0.
		Assert.Equal(1, Application.loadedLevel);
		Play.Start("send Menu play");
		Assert.Equal(2, Application.loadedLevel);
		// After QuitYes the run is quitting, and the Missions press that follows leaves scene 0
		// loaded.
		Play.Start("send Menu QuitYes", "send Menu Missions");
		Assert.True(Application.quitting);
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void MissionsTwoAndThreeAppearOnlyOnceTheirKeysAreSaved()
	{
		Play.Start("send Menu Missions", "frames 1");
		Assert.False(Play.Shown("Missions.mission22"));
		// The key is set straight into PlayerPrefs, and the button shows one frame later, so the
		// open Missions screen checks its keys again while it runs.
		PlayerPrefs.SetInt("level1", 1);
		Play.Then("frames 1");
		Assert.True(Play.Shown("Missions.mission22"));
		Assert.False(Play.Shown("Missions.mission33"));
		PlayerPrefs.SetInt("level2", 1);
		Play.Then("frames 1");
		Assert.True(Play.Shown("Missions.mission33"));
		string[] buttons = { "mission1", "mission2", "mission3", "menu" };
		string[] scenes = { "level1", "level2", "level-3", "menu" };
		for (int i = 0; i < buttons.Length; i++)
		{
			// Each button is pressed from a fresh run, and the loaded scene is identified by its
			// key in Application.levels.
			Play.Start("send Menu Missions", "frames 1", "send Missions " + buttons[i]);
			Assert.Equal(scenes[i], Application.levels[Application.loadedLevel].Key);
		}
	}

	[Fact]
	public void AdsShowAtStartAndOnEachButton()
	{
		Assert.Contains("ad: show banner", Play.Start("frames 1"));
		Assert.Contains("ad: show interstitial", Play.Then("send Menu Missions", "frames 1"));
		Play.Start("add B1 GUIText", "add B1 clickToShowBanner", "add B2 clickToHideBanner", "add B3 clickToShowMargin",
			"add B4 clickToShowRules", "add B5 clickToShowMarginAndThenAlign", "add B6 clicktoloadinterstitial", "frames 1");
		// B1 to B6 are pressed in order. B5 prints two lines, margins then rules, so six presses
		// give seven lines.
		string output = Play.Then(Enumerable.Range(1, 6).Select(i => "send B" + i + " OnMouseDown").ToArray());
		Assert.Equal(new[] { "ad: show banner", "ad: hide banner", "ad: banner margins 0.3 0.3", "ad: banner rules ALIGN_PARENT_LEFT CENTER_VERTICAL",
			"ad: banner margins 0.1 0", "ad: banner rules ALIGN_PARENT_BOTTOM", "ad: show interstitial" }, output.Trim().Split('\n'));
		// 576 by 324 is 0.3 of a 1920 by 1080 screen, the size whose centre the last test expects
		// at 960 540.
		Assert.Equal("576 324", Play.Object("B1").GetComponent<GUIText>().text);
	}

	[Fact]
	public void TheLoadingBarMovesRightEachFrameAndThePlaneGoesToTheScreenCentre()
	{
		// Three frames bring Bar.g to x 0.3.
		Play.Start("add Bar loadgame", "add Plane collisionplane", "frames 3");
		Assert.Equal(0.3f, Play.Object("Bar.g").transform.position.x, 4);
		Vector3 plane = Play.Object("Plane").transform.position;
		Assert.Equal(new[] { 960f, 540f, 0f }, new[] { plane.x, plane.y, plane.z });
	}
}
