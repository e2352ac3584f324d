// The start: builds the game's scene, runs one frame, then plays it from typed commands, one a
// line, until the input ends. README.md lists the commands.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

// Build runs before the first frame so that the frame, and every command after it, finds the
// objects gameScene made.
gameScene.Build();
Engine.Frame();
string line;
// ReadLine gives null only when the input ends, which ends the loop; blank lines go on to the next
// read.
while ((line = Console.ReadLine()) != null)
{
	// RemoveEmptyEntries treats any run of spaces as one gap, so a line of spaces alone gives no
	// words.
	var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	if (words.Length == 0)
		continue;
	var command = words[0];
	// Only click (one name), touch and leave (two names) look names up; every other command finds
	// nothing. Take stops early when fewer names are typed, so "click" alone finds none and, with
	// found.Length 0, reaches the unknown-command line. GameObject.Find gives null for a name no
	// active object has.
	var found = words.Skip(1).Take(command == "click" ? 1 : command == "touch" || command == "leave" ? 2 : 0).Select(GameObject.Find).ToArray();
	// The first null marks the first name not found; it sits one word later in words, after the
	// command.
	var missing = Array.IndexOf(found, null);
	if (missing >= 0)
		Console.WriteLine("no active object named " + (words.Length > missing + 1 ? words[missing + 1] : "(none given)"));
	else if (command == "frames" && words.Length == 2 && int.TryParse(words[1], out var count))
	{
		// A count of zero or less runs no frame but still prints the time.
		for (int i = 0; i < count; i++)
			Engine.Frame();
		// The invariant culture keeps a dot as the decimal mark, as in "time 1.00".
		Console.WriteLine("time " + Time.time.ToString("0.00", CultureInfo.InvariantCulture));
	}
	else if (command == "click" && found.Length == 1)
	{
		Engine.Click(found[0]);
		Engine.Frame();
		Console.WriteLine("clicked " + found[0].name);
	}
	else if ((command == "press" || command == "release") && words.Length == 2)
	{
		// Pressing or releasing runs no frame; the button state counts from the next frames
		// command.
		Engine.SetButton(words[1], command == "press");
		Console.WriteLine(words[1] + (command == "press" ? " held" : " let go"));
	}
	else if (command == "axis" && words.Length == 3 && float.TryParse(words[2], NumberStyles.Float, CultureInfo.InvariantCulture, out var value))
	{
		// The value was parsed with the invariant culture, so "0.5" reads the same on every
		// machine.
		Engine.SetAxis(words[1], value);
		Console.WriteLine(words[1] + " " + value.ToString(CultureInfo.InvariantCulture));
	}
	else if ((command == "touch" || command == "leave") && found.Length == 2)
	{
		// The last argument is true for touch and false for leave.
		Engine.Touch(found[0], found[1], command == "touch");
		Engine.Frame();
		Console.WriteLine(found[0].name + (command == "touch" ? " touches " : " leaves ") + found[1].name);
	}
	else if (command == "gui")
		foreach (var label in Engine.Labels)
			Console.WriteLine(label.position.x + " " + label.position.y + " " + label.text);
	else if (command == "look" && words.Length == 2)
	{
		// Names match by prefix, so "look star" lists star1, star2 and any of their clones;
		// FindObjectsOfType sees active objects only.
		var seen = UnityEngine.Object.FindObjectsOfType<GameObject>().Where(o => o.name.StartsWith(words[1])).ToArray();
		foreach (var seenObject in seen)
		{
			var position = seenObject.transform.position;
			var renderer = seenObject.GetComponent<SpriteRenderer>();
			// An object without a SpriteRenderer prints "-" as its sprite and 0 as its order.
			Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0} at ({1:0.###}, {2:0.###}) rotation {3:0.#} scale {4:0.##} sprite {5} order {6}", seenObject.name, position.x, position.y,
				seenObject.transform.rotation.eulerAngles.z, seenObject.transform.localScale.x, renderer?.sprite?.name ?? "-", renderer?.sortingOrder ?? 0));
		}
		Console.WriteLine(seen.Length + " found");
	}
	else
		Console.WriteLine("unknown command: " + line.Trim());
}
