/*
 * Tests the player's gun in the first mission through Play, which runs typed commands against the
 * host and returns what it prints. Each test starts a fresh run with Play.Level. It then aims,
 * clicks and runs frames. Finally it checks static fields, components and which named objects are
 * shown.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class FireTests
{
	/// <summary>
	/// The array is ordered as the magazine empties: pictures[0] is bullet10, pictures[9] is
	/// bullet1, and pictures[10] is bullet11, the one expected once all ten shots are spent and the
	/// one replaced by pictures[0] after reload.
	/// </summary>
	static readonly string[] pictures = Enumerable.Range(1, 10).Reverse().Select(i => "FPSController.bullet" + i).Append("FPSController.bullet11").ToArray();

	[Fact]
	public void AShotMarksTheEnemyHitAndTheButtonsWorkTheGun()
	{
		Play.Level("mission1");
		Play.Then("aim FPSController Marine_Troop_rifle", "send FPSController onclick");
		Assert.True(Play.Object("FPSController.src").GetComponent<AudioSource>().isPlaying);
		Assert.Equal("Fire", Play.Object("playerGunAndHandsAnimated").GetComponent<Animation>().playing);
		Assert.True(Play.Object("FPSController.muzzleflash").GetComponent<ParticleEmitter>().emit);
		Assert.Equal(1, Fire.enemy1_triger);
		Assert.True(Enemy.enemy1_health);
		// The health bar and the muzzle flash are read only after a frame has run and the fire
		// button has been released.
		Play.Then("frames 1", "send FPSController onreleasefire");
		Assert.True(Play.Shown("Marine_Troop_rifle.healthBarSlider"));
		// One hit leaves the bar at two thirds, checked to four decimal places, which fits the
		// three shots per enemy that MissionTests uses to kill.
		Assert.Equal(2 / 3f, Play.Bar("Marine_Troop_rifle.healthBarSlider"), 4);
		Assert.False(Play.Object("FPSController.muzzleflash").GetComponent<ParticleEmitter>().emit);
		Play.Then("send FPSController zoomin");
		Assert.Equal(10, Camera.main.fieldOfView);
		Play.Then("send FPSController zoomout");
		Assert.Equal(60, Camera.main.fieldOfView);
	}

	[Fact]
	public void TheMagazinePictureFollowsEachShotAndAnEmptyPressOnlyEnablesReload()
	{
		Play.Level("mission1");
		// Only the magazine is under test here, so the shots are aimed at the main camera after it
		// is raised 50 units.
		Play.Then("move \"Main Camera\" 0 50 0", "aim FPSController \"Main Camera\"");
		for (int shot = 0; shot < 10; shot++)
		{
			// Where keeps the array order, so exactly one picture may be shown: the one for the
			// shots fired so far.
			Assert.Equal(new[] { pictures[shot] }, pictures.Where(Play.Shown));
			Play.Then("send FPSController onclick", "frames 1");
		}
		Button reload = Play.Object("FPSController.reload").GetComponent<Button>();
		Assert.False(reload.interactable);
		// The eleventh press prints nothing, and its only effect is to make reload interactable.
		Assert.Equal("", Play.Then("send FPSController onclick", "frames 1"));
		Assert.True(reload.interactable);
		Assert.Equal(new[] { pictures[10] }, pictures.Where(Play.Shown));
		Play.Then("send FPSController Onreload", "frames 1");
		Assert.Equal("Reload", Play.Object("playerGunAndHandsAnimated").GetComponent<Animation>().playing);
		Assert.Equal(new[] { pictures[0] }, pictures.Where(Play.Shown));
		// The first shot from the refilled magazine prints just 1.
		Assert.Equal("1", Play.Then("send FPSController onclick").Trim());
	}

	[Fact]
	public void AShotAtAnExplosiveBlowsUpItsSetAndAShotAtTheMineRemovesIt()
	{
		Play.Level("mission1");
		Assert.False(Play.Object("FPSController.p1").GetComponent<ParticleSystem>().isPlaying);
		// Play.Shoot reloads, aims, clicks and runs a frame. One hit on the barrel also removes
		// the bomb prefab but leaves BenzinTank standing.
		Play.Shoot("[Barrel02] 1");
		Assert.True(Play.Object("FPSController.p1").GetComponent<ParticleSystem>().isPlaying);
		Assert.True(Play.Object("FPSController.src2").GetComponent<AudioSource>().isPlaying);
		Assert.Null(Play.Object("[Barrel02] 1"));
		Assert.Null(Play.Object("Old-timer bomb prefab"));
		Assert.NotNull(Play.Object("BenzinTank"));
		Play.Shoot("BenzinTank");
		Assert.Null(Play.Object("BenzinTank"));
		// A second object tagged mine shows that shooting a mine removes only the object that was
		// hit.
		Play.Then("add \"mine 2\" Collider 0 0 -10");
		Play.Object("mine 2").tag = "mine";
		Play.Shoot("mine 2");
		Assert.Null(Play.Object("mine 2"));
		Assert.NotNull(Play.Object("mine"));
		Play.Shoot("mine");
		Assert.Null(Play.Object("mine"));
	}

	[Fact]
	public void TheHandRifleRemovesTheEnemyItHitsAndCyclesItsMagazine()
	{
		Play.Level("mission1");
		Play.Then("add Rifle firstpersonrifle", "frames 1", "aim Rifle Marine_Troop_rifle");
		Assert.Contains("fires", Play.Then("send Rifle onclick", "frames 1"));
		Assert.Null(Play.Object("Marine_Troop_rifle"));
		Assert.True(Play.Object("Rifle").GetComponent<AudioSource>().isPlaying);
		Assert.Equal("Fire", Play.Object("playerGunAndHandsAnimated").GetComponent<Animation>().playing);
		firstpersonrifle rifle = Play.Object("Rifle").GetComponent<firstpersonrifle>();
		// mag wraps from 5 back to 1. One click gives 2, three more give 5, and the next click
		// returns it to 1.
		Assert.Equal(2, rifle.mag);
		Play.Then("send Rifle onclick", "send Rifle onclick", "send Rifle onclick");
		Assert.Equal(5, rifle.mag);
		Play.Then("send Rifle onclick");
		Assert.Equal(1, rifle.mag);
	}
}
