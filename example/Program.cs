// The game's start: loads the scene whose scripts the arguments name, then plays it line by line from
// standard input ("wait SECONDS", or "SCRIPT MESSAGE") and prints what it shows after each line.
using System;
using System.Globalization;

Scene scene = new Scene(args);
string line;
while (!scene.Unloaded && (line = Console.ReadLine()) != null)
{
	string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	if (words.Length != 2)
	{
		continue;
	}
	if (words[0] == "wait")
	{
		scene.Wait(double.Parse(words[1], CultureInfo.InvariantCulture));
	}
	else
	{
		scene.Send(words[0], words[1]);
	}
	scene.Show();
}
