/*
 * Runs the built program as a child process with piped input under a Russian locale, then checks
 * its console text: each code is shown in four units until Escape, and a code below 100 prints an
 * error message and no values.
 */
using System.Diagnostics;
using CapacitorMeter;
using Xunit;

public class CapacitorReaderTests
{
	// Runs the program as a user does, in a Russian locale, and returns all it printed.
	static string Run(string input)
	{
		ProcessStartInfo start = new ProcessStartInfo("dotnet", typeof(CapacitorReader).Assembly.Location)
		{
			RedirectStandardInput = true,
			RedirectStandardOutput = true,
		};
		start.Environment["LANG"] = "ru_RU.UTF-8";
		// Removing LC_ALL lets LANG decide the locale, so the asserted decimal points show the
		// culture override works.
		start.Environment.Remove("LC_ALL");
		using Process program = Process.Start(start);
		program.StandardInput.Write(input);
		// Closing input gives end of input, so reads cannot wait forever.
		program.StandardInput.Close();
		string output = program.StandardOutput.ReadToEnd();
		Assert.True(program.WaitForExit(30000));
		Assert.Equal(0, program.ExitCode);
		return output;
	}

	[Fact]
	public void ShowsEachCodeUntilEscape()
	{
		// The Escape character ends the loop.
		string output = Run("473\n 100\n 106\n\u001b");
		Assert.Contains("Введите код конденсатора: ", output);
		Assert.Contains("    47000pF        47nF     0.047uF  0.000047mF\n", output);
		Assert.Contains("       10pF     0.010nF   0.00001uF  0.00000001mF\n", output);
		Assert.Contains("!!!ПРЕДЕЛ ИЗМЕРЕНИЙ!!!\n 10000000pF     10000nF        10uF  0.01mF\n", output);
	}

	[Fact]
	public void RefusesCodeBelow100AndEnds()
	{
		string output = Run("99\n\n");
		Assert.Contains("Введен не верный код!", output);
		Assert.DoesNotContain("pF", output);
	}
}
