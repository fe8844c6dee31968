using System;
using System.Globalization;
using System.Text;

namespace CapacitorMeter.e
{
	// Start of the system unit: numbers are written with a decimal point in any locale.
	public class h
	{
		public static void ag()
		{
			CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
			CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		}
	}
}
namespace CapacitorMeter.d
{
	// Start of the CRT unit: the console writes UTF-8.
	public class l
	{
		public static void ai()
		{
			Console.OutputEncoding = Encoding.UTF8;
		}
	}
}
