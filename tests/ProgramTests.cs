/*
 * Integration tests that launch each built demo under mono with a fixed locale and time zone, feed
 * it one empty input line, and compare its standard output line by line. Root is found by climbing
 * from the test binary to the folder holding Directory.Build.props, and every executable path is
 * relative to it. Start is shared with WebTests. Tests that touch files run the program in a fresh
 * temporary directory and delete it afterwards.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

/// <summary>Each console program, run under mono as the README starts it.</summary>
public class ProgramTests
{
	public static readonly string Root = FindRoot();

	private static string FindRoot()
	{
		var Dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
		while (!File.Exists(Path.Combine(Dir.FullName, "Directory.Build.props"))) Dir = Dir.Parent;
		return Dir.FullName;
	}

	public static Process Start(string File, string Arguments, string WorkingDirectory, string TimeZone = null)
	{
		var Info = new ProcessStartInfo(File, Arguments) {
			UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true,
			RedirectStandardError = true, StandardOutputEncoding = Encoding.UTF8, WorkingDirectory = WorkingDirectory
		};
		// Fixes the child's locale to C with UTF-8, matching the UTF-8 decoding set for its
		// standard output.
		Info.EnvironmentVariables["LANG"] = "C.UTF-8";
		if (TimeZone != null) Info.EnvironmentVariables["TZ"] = TimeZone;
		return Process.Start(Info);
	}

	// Runs the program, in a time zone away from UTC, with one empty input line and returns the lines it printed.
	private static string[] Run(string Exe, string WorkingDirectory = null)
	{
		using (Process P = Start("mono", "\"" + Path.Combine(Root, Exe) + "\"", WorkingDirectory ?? Root, "Asia/Tokyo")) {
			// The empty line answers the program's final read. Closing input means any further
			// read meets end of input instead of waiting.
			P.StandardInput.WriteLine();
			P.StandardInput.Close();
			string Output = P.StandardOutput.ReadToEnd();
			string Errors = P.StandardError.ReadToEnd();
			Assert.True(P.WaitForExit(60000));
			// Standard error becomes the failure message, so a crash shows its cause.
			Assert.True(P.ExitCode == 0, Errors);
			// Drops carriage returns and trailing newlines before splitting, so there is no empty
			// last element while blank lines inside are kept.
			return Output.Replace("\r", "").TrimEnd('\n').Split('\n');
		}
	}

	private static string TempDir()
	{
		string Dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(Dir);
		return Dir;
	}

	[Fact]
	public void DataTimeFormatesDemo()
	{
		// One second early, since the R and u strings drop fractions of a second and a parsed time
		// can fall before the exact start.
		DateTime Before = DateTime.UtcNow.AddSeconds(-1);
		string[] Lines = Run("003_Borland/src/DataTimeFormatesDemo/bin/Debug/net48/DataTimeFormatesDemo.exe");
		// Index 7 is the letter after "Формат " (six letters and a space); the checks below skip
		// "Формат X: " with Substring(10).
		Assert.Equal("d D f F g G t T M R s u Y".Split(' '), Lines.Select(L => L.Substring(7, 1)));
		Assert.All(Lines, L => Assert.StartsWith("Формат ", L));
		Assert.Matches(@"^Формат s: \d{4}-\d\d-\d\dT\d\d:\d\d:\d\d$", Lines[10]);
		Assert.Matches(@"^Формат u: \d{4}-\d\d-\d\d \d\d:\d\d:\d\dZ$", Lines[11]);
		// R and u name universal time: the local time converted, not relabelled.
		foreach (string Line in new[] { Lines[9], Lines[11] })
			Assert.InRange(DateTime.ParseExact(Line.Substring(10), Line.Substring(7, 1), CultureInfo.InvariantCulture,
				DateTimeStyles.AdjustToUniversal), Before, DateTime.UtcNow);
	}

	[Fact]
	public void SplitDemo()
	{
		Assert.Equal(new[] { "Система", "пограммирования", "Delphi", "2005", "Система пограммирования Delphi 2005" },
			Run("004_SplitDemoUnits/src/bin/Debug/net48/SplitDemo.exe"));
	}

	[Fact]
	public void ConvertTypesDemo()
	{
		Assert.Equal(new[] { "123456", "True" }, Run("005_ConvertTypesDemoUnits/src/bin/Debug/net48/ConvertTypesDemo.exe"));
	}

	[Fact]
	public void StrBuilder()
	{
		string Line = Run("007_StrBuilderUnits/src/bin/Debug/net48/StrBuilder.exe").Single();
		// Capacity depends on how the builder grew, so any number is accepted.
		Assert.Matches(@"^Достаточно длинная строка\. Длина:26 Емкость:\d+$", Line);
	}

	[Fact]
	public void GetDirInfo()
	{
		string Dir = TempDir();
		// On Unix the backslashes are ordinary characters, so this makes one directory literally
		// named C:\Program Files inside the working directory.
		Directory.CreateDirectory(Path.Combine(Dir, @"C:\Program Files"));
		string[] Lines = Run("008_GetDirInfoUnits/src/bin/Debug/net48/GetDirInfo.exe", Dir);
		Directory.Delete(Dir, true);
		Assert.Equal(9, Lines.Length);
		// The labels are right-aligned so that every colon falls in column 29; e.g. 26 spaces plus
		// "Имя" is 29 characters.
		Assert.All(Lines, L => Assert.Equal(':', L[29]));
		Assert.Equal(new string(' ', 26) + @"Имя:C:\Program Files", Lines[1]);
		Assert.EndsWith("Признак существования:True", Lines[4]);
		Assert.EndsWith("Атрибуты:Directory", Lines[8]);
	}

	[Fact]
	public void NumericFormatsDemo()
	{
		// The separators and the ¤ currency sign match the invariant culture's.
		Assert.Equal(new[] { "Формат E: 3.141593e+006", "Формат F: 3141592.65", "Формат G: 3141592.654",
			"Формат N: 3,141,592.65", "Формат C: ¤3,141,593" },
			Run("009_Borland/src/NumericFormatsDemo/bin/Debug/net48/NumericFormatsDemo.exe"));
	}

	[Fact]
	public void SerialDemo()
	{
		string Dir = TempDir();
		string[] Lines = Run("011_Borland/src/SerialDemo/bin/Debug/net48/SerialDemo.exe", Dir);
		// The program writes books.dat into its working directory.
		Assert.True(File.Exists(Path.Combine(Dir, "books.dat")));
		Directory.Delete(Dir, true);
		// Three books of four lines each, separated by two blank lines, make 14; the trailing
		// blank is trimmed by Run.
		Assert.Equal(14, Lines.Length);
		Assert.Equal("        Автор: Троелсен Э.", Lines[0]);
		Assert.Equal("     Название: C# и платформа .NET", Lines[1]);
		Assert.Equal("       Изд-во: Питер", Lines[2]);
		Assert.Equal("          Год: 2005", Lines[3]);
		Assert.Equal("", Lines[4]);
		Assert.Equal("     Название: ASP.NET. Искусство содания web-сайтов", Lines[6]);
		Assert.Equal("       Изд-во: РОСМЭН", Lines[12]);
	}

	[Fact]
	public void TrimDemo()
	{
		Assert.Equal(new[] { "3456789", "1236789", "PASCAL" }, Run("012_TrimDemoUnits/src/bin/Debug/net48/TrimDemo.exe"));
	}
}
