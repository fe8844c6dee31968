// Stand-in for the Pascal runtime's system unit (PABCSystem): only the members that
// src/KONDENSA.cs calls, on top of System.Console.
using System;
using System.Text;

namespace PABCSystem
{
	public static class PABCSystem
	{
		public static bool IsConsoleApplication;
		public static void write(params object[] values)
		{
			foreach (object value in values)
				Console.Write(value);
		}
		public static void writeln(params object[] values)
		{
			write(values);
			Console.WriteLine();
		}
		// As Pascal's read of an integer: white space and line ends are skipped, the rest of
		// the line stays unread.
		public static void read(ref int x)
		{
			while (char.IsWhiteSpace((char)Console.In.Peek()))
				Console.In.Read();
			StringBuilder text = new StringBuilder();
			if ((char)Console.In.Peek() is '-' or '+')
				text.Append((char)Console.In.Read());
			while (char.IsDigit((char)Console.In.Peek()))
				text.Append((char)Console.In.Read());
			x = int.Parse(text.ToString());
		}
		public static void readln()
		{
			Console.In.ReadLine();
		}
		// As Pascal's value:width:decimals; a wider value is never cut.
		public static string FormatValue(double value, int width, int decimals)
		{
			return value.ToString("F" + decimals).PadLeft(width);
		}
	}
}
