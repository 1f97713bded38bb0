// Starts the game in the host and plays it from commands on standard input, one a line.
using System;

public static class Program
{
	public static void Main()
	{
		Host host = new Host(Console.Out);
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			try { host.Run(line); }
			catch (ArgumentException e) { Console.WriteLine(e.Message); }
			catch (IndexOutOfRangeException) { Console.WriteLine("missing argument: " + line); }
			catch (FormatException) { Console.WriteLine("not a number: " + line); }
		}
	}
}
