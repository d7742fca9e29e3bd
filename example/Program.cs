/*
 * The start: loads scene 0 and reads commands, one a line, until the input ends or the game quits.
 * PlayerPrefs are kept in PlayerPrefs.txt in the working folder, as on a device.
 */
using System;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		Scenes.Register();
		Engine.PrefsFile("PlayerPrefs.txt");
		Engine.Start(0);
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null)
			Console.Write(Host.Run(line));
	}
}
