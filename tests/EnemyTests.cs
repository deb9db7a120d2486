/*
 * Checks how the enemy scripts of the missions take hits, turn, fire and walk, by driving the
 * host's scene through Play and Host. Enemies feeds each name of Host.enemyNames to the theory, so
 * all sixteen enemies of level-3 are covered. Killed reads each script's static flag.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class EnemyTests
{
	public static IEnumerable<object[]> Enemies()
	{
		return Host.enemyNames.Select(name => new object[] { name });
	}

	// The static killed flag of the enemy's script.
	static bool Killed(string enemy)
	{
		// Mission adds the enemy script after fixdptfly, so the last behaviour is the enemy script
		// even on the troops.
		MonoBehaviour script = Play.Object(enemy).components.OfType<MonoBehaviour>().Last();
		// This throws when the script has no public static field starting with "killed".
		return (bool)script.GetType().GetFields(BindingFlags.Static | BindingFlags.Public).First(f => f.Name.StartsWith("killed")).GetValue(null);
	}

	[Theory]
	[MemberData(nameof(Enemies))]
	public void AHitTakesAThirdOffOnlyThatEnemysBarAndTheThirdKillsIt(string enemy)
	{
		Play.Level("mission3");
		Play.Shoot(enemy);
		foreach (string other in Host.enemyNames)
			Assert.Equal(other == enemy && enemy != "Marine_Troop_rifle 3", Play.Shown(other + ".healthBarSlider"));
		if (enemy == "Marine_Troop_rifle 3")
			Assert.Equal(180, Enemyscript6.width_health27);
		else
			Assert.Equal(2 / 3f, Play.Bar(enemy + ".healthBarSlider"), 4);
		Assert.False(Killed(enemy));
		Play.Shoot(enemy, 2);
		Assert.Equal("Dead", Play.Object(enemy).tag);
		Assert.EndsWith("Die_knocked_backward", Play.Object(enemy).GetComponent<Animation>().playing);
		Assert.True(Killed(enemy));
	}

	[Fact]
	public void Enemyscript8ReadsTheHitFlagOfEnemyscript9AndShowsItsBar()
	{
		Play.Level("mission1");
		// In mission1 this enemy does not exist, so add makes it. (31, 0, 95) is about 99.9 units
		// out at a bearing of about 18 degrees, its place in level-3. The frame runs Start before
		// the shot.
		Play.Then("add \"Marine_Troop_rifle 4\" Collider 31 0 95", "add \"Marine_Troop_rifle 4\" Animation", "add \"Marine_Troop_rifle 4\" Enemyscript8", "frames 1");
		Play.Shoot("Marine_Troop_rifle 4");
		Assert.True(Play.Shown("Marine_Troop_rifle 4.healthBarSlider"));
		Assert.Equal(2 / 3f, Play.Bar("Marine_Troop_rifle 4.healthBarSlider"), 4);
		Play.Shoot("Marine_Troop_rifle 4", 2);
		Assert.True(Enemyscript8.killed);
	}

	[Fact]
	public void AnEnemyTurnsInItsOuterBandAndFiresABulletASecondAtThePlayerInItsInnerBand()
	{
		Play.Level("mission1");
		Play.Near("enemy21", 45);
		Assert.Equal(0, Play.Count(Play.Then("frames 100"), "Bullet Fired"));
		// Index 1 stands at bearing 36, so turning back toward the player's start means a yaw of
		// 36 + 180 = 216.
		Assert.Equal(216, Play.Object("enemy21").transform.eulerAngles.y, 2);
		Play.Near("enemy21", 15);
		string output = Play.Then("frames 150");
		// 150 frames of 0.02 s are 3 seconds, which is 3 bullets at one a second.
		Assert.Equal(3, Play.Count(output, "Bullet Fired"));
		Assert.Equal(3, Play.Count(output, "reached"));
		Assert.Equal("Fire_standing", Play.Object("enemy21").GetComponent<Animation>().playing);
	}

	[Fact]
	public void ADeadEnemyTakesNoMoreHitsAndFiresNoMore()
	{
		Play.Level("mission1");
		Play.Shoot("enemy21", 3);
		Assert.True(enemy2.killed);
		Assert.Equal(0, Play.Count(Play.Shoot("enemy21"), "4"));
		Play.Near("enemy21", 15);
		Assert.Equal(0, Play.Count(Play.Then("frames 100"), "Bullet Fired"));
	}

	[Fact]
	public void TroopsWalkUntilThePlayerComesNear()
	{
		Play.Level("mission1");
		Vector3 start = Play.Object("Marine_Troop_rifle 2").transform.position;
		Play.Then("frames 50");
		// No rotation is set, so forward is +z. At speed 1, 50 frames of 0.02 s move the troop 1
		// unit.
		Assert.Equal(start.z + 1, Play.Object("Marine_Troop_rifle 2").transform.position.z, 3);
		Play.Near("Marine_Troop_rifle 2", 25);
		Play.Then("frames 1");
		Vector3 stop = Play.Object("Marine_Troop_rifle 2").transform.position;
		Play.Then("frames 50");
		Assert.False(Play.Object("Marine_Troop_rifle 2").GetComponent<fixdptfly>().enabled);
		Assert.Equal("Combat_mode", Play.Object("Marine_Troop_rifle 2").GetComponent<Animation>().playing);
		Assert.Equal(stop.z, Play.Object("Marine_Troop_rifle 2").transform.position.z);
	}
}
