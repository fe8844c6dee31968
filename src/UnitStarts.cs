using System;
using System.Globalization;
using System.Text;

namespace CapacitorMeter
{
	// Start of the system unit: numbers are written with a decimal point in any locale.
	public class SystemUnit
	{
		public static void Start()
		{
			CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
			CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		}
	}
	// Start of the CRT unit: the console writes UTF-8.
	public class CrtUnit
	{
		public static void Start()
		{
			Console.OutputEncoding = Encoding.UTF8;
		}
	}
}
