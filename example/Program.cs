// Starts the game at the scene named on the command line (MENU1 when none is named), then plays a
// frame, or a command, for each line typed; the save is written on exit, as the engine does on quit.
using System;
using UnityEngine;

var game = new Game(Console.Out);
game.Load(Array.IndexOf(Game.Levels, args.Length > 0 ? args[0] : "MENU1"));
for (var line = Console.ReadLine(); line != null; line = Console.ReadLine()) game.Run(line);
PlayerPrefs.Save();
