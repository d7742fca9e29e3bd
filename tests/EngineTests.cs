/*
 * Checks that a parachute-landing enemy, moved frame by frame by the engine, drifts toward its
 * level-one landing point, then sits on that point with its parachute hidden and its soldier
 * tagged. While shoot.is_pause is set, it leaves its position where the test puts it.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class EngineTests
{
	[Fact]
	public void LandingEnemyReachesItsLevelOnePointAndStandsStillWhilePaused()
	{
		// An empty registered scene lets Engine.Start run without the game's scenes, so only the
		// objects built here take part.
		Engine.scenes.Clear();
		Engine.scenes.Add(("test", () => { }));
		Engine.Start(0);
		scene_loading.level = 1;
		shoot.is_pause = false;
		var point = new Vector3(154.0f, 14.43f, -11.376f);
		var root = new GameObject("enemy_with_parashot");
		var parachute = new GameObject("parachute");
		var soldier = new GameObject("soldier");
		parachute.transform.parent = soldier.transform.parent = root.transform;
		var landing = root.AddComponent<landing_enemy>();
		landing.parashoot = parachute;
		landing.enemy_with_parashot = soldier;
		// The drop starts 10 units from its point (6 across, 8 up), too far to land in 48 frames
		// but close enough to land within three more.
		root.transform.position = point + new Vector3(6, 8, 0);

		for (int frame = 1; frame <= 48; frame++)
			Engine.Frame();
		Assert.NotEqual(point, root.transform.position);
		Assert.True(parachute.activeSelf);
		Engine.Run(3 * Engine.FrameTime);
		Assert.Equal(point, root.transform.position);
		Assert.False(parachute.activeSelf);
		Assert.Equal("Enemy1", soldier.tag);

		shoot.is_pause = true;
		root.transform.position = point + new Vector3(10, 0, 0);
		Engine.Run(1);
		Assert.Equal(point + new Vector3(10, 0, 0), root.transform.position);
		shoot.is_pause = false;
	}
}
