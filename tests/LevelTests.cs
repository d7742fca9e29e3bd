/*
 * Starts levels from the level list and checks what that writes: the enemy, round and enemies-left
 * counts in PlayerPrefs, the level and its delay, and a load one second later. It also checks that
 * levels stay locked until the one before is won. Level one's placed objects and HUD text are
 * checked, and so is what one shot does to an enemy, a walker, a wall and an empty gun.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Play;

public class LevelTests
{
	[Fact]
	public void StartingALevelWritesItsCountsAsksForAnAdAndLoadsOneSecondLater()
	{
		Boot();
		Do("click play", "wait 0.02");
		Assert.Contains("Ad: interstitial", Do("click level1"));
		// The counts, the selected level and the delay are all written at the click, before the
		// scene changes.
		Assert.Equal((5, 10, 5, 1), (Pref("TOTALENEMY"), Pref("TOTALFIRE"), Pref("ENEMYLEFT"), Pref("SelectedLevel")));
		Assert.Equal((1, 5f), (scene_loading.level, scene_loading.delay));
		Assert.NotNull(Obj("loading"));
		// The scene switch comes one second after the click: still the list at 0.9 s, mainScene by
		// 1.0 s.
		Do("wait 0.9");
		InScene("level_selection");
		Do("wait 0.1");
		InScene("mainScene");
	}

	[Fact]
	public void ALevelStartsOnlyOnceTheLevelBeforeItIsWon()
	{
		Boot(highestLevel: 4);
		Do("click play", "wait 0.02");
		// With highestLevel 4, level 6 is locked: no ad, no loading object and no scene change.
		// Level 5, one past the highest won, opens.
		Assert.DoesNotContain("Ad:", Do("click level6", "wait 1.1"));
		Assert.Null(Obj("loading"));
		InScene("level_selection");
		Do("click level5", "wait 1.1");
		InScene("mainScene");

		// Level 10 stays shut at highestLevel 8 and opens at 9.
		Boot(highestLevel: 8);
		Do("click play", "wait 0.02", "click level10", "wait 1.1");
		InScene("level_selection");
		Boot(highestLevel: 9);
		Do("click play", "click level10", "wait 1.1");
		InScene("mainScene");
	}

	[Fact]
	public void EachLevelHasTheSameCountsFromTheListReplayAndReload()
	{
		int[][] counts = { new[] { 5, 10, 5 }, new[] { 7, 12, 7 }, new[] { 8, 12, 8 }, new[] { 8, 12, 8 }, new[] { 9, 12, 8 },
			new[] { 10, 14, 8 }, new[] { 10, 14, 8 }, new[] { 10, 14, 8 }, new[] { 10, 14, 8 }, new[] { 10, 14, 8 } };
		float[] delays = { 5, 5, 5, 5, 4, 4, 4, 3.5f, 3, 2.5f };
		Boot(highestLevel: 9);
		Do("click play", "wait 0.02");
		var selection = Obj("scene_loading").GetComponent<scene_loading>();
		var loader = selection.GetComponent<laodScene>();
		// Check presets the three keys to -1, so a method that skips a key fails the comparison
		// instead of passing on a value left from the call before.
		void Check(int level, System.Action write)
		{
			foreach (var key in new[] { "TOTALENEMY", "TOTALFIRE", "ENEMYLEFT" })
				PlayerPrefs.SetInt(key, -1);
			write();
			Assert.Equal(counts[level - 1], new[] { Pref("TOTALENEMY"), Pref("TOTALFIRE"), Pref("ENEMYLEFT") });
		}
		for (int level = 1; level <= 10; level++)
		{
			// The load_level_N methods are looked up by name. For level 8 the expected counts are
			// 10, 14, 8 and the delay 3.5.
			Check(level, () => typeof(scene_loading).GetMethod("load_level_" + level).Invoke(selection, null));
			Assert.Equal((level, delays[level - 1]), (scene_loading.level, scene_loading.delay));
			// loadLevelScene and reload_level take no level. They must write the same counts for
			// the level that the load_level call before them selected.
			Check(level, loader.loadLevelScene);
			Check(level, loader.reload_level);
		}
	}

	[Fact]
	public void LevelOneSetsUpItsWallEnemiesAndHud()
	{
		Level(1);
		Assert.Equal(new Vector3(151.06f, 0, -45.12f), Obj("WALK1").transform.position);
		Assert.Equal(new[] { new Vector3(150, 0, -25), new Vector3(129.84f, 3, -20.94f) }, All("enemy3(Clone)").Select(e => e.transform.position));
		Assert.Equal((new Vector3(122.32f, 0, -49.7f), new Vector3(1, 1.5f, 1)), (Wall.transform.position, Wall.transform.localScale));
		Assert.Equal(60, Wall.transform.eulerAngles.y, 3);
		Assert.Equal("Enemy : 5/5", Obj("t_enemy").GetComponent<Text>().text);
		Assert.Equal("Total Fire : 10", Obj("countText").GetComponent<Text>().text);
	}

	[Fact]
	public void AShotKillsTheEnemyItHitsAndUsesOneRound()
	{
		Level(1);
		var target = All("enemy3(Clone)")[0];
		Do(Aim(target.transform.position), "click fire");
		Assert.Equal((9, 4), (Pref("TOTALFIRE"), Pref("ENEMYLEFT")));
		Assert.Equal("Total Fire : 9", Obj("countText").GetComponent<Text>().text);
		Assert.Equal("Enemy : 4/5", Obj("t_enemy").GetComponent<Text>().text);
		Assert.True(Obj("ShootingTarget").GetComponent<AudioSource>().isPlaying);
		Assert.True(target.GetComponent<Animator>().GetBool("isDeath"));
		// A killed enemy3 is removed four seconds after the shot: still present at 3.9 s, gone at
		// 4.0 s.
		Do("wait 3.9");
		Assert.False(target == null);
		Do("wait 0.1");
		Assert.True(target == null);
	}

	[Fact]
	public void GunFireKillsEnemy2LeavesAHoleOnAMissAndRefusesTooSoonOrEmpty()
	{
		// Sound 1 keeps the hit sound off, which the isPlaying check below relies on.
		Level(1, sound: 1);
		var walker = Obj("WALK1");
		// The second fire click comes at once and is refused, so only one round is spent (10 to
		// 9).
		Do(Aim(walker.transform.position), "click fire", "click fire");
		Assert.Equal((9, 4), (Pref("TOTALFIRE"), Pref("ENEMYLEFT")));
		Assert.True(walker.GetComponent<Animator>().GetBool("isDeath"));
		Assert.False(Obj("ShootingTarget").GetComponent<AudioSource>().isPlaying);

		// Waiting past the one-second refusal lets the next shot fire. Hitting the dead walker
		// again spends a round but does not lower ENEMYLEFT.
		Do("wait 1.1");
		Shoot(walker);
		Assert.Equal((8, 4), (Pref("TOTALFIRE"), Pref("ENEMYLEFT")));

		Shoot(Wall);
		Assert.Equal((7, 4), (Pref("TOTALFIRE"), Pref("ENEMYLEFT")));
		Assert.Equal(-49.2f, Obj("bulletHole(Clone)").transform.position.z, 3);

		// With no rounds left, firing neither kills the target nor takes TOTALFIRE below 0.
		PlayerPrefs.SetInt("TOTALFIRE", 0);
		var target = All("enemy3(Clone)")[0];
		Shoot(target);
		Assert.False(target.GetComponent<Animator>().GetBool("isDeath"));
		Assert.Equal((0, 4), (Pref("TOTALFIRE"), Pref("ENEMYLEFT")));
	}
}
