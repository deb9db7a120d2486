/*
 * Plays each mission to its ends: winning by killing every enemy, dying, pausing and resuming, and
 * what the radar draws. The tests read the GameOver and PauseMenu objects, Time.timeScale, saved
 * PlayerPrefs keys and the scene index. They also count lines such as the interstitial ad and
 * Bullet Fired in the printed output. Each menu exit is checked to restore time scale 1.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MissionTests
{
	/// <summary>
	/// Each row pairs a mission with how many names of Host.enemyNames it holds and the PlayerPrefs
	/// key its win saves.
	/// </summary>
	[Theory]
	[InlineData("mission1", 10, "level1")]
	[InlineData("mission2", 13, "level2")]
	[InlineData("mission3", 16, "level3")]
	public void KillingEveryEnemyOfTheMissionWinsItAndOnlyThenSavesItsKey(string mission, int count, string key)
	{
		Play.Level(mission);
		// All enemies but the last get three shots each, the number that kills one, so neither the
		// win screen nor the key may appear yet.
		foreach (string enemy in Host.enemyNames.Take(count - 1))
			Play.Shoot(enemy, 3);
		Play.Then("frames 1");
		Assert.False(Play.Shown("GameOver.Missionsuccessful"));
		Assert.Equal(0, PlayerPrefs.GetInt(key));
		// The last kill's output and three frames are joined, so the single interstitial is
		// counted across both.
		string output = Play.Shoot(Host.enemyNames[count - 1], 3) + Play.Then("frames 3");
		Assert.True(Play.Shown("GameOver.Missionsuccessful"));
		Assert.Equal(1, PlayerPrefs.GetInt(key));
		Assert.Equal(0, Time.timeScale);
		Assert.False(Play.Shown("GameOver.joystick") || Play.Shown("GameOver.fire"));
		Assert.Equal(1, Play.Count(output, "ad: show interstitial"));
		Assert.True(PlaysOnce("GameOver.m2"));
		// Nextmission opens scene 1 with time back at 1. There, only mission1's key, level1, shows
		// the mission22 button.
		Play.Then("send GameOver Nextmission", "frames 1");
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(mission == "mission1", Play.Shown("Missions.mission22"));
	}

	[Theory]
	[InlineData("mission1")]
	[InlineData("mission2")]
	[InlineData("mission3")]
	public void ThePlayersDeathEndsTheMissionUntilRestart(string mission)
	{
		Play.Level(mission);
		// Standing 15 units from enemy21, the player is killed within 300 frames.
		Play.Near("enemy21", 15);
		string output = Play.Then("frames 300");
		Assert.True(fpc.killed);
		Assert.True(Play.Shown("GameOver.gameover"));
		Assert.False(Play.Shown("GameOver.joystick") || Play.Shown("GameOver.fire"));
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(1, Play.Count(output, "ad: show interstitial"));
		Assert.True(PlaysOnce("GameOver.m1"));
		// Once the player is dead, 100 more frames print no Bullet Fired.
		Assert.Equal(0, Play.Count(Play.Then("frames 100"), "Bullet Fired"));
		int level = Application.loadedLevel;
		Play.Then("send GameOver gamerestart", "frames 1");
		Assert.Equal(level, Application.loadedLevel);
		Assert.Equal(1, Time.timeScale);
		Assert.False(fpc.killed || Play.Shown("GameOver.gameover"));
		Play.Near("enemy21", 15);
		Play.Then("frames 300", "send GameOver gamequit");
		Assert.Equal(0, Application.loadedLevel);
		Assert.Equal(1, Time.timeScale);
	}

	// The sound is playing; once its clip has played through, frames at time scale 0 don't start it again.
	static bool PlaysOnce(string source)
	{
		AudioSource sound = Play.Object(source).GetComponent<AudioSource>();
		bool played = sound.isPlaying;
		// Setting isPlaying to false marks the clip as ended. If any of the ten frames plays it
		// again, the flag comes back and the check fails.
		sound.isPlaying = false;
		Play.Then("frames 10");
		return played && !sound.isPlaying;
	}

	[Fact]
	public void PauseFreezesTheMissionUntilResume()
	{
		Play.Level("mission1");
		Play.Near("enemy21", 15);
		string output = Play.Then("send PauseMenu pause", "frames 100");
		Assert.False(Play.Shown("PauseMenu.b1"));
		Assert.All(new[] { "resume", "restart", "mainMenu", "panel" }, part => Assert.True(Play.Shown("PauseMenu." + part)));
		Assert.Equal(1, Play.Count(output, "ad: show interstitial"));
		Assert.Equal(0, Play.Count(output, "Bullet Fired"));
		// Resumed play fires again: 60 frames give exactly one Bullet Fired.
		Assert.Equal(1, Play.Count(Play.Then("send PauseMenu gameResume", "frames 60"), "Bullet Fired"));
		Assert.True(Play.Shown("PauseMenu.b1"));
		Assert.All(new[] { "resume", "restart", "mainMenu", "panel" }, part => Assert.False(Play.Shown("PauseMenu." + part)));
		// restart reloads scene 2, missiongame opens scene 1 and gamequit opens scene 0, each with
		// time scale back at 1.
		Play.Then("send PauseMenu pause", "send PauseMenu gamerestart");
		Assert.Equal(2, Application.loadedLevel);
		Assert.Equal(1, Time.timeScale);
		Play.Then("frames 1", "send PauseMenu pause", "send PauseMenu missiongame");
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(1, Time.timeScale);
		Play.Level("mission1");
		Play.Then("send PauseMenu pause", "send PauseMenu gamequit");
		Assert.Equal(0, Application.loadedLevel);
		Assert.Equal(1, Time.timeScale);
		Play.Level("mission1");
		Play.Then("send PauseMenu quitgame", "frames 1");
		Assert.True(Application.quitting);
	}

	static string[] Drawn()
	{
		// Each draw becomes its texture name and its position rounded to two decimals, kept in
		// draw order, so [0] is the first item drawn.
		return GUI.draws.Select(d => d.Key.name + " " + System.Math.Round(d.Value.x, 2) + " " + System.Math.Round(d.Value.y, 2)).ToArray();
	}

	[Fact]
	public void TheRadarDrawsLiveEnemiesInRangeAndTheDeadWithItsSecondBlipTurningWithThePlayer()
	{
		Play.Level("mission1");
		Play.Shoot("Marine_Troop_rifle", 3);
		Play.Then("frames 1");
		Assert.Equal("Radar.radarBG 24 26", Drawn()[0]);
		Assert.Equal(9, Drawn().Count(d => d.StartsWith("Radar.blip ")));
		// The dead enemy is drawn as blip2. Its 50 26 becomes 26 50 once the player faces East at
		// x 10, so the blip turns with the player.
		Assert.Equal(new[] { "Radar.blip2 50 26" }, Drawn().Where(d => d.StartsWith("Radar.blip2")));
		Play.Then("add East Animation 10 0 0", "aim FPSController East", "frames 1");
		Assert.Equal(new[] { "Radar.blip2 26 50" }, Drawn().Where(d => d.StartsWith("Radar.blip2")));
		// From 100 units back, only 7 live enemies stay in range, and blip2 is no longer drawn.
		Play.Then("move FPSController 0 0 -100", "frames 1");
		Assert.Equal(7, Drawn().Count(d => d.StartsWith("Radar.blip ")));
		Assert.DoesNotContain(Drawn(), d => d.StartsWith("Radar.blip2"));
	}
}
