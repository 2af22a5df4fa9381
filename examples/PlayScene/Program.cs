using System;

/// <summary>
/// Starts the game: reads commands from standard input, one a line, until the game quits or the
/// input ends.
/// </summary>
static class Program
{
	static void Main()
	{
		Host host = new Host(Console.Out);
		string line;
		while (!UnityEngine.Engine.quit && (line = Console.ReadLine()) != null)
			host.Run(line);
		UnityEngine.Engine.Flush();
	}
}
