/*
 * Tests the player's side of the first mission. It covers the health bar lost to enemy bullets,
 * the healthimprove refill, and defusing the mine and the magnetic bomb by repeated presses. It
 * also checks the static flags set when the player touches colliders added at run time.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PlayerTests
{
	[Fact]
	public void EachEnemyBulletTakesAFifthOfTheBarAndHealthimproveStartsTheCountAgain()
	{
		Play.Level("mission1");
		Play.Near("enemy21", 15);
		// Lines one character long are the printed hit counter. Four hits leave the bar at 0.2, so
		// each hit takes a fifth: 1 − 4 × 0.2 = 0.2.
		Assert.Equal(new[] { "1", "2", "3", "4" }, Play.Then("frames 215").Split('\n').Where(l => l.Length == 1));
		Assert.Equal(0.2f, Play.Bar("FPSController.healthBarSlider"), 4);
		Play.Then("send FPSController healthimprove");
		Assert.Equal(1, Play.Bar("FPSController.healthBarSlider"));
		Assert.False(Play.Shown("FPSController.healthbutton"));
		// After healthimprove the count restarts. Four more hits come in 200 frames, and the fifth
		// hit prints 5DIED.
		Assert.Equal(4, Play.Then("frames 200").Split('\n').Count(l => l.Length == 1));
		Assert.False(fpc.killed);
		Assert.Contains("5DIED ", Play.Then("frames 100"));
		Assert.True(fpc.killed);
	}

	[Fact]
	public void PressesWhileStandingOnTheMineDefuseItAndTheMagneticBombLikewise()
	{
		Play.Level("mission1");
		Vector3 mine = Play.Object("mine").transform.position;
		Play.Then("move FPSController " + mine.x + " 0 " + mine.z, "frames 2");
		Assert.All(new[] { "diffusingslider1", "diffusepicture", "diffusetext", "diffusetext1" }, part => Assert.True(Play.Shown("FPSController." + part)));
		Text text = Play.Object("FPSController.diffusetext").GetComponent<Text>();
		// A frame runs between presses while the player stands on the mine. After 19 presses the
		// text still reads Diffusing Mine, and the 20th press finishes the defuse.
		for (int press = 1; press < 20; press++)
		{
			Play.Then("send FPSController startdiffuse1", "frames 1");
			Assert.Equal("Diffusing Mine", text.text);
		}
		Play.Then("send FPSController startdiffuse1");
		Assert.Equal("Land Mine Diffused", text.text);
		Assert.True(fpc.diffused);

		Vector3 bomb = Play.Object("magnetic bomb").transform.position;
		Play.Then("move FPSController " + bomb.x + " 0 " + bomb.z, "frames 2");
		Assert.True(Play.Shown("FPSController.diffusingslider2"));
		for (int press = 0; press < 20; press++)
			Play.Then("send FPSController startdiffuse2", "frames 1");
		Assert.Equal("Land Mine Diffused", Play.Object("FPSController.diffusetext2").GetComponent<Text>().text);
		Assert.True(fpc.diffused2);
	}

	[Fact]
	public void ADefusePressCountsOnlyOnceTheMineHasFeltThePlayerStandOnItAgain()
	{
		Play.Level("mission1");
		Vector3 mine = Play.Object("mine").transform.position;
		Play.Then("move FPSController " + mine.x + " 0 " + mine.z, "frames 2", "send FPSController startdiffuse1", "send FPSController startdiffuse1");
		// Two presses with no frame between them count once, taking 0.05 from 1 to reach 0.95.
		// Twenty counted presses at 0.05 each empty the bar.
		Assert.Equal(0.95f, Play.Bar("FPSController.diffusingslider1"), 4);
		// Once the player has moved off the mine, a press after a frame leaves the bar unchanged.
		Play.Then("move FPSController 0 0 0", "frames 1", "send FPSController startdiffuse1");
		Assert.Equal(0.95f, Play.Bar("FPSController.diffusingslider1"), 4);
	}

	[Fact]
	public void ContactsSetTheirFlags()
	{
		Play.Level("mission1");
		Assert.Contains("cutter equiped", Play.Then("add Cutter Collider 0 0 -5", "add Cutter cuttercollider", "move FPSController 0 0 -5", "frames 1"));
		Assert.Equal(1, cuttercollider.cutter);
		Assert.Null(Play.Object("Cutter"));
		Play.Then("add LandMine Collider -5 0 0", "add LandMine Landminecollider", "move FPSController -5 0 0", "frames 1");
		Assert.Equal(new[] { 1, 1 }, new[] { Landminecollider.triger, Landminecollider.startdiffuse });
		// Shot, at 47 0 64, sets triger and is removed within a frame. Miss, 50 units up, is not
		// removed at that point.
		Play.Then("add Shot Collider 47 0 64", "add Shot bulletcollider", "add Miss Collider 0 50 0", "add Miss bulletcollider", "frames 1");
		Assert.Equal(1, bulletcollider.triger);
		Assert.Null(Play.Object("Shot"));
		// Miss still exists 141 frames after it was added but is gone by frame 161.
		Play.Then("frames 140");
		Assert.NotNull(Play.Object("Miss"));
		Play.Then("frames 20");
		Assert.Null(Play.Object("Miss"));
	}
}
