// The start: does the engine's part for the scripts in src/. Each argument is one GameObject,
// "Name=A,B,..." or "A,B,..." (then named after A); it loads them as a scene, runs a frame, prints
// the screen, then reads one command a line (click X Y, type TEXT, scroll X Y DY, wait SECONDS)
// and prints the screen after each. When a level is asked for it prints it and ends.
using System.Globalization;
using UnityEngine;

var objects = new List<GameObject>();
foreach (var arg in args)
{
	var named = arg.Split('=', 2);
	var parts = named[^1].Split(',');
	var types = parts.Select(part => typeof(GameManager).Assembly.GetType(part) ?? typeof(Engine).Assembly.GetType("UnityEngine." + part)).ToArray();
	int unknown = Array.FindIndex(types, type => type == null || !type.IsSubclassOf(typeof(Component)));
	if (unknown >= 0)
	{
		Console.Error.WriteLine($"no script or engine part named {parts[unknown]}");
		return 1;
	}
	objects.Add(Engine.Create(named.Length == 2 ? named[0] : parts[0], types));
}
Engine.Load(objects.ToArray());
Engine.Frame();
Show();
string line;
while (Engine.Level == null && (line = Console.ReadLine()) != null)
{
	var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	float Number(int i) => float.Parse(words[i], CultureInfo.InvariantCulture);
	try
	{
		switch (words.FirstOrDefault())
		{
			case "click": Engine.Click(Number(1), Number(2)); break;
			case "type": Engine.Type(line.Substring(Math.Min(line.Length, 5)).Replace("\\b", "\b")); break;
			case "scroll": Engine.Scroll(Number(1), Number(2), Number(3)); break;
			case "wait": Engine.Wait(Number(1)); break;
			default: Console.Error.WriteLine("commands: click X Y, type TEXT, scroll X Y DY, wait SECONDS"); continue;
		}
	}
	catch (Exception e) when (e is FormatException or IndexOutOfRangeException)
	{
		Console.Error.WriteLine($"{line}: give numbers, as in click 200 465");
		continue;
	}
	Show();
}
if (Engine.Level != null)
	Console.WriteLine("level: " + Engine.Level);
return 0;

static void Show()
{
	Console.WriteLine("-- screen");
	foreach (var draw in Engine.Drawn)
		Console.WriteLine(draw);
}
