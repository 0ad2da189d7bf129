/*
 * Holds SysUtils' static start-up and its date-time formatting. DateTimeToString converts the
 * TDateTime back to DateTime and hands it to AppendDateTime, which walks the format from left to
 * right. Each step reads one run of a repeated letter, compared in lower case, appends the
 * matching field or a name from the month and day arrays, and advances by the characters it used.
 * The output depends on shared static settings (separators, names, AM/PM strings, ShortDateFormat,
 * LongTimeFormat), so changing them changes every later call.
 */
namespace Borland.Vcl.Units
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Text;
	using Borland.Delphi;

	public sealed partial class SysUtils {
		/// <summary>
		/// Runs the System unit first, makes the name arrays that GetFormatSettings fills, then
		/// initializes the locale settings.
		/// </summary>
		static SysUtils() {
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			SysUtils.ShortMonthNames = new string[12];
			SysUtils.LongMonthNames = new string[12];
			SysUtils.ShortDayNames = new string[7];
			SysUtils.LongDayNames = new string[7];
			// Days per month: row 0 is for common years, row 1 for leap years with a 29-day
			// February.
			SysUtils.MonthDays = new ushort[][] {
				new ushort[] { 31, 28, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31 },
				new ushort[] { 31, 29, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31 }
			};
			SysUtils.Initialize();
		}

		/// <summary>
		/// Parses through TryStrToInt. On failure it throws a FormatException whose message quotes
		/// the input, e.g. 'x1' is not a valid integer value.
		/// </summary>
		public static int StrToInt(string S) {
			int Result;
			if (!SysUtils.TryStrToInt(S, out Result))
				throw new FormatException(SysUtils.QuotedStr(S, '\'') + " is not a valid integer value");
			return Result;
		}

		/// <summary>
		/// Formats DateTime in the notation that ConvertClrDateTimeFormat produces; letters may be
		/// in either case, and h and hh count 12 hours when ampm or a/p appears.
		/// </summary>
		public static void DateTimeToString(ref string Result, string Format, TDateTime DateTime) {
			var SB = new StringBuilder();
			AppendDateTime(SB, Format ?? "", (DateTime)DateTime);
			Result = SB.ToString();
		}

		private static void AppendDateTime(StringBuilder SB, string F, DateTime DT) {
			string Lower = F.ToLowerInvariant();
			// Decided once for the whole format, so an ampm anywhere makes every h and hh count 12
			// hours.
			bool Clock12 = Lower.Contains("ampm") || Lower.Contains("a/p");
			int I = 0;
			while (I < F.Length) {
				char C = Lower[I];
				// N becomes the length of the run of one letter starting at I, in either case;
				// e.g. "MMM" gives 3.
				int N = 1;
				while (I + N < F.Length && Lower[I + N] == C) N++;
				switch (C) {
					case 'd':
						// Longer runs are split: "ddddd" prints the long day name, then the day
						// number for the fifth d.
						N = Math.Min(N, 4);
						SB.Append(N == 1 ? DT.Day.ToString() : N == 2 ? DT.Day.ToString("00")
							: N == 3 ? ShortDayNames[(int)DT.DayOfWeek] : LongDayNames[(int)DT.DayOfWeek]);
						break;
					case 'm':
						N = Math.Min(N, 4);
						SB.Append(N == 1 ? DT.Month.ToString() : N == 2 ? DT.Month.ToString("00")
							: N == 3 ? ShortMonthNames[DT.Month - 1] : LongMonthNames[DT.Month - 1]);
						break;
					case 'y':
						// y is not capped: any run of three or more is consumed whole and prints
						// four digits, e.g. 2024; one or two y print 24.
						SB.Append(N <= 2 ? (DT.Year % 100).ToString("00") : DT.Year.ToString("0000"));
						break;
					case 'h':
						N = Math.Min(N, 2);
						// Maps 0 to 12 and 13–23 to 1–11: 14 gives (25 % 12) + 1 = 2, and 0 gives
						// 12.
						int Hour = Clock12 ? (DT.Hour + 11) % 12 + 1 : DT.Hour;
						SB.Append(Hour.ToString(N == 1 ? "0" : "00"));
						break;
					case 'n':
						N = Math.Min(N, 2);
						SB.Append(DT.Minute.ToString(N == 1 ? "0" : "00"));
						break;
					case 's':
						N = Math.Min(N, 2);
						SB.Append(DT.Second.ToString(N == 1 ? "0" : "00"));
						break;
					case 'z':
						// A run of two becomes 1, so the second z starts a new run: with 45 ms,
						// "zz" prints "4545".
						N = N >= 3 ? 3 : 1;
						SB.Append(DT.Millisecond.ToString(N == 1 ? "0" : "000"));
						break;
					case 'a':
						N = 1;
						if (string.CompareOrdinal(Lower, I, "ampm", 0, 4) == 0) {
							SB.Append(DT.Hour < 12 ? TimeAMString : TimePMString);
							N = 4;
						} else if (string.CompareOrdinal(Lower, I, "a/p", 0, 3) == 0) {
							// The letter comes from F, not Lower, so the format's case is kept:
							// "A/P" prints A or P.
							SB.Append(DT.Hour < 12 ? F[I] : F[I + 2]);
							N = 3;
						} else {
							SB.Append(F[I]);
						}
						break;
					case 'c':
						N = 1;
						// Expands recursively with its own format, so Clock12 there comes from
						// LongTimeFormat, not from the outer format.
						AppendDateTime(SB, ShortDateFormat + " " + LongTimeFormat, DT);
						break;
					case '/':
						N = 1;
						// The / and : in a format print the current separators, not themselves;
						// quote them to keep them literal.
						SB.Append(DateSeparator);
						break;
					case ':':
						N = 1;
						SB.Append(TimeSeparator);
						break;
					case '\'':
					case '"':
						// Quoted text is copied without its quotes; an unclosed quote runs to the
						// end of the format.
						int Close = F.IndexOf(F[I], I + 1);
						if (Close < 0) Close = F.Length;
						SB.Append(F, I + 1, Close - I - 1);
						// Steps past the closing quote, or to the end when there is none: for
						// "'ab' x" at I=0, Close is 3 and N is 4.
						N = Math.Min(Close + 1, F.Length) - I;
						break;
					default:
						// Any other character is copied verbatim, the whole run at once.
						SB.Append(F, I, N);
						break;
				}
				I += N;
			}
		}
	}
}
