// Stand-in for the Pascal runtime's CRT unit: only the members that src/KONDENSA.cs calls,
// on top of System.Console.
using System;

namespace CRT
{
	public static class CRT
	{
		public static void ClrScr()
		{
			Console.Clear();
		}
		// One key without echo; with piped input, the next character of the input.
		public static char ReadKey()
		{
			if (Console.IsInputRedirected)
				return (char)Console.In.Read();
			return Console.ReadKey(true).KeyChar;
		}
	}
}
