/*
 * Does the engine's part for the game: turns each typed command into input and frames
 * (DESIGN.md, "The start"), and says what the loaded scene shows.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public static class Host
{
	// Runs one command, at least one frame, and returns what it has to say.
	public static string Run(string line)
	{
		// A blank line gives no words, so FirstOrDefault is null and the command only runs a
		// frame.
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		string said = "";
		// Reads word i with '.' as the decimal point on any machine.
		float Number(int i) => float.Parse(words[i], CultureInfo.InvariantCulture);
		switch (words.FirstOrDefault())
		{
			case "click":
				// Only live objects are searched, so a button that is inactive, under an inactive
				// parent or on a prefab is not found; the click runs before the frame.
				var button = Engine.Live.Select(g => g.GetComponent<Button>()).FirstOrDefault(b => b != null && b.gameObject.name == words[1]);
				if (button == null)
					said = words[1] + " is not an active button\n";
				else
					button.onClick.Invoke();
				break;
			case "key":
				// Press queues the key; the frame run below moves it into Input.down, so
				// GetKeyDown sees it for that one frame.
				Engine.Press(Enum.Parse<KeyCode>(words[1]));
				break;
			case "button":
				Engine.Press(words[1]);
				break;
			case "axis":
				Engine.SetAxis(words[1], Number(2));
				break;
			case "aim":
				var camera = GameObject.Find("camera").transform;
				// The camera turns to face the point and the fps body only takes its heading:
				// aiming at (140, 5, 10) from (140, 0, 0) pitches the camera up and turns the body
				// to face +z.
				var look = new Vector3(Number(1), Number(2), Number(3)) - camera.position;
				camera.rotation = Quaternion.LookRotation(look);
				GameObject.Find("fps").transform.rotation = Quaternion.LookRotation(new Vector3(look.x, 0, look.z));
				break;
			case "wait":
				// Runs round(seconds / 0.02) frames, at least one, and skips the frame at the end:
				// wait 1 runs 50.
				Engine.Run(Number(1));
				return said;
			case "show":
				Engine.Frame();
				return Show();
			case null:
				break;
			default:
				said = "commands: click NAME, key KEYCODE, button NAME, axis NAME VALUE, aim X Y Z, wait SECONDS, show\n";
				break;
		}
		Engine.Frame();
		return said;
	}

	static string Show()
	{
		var text = new StringBuilder("scene " + Application.loadedLevelName + "\n");
		foreach (var obj in Engine.Live)
		{
			text.Append(obj.name);
			if (obj.transform.position.magnitude > 0)
				text.Append(" " + obj.transform.position);
			if (obj.tag != "Untagged")
				text.Append(" tag " + obj.tag);
			foreach (var component in obj.components)
				text.Append(component switch
				{
					Text t => " text \"" + t.text + "\"",
					Scrollbar s => " size " + s.size.ToString(CultureInfo.InvariantCulture),
					Image i => " alpha " + i.color.a.ToString("0.00", CultureInfo.InvariantCulture) + (i.overrideSprite == null ? "" : " sprite " + i.overrideSprite.name),
					AudioSource a when a.isPlaying => " playing",
					Animator a => string.Concat(a.bools.Select(b => " " + b.Key + "=" + b.Value)),
					_ => "",
				});
			text.Append('\n');
		}
		text.Append("prefs" + string.Concat(PlayerPrefs.values.Select(p => " " + p.Key + "=" + p.Value)) + "\n");
		return text.ToString();
	}
}
