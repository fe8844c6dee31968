/*
 * Reads a capacitor marking code from the console and prints the capacitance in pF, nF, uF and mF,
 * repeating until ESC is pressed. All but the last digit give a picofarad base, and the last digit
 * says how many times that base is multiplied by ten. Each multiplication also removes one decimal
 * place from the nF, uF and mF output. Main calls the one-time Initialize before the
 * RunMeasurement loop. All working values live in static fields that are reset or overwritten on
 * each pass.
 */
using CRT;
using System;

namespace CapacitorMeter
{
	[Marker]
	public class CapacitorReader
	{
		public static int InputCode;
		public static int CodeTens;
		public static int CodeUnits;
		public static int StepIndex;
		public static int MicroDecimals;
		public static int NanoDecimals;
		public static int MilliDecimals;
		public static int CodeOffset;
		public static double PicoValue;
		public static double NanoValue;
		public static double MicroValue;
		public static double MilliValue;
		public static object[] SpareBufferA;
		public static object[] SpareBufferB;
		public static object[] SpareBufferC;
		public static object[] SpareBufferD;
		public static object[] SpareBufferE;
		public static object[] DisplayLines;
		public static object[] SpareBufferF;
		public static object[] SpareBufferG;
		public static object[] SpareBufferH;
		public static object[] SpareBufferI;
		public static bool IsInitialized;
		public static void RunMeasurement()
		{
			CRT.CRT.ClrScr();
			PABCSystem.PABCSystem.writeln("\"KOHДEHCATOP\" schematics.example");
			PABCSystem.PABCSystem.writeln("");
			// Each pass handles one code, and the loop repeats until ReadKey returns the Escape
			// character.
			do
			{
				PABCSystem.PABCSystem.write("Введите код конденсатора: ");
				PABCSystem.PABCSystem.read(ref InputCode);
				PABCSystem.PABCSystem.readln();
				// Any code under 100 gives a negative offset and is rejected, and the break then
				// ends RunMeasurement without waiting for ESC.
				CodeOffset = InputCode - 100;
				if (CodeOffset < 0)
				{
					PABCSystem.PABCSystem.writeln("Введен не верный код!");
					PABCSystem.PABCSystem.readln();
					break;
				}
				// For 473, CodeTens is 47 and CodeUnits is 3, so the picofarad base is 47.
				CodeTens = InputCode / 10;
				CodeUnits = InputCode % 10;
				PicoValue = CodeTens;
				NanoValue = 0.0;
				MicroValue = 0.0;
				MilliValue = 0.0;
				// These are the decimal counts for a zero multiplier, and each multiplication
				// below takes one away.
				MilliDecimals = 8;
				MicroDecimals = 5;
				NanoDecimals = 3;
				// With a zero last digit the loop below never runs, so the derived units have to
				// be computed here.
				if (CodeUnits == 0)
				{
					NanoValue = PicoValue / 1000.0;
					MicroValue = NanoValue / 1000.0;
					MilliValue = MicroValue / 1000.0;
				}
				{
					StepIndex = 1;
					int upperBound = CodeUnits;
					// The loop runs CodeUnits times: for 473 the pF value goes 470, 4700, 47000,
					// giving 47 nF, 0.047 uF and 0.000047 mF, with decimals ending at nano 0,
					// micro 2 and milli 5.
					if (StepIndex <= upperBound)
						for (;;)
						{
							PicoValue = PicoValue * 10.0;
							NanoValue = PicoValue / 1000.0;
							MicroValue = NanoValue / 1000.0;
							MilliValue = MicroValue / 1000.0;
							MicroDecimals = MicroDecimals - 1;
							NanoDecimals = NanoDecimals - 1;
							MilliDecimals = MilliDecimals - 1;
							if (StepIndex >= upperBound)
								break;
							StepIndex = StepIndex + 1;
						}
				}
				// A multiplier above 3 drives the nano count below zero, and larger ones do the
				// same to micro and milli, so each count is clamped to zero.
				if (NanoDecimals < 0) NanoDecimals = 0;
				if (MicroDecimals < 0) MicroDecimals = 0;
				if (MilliDecimals < 0) MilliDecimals = 0;
				// The warning is printed, but the values are still shown.
				if (CodeUnits > 5) PABCSystem.PABCSystem.writeln("!!!ПРЕДЕЛ ИЗМЕРЕНИЙ!!!");
				// When the second digit is non-zero, as in 47, one more micro and milli decimal
				// keeps it visible, so 0.047 uF shows with 3 places and 0.000047 mF with 6.
				if (CodeTens % 10 != 0)
				{
					MicroDecimals = MicroDecimals + 1;
					MilliDecimals = MilliDecimals + 1;
				}
				
				// The array holds value and unit label in turn, four pairs in the order pF, nF,
				// uF, mF.
				Array.Resize(ref DisplayLines, 8);
				DisplayLines[0] = PABCSystem.PABCSystem.FormatValue(PicoValue, 9, 0);
				DisplayLines[1] = "pF ";
				DisplayLines[2] = PABCSystem.PABCSystem.FormatValue(NanoValue, 9, NanoDecimals);
				DisplayLines[3] = "nF ";
				DisplayLines[4] = PABCSystem.PABCSystem.FormatValue(MicroValue, 9, MicroDecimals);
				DisplayLines[5] = "uF  ";
				DisplayLines[6] = PABCSystem.PABCSystem.FormatValue(MilliValue, 3, MilliDecimals);
				DisplayLines[7] = "mF";
				PABCSystem.PABCSystem.writeln(DisplayLines);
				PABCSystem.PABCSystem.writeln("----------------");
				PABCSystem.PABCSystem.writeln("Press any key to continue or ESC to EXIT");
			} while (!(CRT.CRT.ReadKey() == '\u001b'));
		}
		/// <summary>
		/// Because IsInitialized is set before the system and CRT units start, they start only
		/// once.
		/// </summary>
		public static void Initialize()
		{
			if (!IsInitialized)
			{
				IsInitialized = true;
				PABCSystem.PABCSystem.IsConsoleApplication = true;
				CapacitorMeter.SystemUnit.Start();
				CapacitorMeter.CrtUnit.Start();
			}
		}
		public static void Main()
		{
			Initialize();
			RunMeasurement();
		}
	}
}
namespace PABCSystem
{
	/// <summary>
	/// Typed read overloads fill a ref argument, alongside peek, single-symbol read, readln, write
	/// and writeln.
	/// </summary>
	public interface IOSystem
	{
		int peek();
		char read_symbol();
		void read(ref int x);
		void read(ref double x);
		void read(ref char x);
		void read(ref string x);
		void read(ref byte x);
		void read(ref sbyte x);
		void read(ref short x);
		void read(ref ushort x);
		void read(ref uint x);
		void read(ref long x);
		void read(ref ulong x);
		void read(ref float x);
		void read(ref bool x);
		void readln();
		void write(object obj);
		unsafe void write(void* p);
		void writeln();
	}
}
namespace CapacitorMeter
{
	/// <summary>
	/// This attribute carries no data and is applied here to CapacitorReader.
	/// </summary>
	public class MarkerAttribute : System.Attribute
	{
	}
}
