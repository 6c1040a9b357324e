// The start: opens the boot scene, then reads one command a line from standard input (see Game.Run)
// and runs one frame after each, until the input ends or the game quits.
using System;
using StandIn;

Game.Start();
string line;
while (!Engine.Quit && (line = Console.ReadLine()) != null)
    Game.Run(line);
