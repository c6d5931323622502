using System;

// Starts the game and plays the phone and the player: one typed line a command, until end of input.
public static class Program {

	public static void Main () {
		var host = new Host(Console.Out);
		string line;
		while ((line = Console.ReadLine()) != null)
			host.Run(line);
	}
}
