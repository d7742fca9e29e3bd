/*
 * Plays whole rounds and checks winning by clearing every enemy, including the parachutists
 * dropped after the first kill, and losing by spending every round. It also covers enemy turning
 * and cover, pause, zoom, the pause and end-screen buttons, Escape, walking and jumping, bullet
 * flight, gun animations chosen by GunSelect, and radar tracking. Each test starts afresh through
 * Level or Boot, which clear PlayerPrefs. Several set TOTALFIRE or ENEMYLEFT directly to reach an
 * end state with one shot.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

public class PlayTests
{
	[Fact]
	public void KillingEveryEnemyWinsTheLevelFourSecondsAfterTheLastKill()
	{
		Level(1);
		// Level one's five enemies are two enemy3 clones and the walker here, then two soldiers.
		// Waiting 6 s lets the soldiers land so they can be shot.
		foreach (var enemy in All("enemy3(Clone)").Append(Obj("WALK1")))
			Shoot(enemy);
		Do("wait 6");
		var soldiers = All("soldier");
		Assert.Equal(2, soldiers.Length);
		Shoot(soldiers[0]);
		Shoot(soldiers[1]);
		// Shoot already waited 1.1 s, so the level is still on at 3.9 s after the last kill and
		// complete at 4.1 s.
		Do("wait 2.8");
		InScene("mainScene");
		Assert.Contains("Ad: Unity", Do("wait 0.2"));
		InScene("level_complete");
		Assert.Equal(1, Pref("HighestLevel"));
	}

	[Fact]
	public void TheLastKillWinsEvenWithTheLastRoundAndAnEarlierLevelKeepsHighestLevel()
	{
		Level(1, highestLevel: 3);
		// With one round and one enemy left, the final kill wins rather than loses. Winning level
		// 1 leaves the higher stored HighestLevel of 3 in place.
		PlayerPrefs.SetInt("TOTALFIRE", 1);
		PlayerPrefs.SetInt("ENEMYLEFT", 1);
		Shoot(Obj("WALK1"));
		Do("wait 3");
		InScene("level_complete");
		Assert.Equal(3, Pref("HighestLevel"));
	}

	[Fact]
	public void SpendingEveryRoundWithEnemiesLeftLosesTheLevel()
	{
		Level(1);
		// Level one gives ten rounds. Nine misses keep the level going, and the tenth ends it.
		for (int shot = 1; shot < 10; shot++)
			Shoot(Wall);
		InScene("mainScene");
		Assert.Contains("Ad: Heyzap", Shoot(Wall));
		InScene("game_over_scene");

		Level(1);
		PlayerPrefs.SetInt("TOTALFIRE", 1);
		// Aiming at empty space makes a miss, so the last round is spent without a kill.
		Assert.Contains("Ad: Heyzap", Do("aim 140 50 -100", "click fire", "wait 1.1"));
		InScene("game_over_scene");
	}

	[Fact]
	public void EnemiesTurnTowardThePlayerAndEnemy2TakesCoverAfterTheFirstShot()
	{
		Level(1);
		var walker = Obj("WALK1");
		// Facing is the cosine between the walker's forward and the direction to the player, so a
		// larger value means it turned toward the player.
		float Facing() => Vector3Dot(walker.transform.forward, (Obj("fps").transform.position - walker.transform.position).normalized);
		float before = Facing();
		Do("wait 2");
		Assert.True(Facing() > before);

		Assert.Equal(new Vector3(151.06f, 0, -45.12f), walker.transform.position);
		// Any shot, even a miss, sends the walker to cover. It arrives within 2.6 s of the click,
		// counting Shoot's 1.1 s wait.
		Shoot(Wall);
		Do("wait 1.5");
		Assert.Equal(new Vector3(130.94f, 0, -35.79f), walker.transform.position);
		Assert.True(walker.GetComponent<Animator>().GetBool("isReached"));
	}

	static float Vector3Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;

	[Fact]
	public void TheFirstKillDropsParachutistsWhoLandAndBecomeTargets()
	{
		Level(1);
		Assert.Empty(All("soldier"));
		Shoot(All("enemy3(Clone)")[0]);
		var drop1 = Obj("enemy_with_parashot(Clone)");
		var drop2 = Obj("enemy2_with_parashoot(Clone)");
		Assert.Equal(2, All("parachute").Length);
		// Falling soldiers stay Untagged and so cannot be shot. After landing they carry Enemy2
		// and Enemy1 and sit at their landing points.
		Assert.All(All("soldier"), soldier => Assert.Equal("Untagged", soldier.tag));
		Do("wait 6");
		Assert.Equal(new Vector3(154.0f, 14.43f, -11.376f), drop1.transform.position);
		Assert.Equal(new Vector3(153.88f, 14.50f, -16.32f), drop2.transform.position);
		Assert.Empty(All("parachute"));
		Assert.Equal(new[] { "Enemy2", "Enemy1" }, All("soldier").Select(s => s.tag));
	}

	[Fact]
	public void PauseStopsEnemiesAndTimersAndResumeRestartsThem()
	{
		Level(1);
		var target = All("enemy3(Clone)")[0];
		Shoot(target);
		var drop = Obj("enemy_with_parashot(Clone)");
		// Pausing sets timeScale to 0, so the 5 s wait moves nothing. The target, shot 1.1 s
		// before, is not removed although more than four seconds pass.
		Assert.Contains("Ad: Unity", Do("click pause"));
		Assert.Equal((0f, true), (Time.timeScale, shoot.is_pause));
		Assert.NotNull(Obj("pause_panel"));
		Assert.Null(Obj("main_screen"));
		var at = drop.transform.position;
		Do("wait 5");
		Assert.Equal(at, drop.transform.position);
		Assert.False(target == null);

		Do("click resume");
		Assert.Equal((1f, false), (Time.timeScale, shoot.is_pause));
		Assert.Null(Obj("pause_panel"));
		Assert.NotNull(Obj("main_screen"));
		// After resume, 1.1 s plus 3 s of running time passes the target's four seconds, so it is
		// gone.
		Assert.NotEqual(at, drop.transform.position);
		Do("wait 3");
		Assert.True(target == null);
	}

	[Fact]
	public void ZoomHidesThenShowsRadarAndCircle()
	{
		Level(1);
		Do("click zoom");
		Assert.Null(Obj("radar"));
		Assert.Null(Obj("circle"));
		Do("click zoom");
		Assert.NotNull(Obj("radar"));
		Assert.NotNull(Obj("circle"));
	}

	[Fact]
	public void ReplayLevelsAndMenuGoWhereTheySayWithTheLevelsCounts()
	{
		Level(2, highestLevel: 1);
		var player = Obj("fps");
		Shoot(Wall);
		PlayerPrefs.SetInt("GunSelect", 2);
		// Replay builds a new player and rewrites level 2's counts (12 rounds, 7 enemies). It
		// resets GunSelect to 0 and timeScale to 1 within 0.04 s.
		Do("click pause", "click replay", "wait 0.04");
		InScene("mainScene");
		Assert.NotSame(player, Obj("fps"));
		Assert.Equal((12, 7, 0, 1f), (Pref("TOTALFIRE"), Pref("ENEMYLEFT"), Pref("GunSelect"), Time.timeScale));
		Do("click pause", "click levels");
		InScene("level_selection");
		// Leaving for the menu from a paused level must also restore timeScale.
		Do("click level2", "wait 1.1", "click pause", "click menu", "wait 0.02");
		InScene("home");
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void TheEndScreensReplayGoBackToTheListAndTheMenuAndNextStartsTheNextLevel()
	{
		// Lose leaves one round and spends it on the wall, which loses at once.
		string Lose(int level)
		{
			Level(level, highestLevel: 9);
			PlayerPrefs.SetInt("TOTALFIRE", 1);
			return Shoot(Wall);
		}
		Lose(3);
		InScene("game_over_scene");
		Do("click replay", "wait 0.02");
		InScene("mainScene");
		Assert.Equal((8, 12, 8), (Pref("TOTALENEMY"), Pref("TOTALFIRE"), Pref("ENEMYLEFT")));
		Lose(3);
		Assert.Contains("Ad: StartApp", Do("click back"));
		InScene("level_selection");
		Lose(3);
		Do("click menu");
		InScene("home");
		Assert.Null(Obj("next"));

		// Next on the win screen moves to level 2 and writes its counts.
		Level(1);
		PlayerPrefs.SetInt("ENEMYLEFT", 1);
		Shoot(Obj("WALK1"));
		Do("wait 3", "click next", "wait 1.1");
		InScene("mainScene");
		Assert.Equal((2, 7, 12, 7), (Pref("SelectedLevel"), Pref("TOTALENEMY"), Pref("TOTALFIRE"), Pref("ENEMYLEFT")));
	}

	[Fact]
	public void EscapeInALevelGoesToTheList()
	{
		Level(1);
		PlayerPrefs.SetInt("GunSelect", 1);
		Do("key Escape");
		InScene("level_selection");
		// Escape from a level marks FromSelection and resets GunSelect to 0.
		Assert.Equal((1, 0), (Pref("FromSelection"), Pref("GunSelect")));
	}

	[Fact]
	public void TheAxesWalkThePlayerAlongItsFacingAndJumpLifts()
	{
		Level(1);
		var player = Obj("fps").transform;
		// Holding Vertical for one second moves the player along its facing in x alone. z stays at
		// 0.
		Do("aim 150 0 0", "axis Vertical 1", "wait 1", "axis Vertical 0");
		Assert.Equal(145.1, player.position.x, 2);
		Assert.Equal(0, player.position.z, 3);
		// The jump rises above 2 within a second and is back at 0 within five. Aiming upward
		// afterwards does not move the player.
		Do("button Jump");
		Assert.True(player.position.y > 0.3f);
		Do("wait 1");
		Assert.True(player.position.y > 2);
		Do("wait 4");
		Assert.Equal(0, player.position.y);
		var stood = player.position;
		Do("aim 150 30 0", "wait 3");
		Assert.Equal(stood, player.position);
	}

	[Fact]
	public void TheBulletFliesOneUnitAFrameAlongItsFacing()
	{
		Level(1);
		Do("aim 140 0 -100", "click fire");
		var bullet = Obj("bullet(Clone)").transform;
		var start = bullet.position;
		Do("wait 0.1");
		// One unit a frame along the facing (here -z) gives 5 units over 0.1 s, which is five
		// frames.
		Assert.Equal(start.z - 5, bullet.position.z, 3);
		Assert.Equal(start.x, bullet.position.x, 3);

		// Waiting out the one-second refusal lets a second bullet fly the same way.
		Do("wait 1", "click fire");
		var second = All("bullet(Clone)")[1].transform;
		start = second.position;
		Do("wait 0.1");
		Assert.Equal(start.z - 5, second.position.z, 3);
	}

	[Fact]
	public void TheChosenGunAnimatesAndNothingWithoutRounds()
	{
		Level(1);
		var gun1 = Obj("camera").GetComponent<Animator>();
		// GunSelect picks which gun's animator flag is set. Each flag clears within 0.7 s.
		Do("click fire");
		Assert.True(gun1.GetBool("isGunShoot"));
		Do("wait 0.7");
		Assert.False(gun1.GetBool("isGunShoot"));

		PlayerPrefs.SetInt("GunSelect", 1);
		var gun2 = Obj("gun2").GetComponent<Animator>();
		// Waiting 0.4 s brings the time since the previous shot past one second, so this click
		// fires.
		Do("wait 0.4", "click fire");
		Assert.True(gun2.GetBool("isGun2Shoot"));
		Do("wait 0.7");
		Assert.False(gun2.GetBool("isGun2Shoot"));

		PlayerPrefs.SetInt("GunSelect", 2);
		var gun3 = Obj("gun3").GetComponent<Animator>();
		PlayerPrefs.SetInt("TOTALFIRE", 0);
		// With TOTALFIRE at 0 the shot is refused, so gun3's flag stays off.
		Do("wait 0.4", "click fire");
		Assert.False(gun3.GetBool("isGun3Shoot"));
	}

	[Fact]
	public void TheRadarListsItsTrackedObjectsInOrder()
	{
		Level(1);
		var radar = Obj("radar").GetComponent<radar>();
		// radarObjects is private and is read through reflection. It must match trackobjects in
		// content and order.
		var list = (List<GameObject>)typeof(radar).GetField("radarObjects", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(radar);
		Assert.Equal(radar.trackobjects, list);
	}
}
