/*
 * Plays level one and checks how enemy fire lowers enemy.playerHealth, how the health bar and
 * blood overlay follow it, and where losing and winning lead. Loss gives the expected per-shot
 * damage, so each shooter's PlayerHealth can be compared with it at every level and kill count.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Play;

public class HealthTests
{
	static float BarSize => Obj("healthBar").GetComponent<Scrollbar>().size;
	static float BloodAlpha => Obj("fps_blood").GetComponent<Image>().color.a;

	/// <summary>
	/// The bar shows health as a fraction and the blood overlay its complement: 95 health gives a
	/// bar of 0.95 and an alpha of 0.05, compared to four decimals.
	/// </summary>
	static void HealthShows(float health)
	{
		Assert.Equal(health, enemy.playerHealth);
		Assert.Equal(health / 100, BarSize, 4);
		Assert.Equal(1 - health / 100, BloodAlpha, 4);
	}

	[Fact]
	public void EnemiesFireBackAfterTheFirstKillUntilTheGameIsLostAndRetryStartsAtFullHealth()
	{
		Level(1);
		Shoot(All("enemy3(Clone)")[0]);
		// Both sound slots of the parachuted soldier must be separate AudioSource objects, not one
		// shared object.
		var sounds = All("soldier").Select(s => s.GetComponent<enemy>()).Single(e => e != null).audioSource;
		Assert.NotSame(sounds[0], sounds[1]);
		Do("wait 0.8");
		HealthShows(100);
		Do("wait 0.2");
		HealthShows(95);
		Do("wait 4.9");
		HealthShows(95);
		Do("wait 0.2");
		HealthShows(91);

		Shoot(All("soldier").Single(s => s.GetComponent<enemy>() != null));
		for (int second = 0; second < 120 && Application.loadedLevelName == "mainScene"; second++)
		{
			Assert.Equal(1 - enemy.playerHealth / 100, BloodAlpha, 4);
			Do("wait 1");
		}
		InScene("game_over_scene");
		Do("click replay", "wait 2");
		InScene("mainScene");
		Assert.Equal(100, enemy.playerHealth);
	}

	/// <summary>
	/// steps holds the kill counts at which damage rises for each level. At level 3 with steps 3,
	/// 6, 7: kills 2 gives 1, kills 5 gives 2, kills 7 gives 4, and kills 8 or 0 gives 0.
	/// </summary>
	static int Loss(int level, int kills)
	{
		int[] steps = level == 1 ? new[] { 1, 3, 4 } : level == 2 ? new[] { 3, 5, 6 } : level <= 4 ? new[] { 3, 6, 7 } : new[] { 4, 7, 8 };
		return kills < 1 ? 0 : kills <= steps[0] ? 1 : kills <= steps[1] ? 2 : kills == steps[2] ? 4 : 0;
	}

	[Fact]
	public void EachShotTakesTheLevelsShareOfHealthByKillCount()
	{
		Level(1);
		Shoot(All("enemy3(Clone)")[0]);
		var shooters = new MonoBehaviour[] { Obj("WALK1").GetComponent<enemy_2>(), All("enemy3(Clone)")[0].GetComponent<enemy_3>(),
			All("soldier").Select(s => s.GetComponent<enemy>()).Single(e => e != null) };
		for (int level = 1; level <= 10; level++)
			for (int kills = 0; kills <= 9; kills++)
				foreach (var shooter in shooters)
				{
					scene_loading.level = level;
					shoot.killEnemy = kills;
					// Health is reset to 50 before every call, so each assertion sees the loss of
					// exactly one shot.
					enemy.playerHealth = 50;
					// PlayerHealth is found through reflection with NonPublic included, because
					// the shooters need not expose it.
					shooter.GetType().GetMethod("PlayerHealth", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic).Invoke(shooter, null);
					HealthShows(50 - Loss(level, kills));
				}
	}

	[Fact]
	public void WinningLevelTenRecordsItAndNextGoesToTheMenu()
	{
		Level(10, highestLevel: 9);
		PlayerPrefs.SetInt("ENEMYLEFT", 1);
		Shoot(All("enemy3(Clone)")[0]);
		Do("wait 3");
		InScene("level_complete");
		Assert.Equal(10, PlayerPrefs.GetInt("HighestLevel"));
		Do("click next");
		InScene("home");
	}

	[Fact]
	public void StartAppAsksForItsAdvert()
	{
		Boot();
		Assert.Contains("Ad: StartApp", Do("click start_app"));
	}
}
