// dotnet run --project host: starts the game at the splash and plays the commands read from
// standard input, one a line, until the input ends or the game quits.
using System;
using System.IO;

var data = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "house-game");
Game.Start(data);
string line;
while (!UnityEngine.Engine.QuitRequested && (line = Console.ReadLine()) != null)
    Game.Run(line);
