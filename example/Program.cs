// The text-mode player: registers the scenes, starts build index 0 and carries out the commands
// read from standard input (see README.md).
using System;
using System.Globalization;
using UnityEngine;

static class Program
{
	static void Main()
	{
		// Output formatting, such as the positions in the objects listing, then uses a decimal
		// point whatever the system's locale.
		CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Scenes.Register();
		Host.Load(0);
		string line;
		while (!Host.HasQuit && (line = Console.ReadLine()) != null)
		{
			// The line splits into at most two parts: the command and the rest. So "click 400 200"
			// gives "click" and "400 200", and a blank line gives no parts and is skipped.
			string[] words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0) continue;
			string arg = words.Length > 1 ? words[1].Trim() : string.Empty;
			switch (words[0])
			{
				case "wait": Host.Run(float.Parse(arg, CultureInfo.InvariantCulture)); break;
				case "click":
					string[] xy = arg.Split(' ', StringSplitOptions.RemoveEmptyEntries);
					Host.Click(float.Parse(xy[0], CultureInfo.InvariantCulture), float.Parse(xy[1], CultureInfo.InvariantCulture));
					break;
				case "press":
					if (!Host.Press(arg)) Console.WriteLine($"no button \"{arg}\"");
					break;
				case "tap": Host.Tap(arg); break;
				case "key": Host.Key(Enum.Parse<KeyCode>(arg)); break;
				case "load":
					// A number is taken as a build index and anything else as a scene name, so
					// "load 3" and "load menu" load the same scene.
					if (int.TryParse(arg, out int index)) Host.Load(index);
					else Host.Load(arg);
					break;
				case "gui": foreach (string s in Host.Gui()) Console.WriteLine(s); break;
				case "objects": foreach (string s in Host.Objects()) Console.WriteLine(s); break;
				case "quit": return;
				default: Console.WriteLine($"unknown command \"{words[0]}\""); break;
			}
		}
	}
}
