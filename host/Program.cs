// The start: does the engine player's part. Loads a scene (default ALL_Game), then reads commands,
// one a line, from standard input until its end (see README).
using System;

namespace Host
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			Game.Start(args.Length > 0 ? args[0] : "ALL_Game");
			string line;
			while ((line = Console.ReadLine()) != null)
			{
				try { Game.Exec(line); }
				catch (Exception ex) { Console.WriteLine("Bad command '" + line + "': " + ex.Message); }
			}
			return 0;
		}
	}
}
