// The start: builds the game's scenes, loads Loading and plays the typed commands (see Player).
using System;
using UnityEngine;

Scenes.Register();
bool quit = false;
Application.quitting += () => quit = true;
Application.LoadLevel("Loading");
Engine.Frame();
string line;
while(!quit && (line = Console.ReadLine()) != null){
	Player.Run(line);
}
