// Plays the game in the console: one typed line at a time (see README.md), the screen after each.
using System;
using System.IO;
using UnityEngine;

var player = new Player(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "school-quiz", "PlayerPrefs.txt"));
Console.WriteLine(player.Screen());
string line;
while (!Application.quitting && (line = Console.ReadLine()) != null)
    Console.WriteLine(player.Run(line));
PlayerPrefs.Save();
