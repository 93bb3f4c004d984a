// The start: loads "newmenu", then reads the player's commands from standard input.
using System;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		Host.scenes = Scenes.Find;
		Commands.Run("load newmenu");
		string line;
		while (!Host.quit && (line = Console.ReadLine()) != null && Commands.Run(line))
		{
		}
	}
}
