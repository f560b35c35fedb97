// The start: opens mainMenu, or the scene named as the one argument, then reads one command a line
// (tap NAME, hold NAME SECONDS, wait SECONDS, key escape) until the input ends or the game quits.
using System;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		Engine.Said += Console.WriteLine;
		Game.Open(args.Length > 0 ? args[0] : "mainMenu");
		Console.WriteLine(Game.Status());
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null) Console.WriteLine(Game.Run(line));
	}
}
