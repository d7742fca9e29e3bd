using System;
using System.IO;
using System.Linq;
using UnityEngine;

// Drives the start's scenes as a player would, through the start's own commands.
static class Play
{
	public static void Boot(int highestLevel = 0, int sound = 0)
	{
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetInt("HighestLevel", highestLevel);
		PlayerPrefs.SetInt("Sound", sound);
		Scenes.Register();
		Engine.Start(0);
	}

	// Runs the commands and returns what they and the game wrote.
	public static string Do(params string[] lines) => Capture(() =>
	{
		foreach (var line in lines)
			Console.Write(Host.Run(line));
	});

	public static string Capture(Action act)
	{
		var output = new StringWriter();
		var console = Console.Out;
		Console.SetOut(output);
		try
		{
			act();
		}
		finally
		{
			Console.SetOut(console);
		}
		return output.ToString();
	}

	// From the menu into the level, then past the first second in which shoot refuses to fire.
	public static void Level(int level, int highestLevel = 0, int sound = 0)
	{
		Boot(highestLevel, sound);
		Do("click play", "wait 0.02", "click level" + level, "wait 2.2");
		InScene("mainScene");
	}

	public static void InScene(string scene) => Xunit.Assert.Equal(scene, Application.loadedLevelName);

	public static GameObject Obj(string name) => GameObject.Find(name);
	public static GameObject Wall => Obj("wall(Clone)");
	public static int Pref(string key) => PlayerPrefs.GetInt(key);
	public static GameObject[] All(string name) => Engine.Live.Where(g => g.name == name).ToArray();

	public static string Aim(Vector3 at) => FormattableString.Invariant($"aim {at.x} {at.y} {at.z}");

	// Aims at the object, fires, and waits out the one second before the next shot.
	public static string Shoot(GameObject target) => Do(Aim(target.transform.position), "click fire", "wait 1.1");
}
