// The host example: plays the engine's part for the game, then reads commands, one a line, from
// standard input until Application.Quit or the end of input.
using System;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		Host.Launch(args.Length > 0 ? Enum.Parse<Version>(args[0]) : Version.Google);
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null)
		{
			Host.Run(line);
		}
	}
}
