using System;
using System.IO;
using UnityEngine;

// The start: Unity's part for the game's scripts. Starts in "menu" and reads commands, one a
// line, from standard input; saves are kept beside the program.
World world = new World(Path.Combine(AppContext.BaseDirectory, "playerprefs.txt"));
Console.Write(world.Run("load menu"));
for (string line; !Host.quit && (line = Console.ReadLine()) != null;)
{
	Console.Write(world.Run(line));
}
