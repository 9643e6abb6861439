// The host's part: lays out the menu scene, starts LiveMenu and turns typed lines into frames. A
// LiveMenu method name taps the button wired to it, "escape" presses Escape and "wait S" lets S
// seconds of game time pass. After each frame it prints the log's new lines, the objects shown (+)
// and hidden (-), and the loading bar's x scale while a level loads.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

LiveMenu menu = MenuScene.Build();
Host.Frame();
Console.WriteLine("shown: " + string.Join(" ", MenuScene.Objects.Where(o => o.activeSelf).Select(o => o.name)));
Dictionary<GameObject, bool> shown = MenuScene.Objects.ToDictionary(o => o, o => o.activeSelf);
int logged = Host.Log.Count;
string line;
while ((line = Console.ReadLine()) != null)
{
	line = line.Trim();
	float seconds = Host.FrameTime;
	if (line == "escape")
	{
		Host.Press(KeyCode.Escape);
	}
	else if (line.StartsWith("wait "))
	{
		seconds = float.Parse(line.Substring(5), CultureInfo.InvariantCulture);
	}
	else if (line != "")
	{
		menu.gameObject.SendMessage(line);
	}
	Console.WriteLine("> " + line);
	for (int frame = 0; frame < Host.Frames(seconds); frame++)
	{
		Host.Frame();
		Host.Log.Skip(logged).ToList().ForEach(entry => Console.WriteLine("  " + entry));
		logged = Host.Log.Count;
		string changes = string.Join(" ", MenuScene.Objects.Where(o => shown[o] != o.activeSelf).Select(o => (o.activeSelf ? "+" : "-") + o.name));
		MenuScene.Objects.ForEach(o => shown[o] = o.activeSelf);
		if (changes != "")
		{
			Console.WriteLine("  " + changes);
		}
		if (menu.Loading != null)
		{
			Console.WriteLine("  bar " + menu.LoadingBarFG.transform.localScale.x.ToString("0.00", CultureInfo.InvariantCulture));
		}
		if (Host.HasQuit)
		{
			Console.WriteLine("The game has quit.");
			return;
		}
		if (Host.LoadedScene >= 0)
		{
			Console.WriteLine("Scene " + Host.LoadedScene + " has loaded; the level scenes are not part of this project.");
			return;
		}
	}
}
Console.WriteLine("End of input.");
