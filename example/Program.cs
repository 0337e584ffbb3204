using System;

namespace Example
{
	/// <summary>
	/// Starts the game and reads the player's commands, one per line, until the input ends (the
	/// window closes) or the game quits.
	/// </summary>
	public static class Program
	{
		public static void Main()
		{
			new Host().Run(Console.In);
		}
	}
}
