/*
 * Fills global locale, number, date/time and file-path settings as static fields, taking them from
 * the current thread culture and the Win32 API. Initialize fixes the order. InitPlatformId fills
 * the Win32 version fields first, then InitFileChars copies the path characters. GetFormatSettings
 * then calls InitSysLocale, which reads those version fields and may build LeadBytes, before it
 * copies the culture data. ConvertClrDateTimeFormat turns .NET date/time patterns into the letter
 * scheme stored in ShortDateFormat and its siblings, and its one-letter cases read those same
 * fields.
 */
namespace Borland.Vcl.Units
{
	using System;
	using System.Globalization;
	using System.IO;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using System.Security;
	using System.Security.Permissions;
	using System.Text;
	using System.Threading;

	public sealed partial class SysUtils {
		public static string CurrencyString;
		public static System.Byte CurrencyFormat;
		public static System.Byte NegCurrFormat;
		public static string ThousandSeparator;
		public static string DecimalSeparator;
		public static System.Byte CurrencyDecimals;
		public static string DateSeparator;
		public static string ShortDateFormat;
		public static string LongDateFormat;
		public static string TimeSeparator;
		public static string TimeAMString;
		public static string TimePMString;
		public static string ShortTimeFormat;
		public static string LongTimeFormat;
		public static string[] ShortMonthNames;
		public static string[] LongMonthNames;
		public static string[] ShortDayNames;
		public static string[] LongDayNames;
		/// <summary>
		/// Assigned by InitSysLocale, which keeps its built-in defaults when the thread culture
		/// reports an LCID of zero.
		/// </summary>
		public static TSysLocale SysLocale;
		public static System.UInt16 TwoDigitYearCenturyWindow;
		public static string ListSeparator;
		public static readonly System.UInt16[][] MonthDays;
		public static string HexDisplayPrefix;
		public static System.Char PathDelim;
		public static System.Char DriveDelim;
		public static System.Char PathSep;
		/// <summary>
		/// Bit set built by InitLeadBytes. It is left as it was when InitSysLocale takes neither
		/// path that calls it.
		/// </summary>
		public static System.Byte[] LeadBytes;
		public static string EmptyStr;
		public static string EmptyWideStr;
		/// <summary>
		/// These Win32 version fields keep their previous values when GetVersionEx fails in
		/// InitPlatformId.
		/// </summary>
		public static int Win32Platform;
		public static int Win32MajorVersion;
		public static int Win32MinorVersion;
		public static int Win32BuildNumber;
		public static string Win32CSDVersion;
		internal static readonly string[] FormatNames;
		internal static readonly float FMSecsPerDay;
		internal static readonly int IMSecsPerDay;
		internal static readonly FileAccess[] FileAccessModes;
		internal static readonly FileShare[] FileShareModes;
		internal static readonly SeekOrigin[] SeekOrigins;
		/// <summary>
		/// Null until InitLocaleOverride runs. After a run that does not throw, it holds either the
		/// registry override or the current UI culture.
		/// </summary>
		internal static System.Globalization.CultureInfo OverrideUICulture;
		/// <summary>
		/// Doubles each QuoteChar inside S and wraps the result in QuoteChar, so it's quoted with '
		/// gives 'it''s'.
		/// </summary>
		public static string QuotedStr([In] string S, char QuoteChar) {
			string QuotedStr;
			{
				int I;
				var SB = new System.Text.StringBuilder(S);
				// Walks backwards so each insertion lands before indices still to be visited.
				// Walking forwards, the inserted copy would push the original quote to the next
				// index, and the loop would meet it again forever.
				for (I = (SB.Length - 1); I >= 0; I--) {
					if (SB[I] == QuoteChar) SB.Insert(I, QuoteChar.ToString());
				}
				SB.Insert(0, QuoteChar);
				SB.Append(QuoteChar);
				QuotedStr = SB.ToString();
			}
			return QuotedStr;
		}

		public static string IntToStr(int Value) {
			string IntToStr;
			 {
				IntToStr = Convert.ToString(Value);
			}
			return IntToStr;
		}

		/// <summary>
		/// Falls back to Default whenever TryStrToInt reports failure, discarding whatever value
		/// the failed parse produced.
		/// </summary>
		public static int StrToIntDef([In] string S, int Default) {
			int Result;
			{
				if (!SysUtils.TryStrToInt(S, out Result)) Result = Default;
			}
			return Result;
		}

		/// <summary>
		/// Treats the position E left by ValInt as the error flag, where zero means success. Value
		/// is assigned whatever ValInt returns, even when parsing fails.
		/// </summary>
		public static bool TryStrToInt([In] string S, out int Value) {
			bool TryStrToInt;
			{
				int E = default(int);
				Value = Delphi.Units.System.ValInt(S, ref E);
				TryStrToInt = (E == 0);
			}
			return TryStrToInt;
		}

		/// <summary>
		/// Each call consumes exactly one input character whatever S holds, so one letter can
		/// expand to several, as 't' does to "a/p".
		/// </summary>
		internal static int AddStringToFormat(System.Text.StringBuilder SB, int I, string S) {
			int AddStringToFormat;
			 {
				SB.Append(S);
				AddStringToFormat = I + 1;
			}
			return AddStringToFormat;
		}

		/// <summary>
		/// Null and empty input both give an empty string, because FmtLen becomes 0 through the
		/// null-conditional length.
		/// </summary>
		public static string ConvertClrDateTimeFormat([In] string Format) {
			string ConvertClrDateTimeFormat;
			{
				var F = Format;
				var FmtLen = F?.Length ?? 0;
				if (FmtLen == 0) {
					ConvertClrDateTimeFormat = "";
				} else if (FmtLen == 1) {
					System.Globalization.DateTimeFormatInfo Fmt = System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat;
					switch (F[0]) {
						case 'd':
							ConvertClrDateTimeFormat = ShortDateFormat;
							break;
						case 'D':
							ConvertClrDateTimeFormat = LongDateFormat;
							break;
						case 'f':
							ConvertClrDateTimeFormat = LongDateFormat + " " + ShortTimeFormat;
							break;
						case 'F' :
						case 'U' :
							ConvertClrDateTimeFormat = LongDateFormat + " " + LongTimeFormat;
							break;
						case 'g':
							ConvertClrDateTimeFormat = ShortDateFormat + " " + ShortTimeFormat;
							break;
						case 'G':
							ConvertClrDateTimeFormat = "c";
							break;
						case 'M' :
						case 'm' :
							ConvertClrDateTimeFormat = SysUtils.ConvertClrDateTimeFormat(Fmt.MonthDayPattern);
							break;
						case 'R' :
						case 'r' :
							ConvertClrDateTimeFormat = SysUtils.ConvertClrDateTimeFormat(Fmt.RFC1123Pattern);
							break;
						case 's':
							ConvertClrDateTimeFormat = SysUtils.ConvertClrDateTimeFormat(Fmt.SortableDateTimePattern);
							break;
						case 't':
							ConvertClrDateTimeFormat = ShortTimeFormat;
							break;
						case 'T':
							ConvertClrDateTimeFormat = LongTimeFormat;
							break;
						case 'u':
							ConvertClrDateTimeFormat = SysUtils.ConvertClrDateTimeFormat(Fmt.UniversalSortableDateTimePattern);
							break;
						case 'Y' :
						case 'y' :
							ConvertClrDateTimeFormat = SysUtils.ConvertClrDateTimeFormat(Fmt.YearMonthPattern);
							break;
						default :
							ConvertClrDateTimeFormat = "";
							break;
					}
				} else {
					// Longer strings are scanned with a 1-based index I, so F[I - 1] is the
					// current character and F[I] the next. For example, "h:mm tt" becomes "h:nn
					// ampm", and "dd/MM/yyyy" comes out unchanged.
					var SB = new StringBuilder(FmtLen);
					{
						int I = 1;
						while (I <= FmtLen) {
							switch ( F[I - 1]) {
								// '%' and 'z' produce no output; they only advance I.
								case '%' :
								case 'z' :
									I++;
								break;
								// A backslash escapes the next character by quoting it, so \h
								// becomes 'h'. A backslash at the very end is copied as is.
								case '\\' :
									if (I < FmtLen) {
										SB.Append(QuotedStr(Delphi.Units.System.CharToString(F[I]), '\''));
										I += 2;
									} else {
										I = SysUtils.AddStringToFormat(SB, I, @"\");
									}
								break;
								// Quoted text is copied through to the closing quote. An unclosed
								// quote copies the rest of the string and adds no closing quote.
								case '\'' :
									I = SysUtils.AddStringToFormat(SB, I, "'");
									while (I <= FmtLen && F[I - 1] != '\'') {
										I = SysUtils.AddStringToFormat(SB, I, Delphi.Units.System.CharToString(F[I - 1]));
									}
									if (I <= FmtLen) {
										I = SysUtils.AddStringToFormat(SB, I, "'");
									}
								break;
								// Any run of 'f' becomes a single "zzz", so "f" and "fff" give the
								// same output.
								case 'f' :
									SB.Append("zzz");
									while ((I <= FmtLen) && (F[I - 1] == 'f')) I++;
								break;
								case 'm' :
									I = SysUtils.AddStringToFormat(SB, I, "n");
								break;
								case 't' :
									// "tt" becomes "ampm" and consumes both letters, while a
									// single 't' becomes "a/p".
									if (I < FmtLen && F[I] == 't') {
										SB.Append("ampm");
										I += 2;
									} else {
										I = SysUtils.AddStringToFormat(SB, I, "a/p");
									}
								break;
								case 'y' :
									// A 'y' followed by some other character becomes "yy".
									// Otherwise the run of 'y' is copied letter for letter, so
									// "yyyy" stays "yyyy" and a lone 'y' at the end stays "y".
									if (I < FmtLen && F[I] != 'y') {
										I = SysUtils.AddStringToFormat(SB, I, "yy");
									} else {
										while ((I <= FmtLen) && (F[I - 1] == 'y'))
											I = SysUtils.AddStringToFormat(SB, I, "y");
									}
								break;
								default:
									I = SysUtils.AddStringToFormat(SB, I, Delphi.Units.System.CharToString(F[I - 1]));
								break;
							}
						}
					}
					ConvertClrDateTimeFormat = SB.ToString();
				}
			}
			return ConvertClrDateTimeFormat;
		}

		private class TSystemLocale {
			private TSysLocale TSysLocale;
			private System.UInt16[] TDayTable;
		}
		/// <summary>
		/// Reads a locale value as text into a 7-character buffer and parses it as an integer.
		/// Empty or unparsable text falls back to the GetACP result.
		/// </summary>
		internal static int LCIDToCodePage(uint ALcid) {
			int LCIDToCodePage;
			{
				var Buffer = new System.Text.StringBuilder(7);
				Borland.Vcl.Units.Windows.GetLocaleInfo(ALcid, 4100u, Buffer, Buffer.Capacity);
				LCIDToCodePage = SysUtils.StrToIntDef(Buffer.ToString(), (int)Borland.Vcl.Units.Windows.GetACP());
			}
			return LCIDToCodePage;
		}

		/// <summary>
		/// LeadByte is read as pairs of low and high bounds, and scanning stops at a pair of zeros.
		/// Every byte from low to high inclusive goes to IncludeInSet, so the pair (10, 12) visits 10,
		/// 11 and 12. A pair with high below low is skipped.
		/// </summary>
		internal static void InitLeadBytes([In] ref _init_proc_vars s) {
			// Looks up the code page for SysLocale.DefaultLCID, so DefaultLCID must already be
			// set, as InitSysLocale does before calling.
			Borland.Vcl.Units.Windows.GetCPInfo((uint)SysUtils.LCIDToCodePage((uint)SysUtils.SysLocale.DefaultLCID), out s.AnsiCPInfo);
			{
				int J = 0;
				// At most six pairs are read, for J of 0, 2, 4, 6, 8 and 10.
				while ((J < 12) && ((s.AnsiCPInfo.LeadByte[J] | s.AnsiCPInfo.LeadByte[J + 1]) != 0)) {
					byte I = s.AnsiCPInfo.LeadByte[J];
					
					byte M = s.AnsiCPInfo.LeadByte[J + 1];
					var N = I;
					if (M >= N) {
						// High is raised to one past the range. For a high of 255, M wraps to 0
						// and N also wraps to 0 after 255, so the pair (250, 255) still visits 250
						// through 255 and stops.
						M++;
						do {
							Delphi.Units.System.IncludeInSet(ref SysUtils.LeadBytes, N, 32);
							N++;
						} while (N != M);
					}
					J += 2;
				}
			}
		}

		/// <summary>
		/// Starts from the defaults 1033, 9 and 1 and overwrites them from the thread culture's
		/// LCID when that is nonzero. Win32Platform and Win32MajorVersion must already be filled,
		/// which Initialize ensures by calling InitPlatformId first.
		/// </summary>
		internal static void InitSysLocale() {
			_init_proc_vars s = default(_init_proc_vars);
			s.AnsiCPInfo.__Initialize__();
			SysUtils.SysLocale.DefaultLCID = 1033;
			SysUtils.SysLocale.PriLangID = 9;
			SysUtils.SysLocale.SubLangID = 1;
			uint LCID = (uint)System.Threading.Thread.CurrentThread.CurrentCulture.LCID;
			if (LCID != 0)
				SysUtils.SysLocale.DefaultLCID = (int)LCID;
			// The low 16 bits split into the lowest 10 bits and the bits above them. For LCID
			// 1033, 1033 & 1023 = 9 and 1033 >> 10 = 1, matching the defaults.
			ushort LangID = (ushort)LCID;
			if (LangID != 0) {
				SysUtils.SysLocale.PriLangID = (LangID & 1023);
				SysUtils.SysLocale.SubLangID = LangID >> 10;
			}
			// When Win32Platform is 2 and the major version is above 4, both flags are set and
			// lead bytes are always built. Otherwise the flags come from GetSystemMetrics, and
			// lead bytes are built only when FarEast is set.
			if ((SysUtils.Win32Platform == 2) && (SysUtils.Win32MajorVersion > 4)) {
				SysUtils.SysLocale.MiddleEast = true;
				SysUtils.SysLocale.FarEast = true;
				SysUtils.InitLeadBytes(ref s);
			} else {
				SysUtils.SysLocale.MiddleEast = Borland.Vcl.Units.Windows.GetSystemMetrics(74) != 0;
				SysUtils.SysLocale.FarEast = Borland.Vcl.Units.Windows.GetSystemMetrics(42) != 0;
				if (SysUtils.SysLocale.FarEast) {
					SysUtils.InitLeadBytes(ref s);
				}
			}
		}

		/// <summary>
		/// Each call re-reads the current thread culture, so a culture change takes effect only on
		/// the next call. Date and time patterns pass through ConvertClrDateTimeFormat.
		/// </summary>
		public static void GetFormatSettings() {
			SysUtils.InitSysLocale();
			NumberFormatInfo NumFmt = Thread.CurrentThread.CurrentCulture.NumberFormat;
			SysUtils.CurrencyString = NumFmt.CurrencySymbol;
			SysUtils.CurrencyFormat = (byte)NumFmt.CurrencyPositivePattern;
			SysUtils.NegCurrFormat = (byte)NumFmt.CurrencyNegativePattern;
			SysUtils.ThousandSeparator = NumFmt.NumberGroupSeparator;
			SysUtils.DecimalSeparator = NumFmt.NumberDecimalSeparator;
			SysUtils.CurrencyDecimals = (byte)NumFmt.CurrencyDecimalDigits;
			DateTimeFormatInfo DateFmt = System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat;
			SysUtils.DateSeparator = DateFmt.DateSeparator;
			SysUtils.ShortDateFormat = SysUtils.ConvertClrDateTimeFormat(DateFmt.ShortDatePattern);
			SysUtils.LongDateFormat = SysUtils.ConvertClrDateTimeFormat(DateFmt.LongDatePattern);

			SysUtils.TimeSeparator = DateFmt.TimeSeparator;
			SysUtils.TimeAMString = DateFmt.AMDesignator;
			SysUtils.TimePMString = DateFmt.PMDesignator;
			SysUtils.ShortTimeFormat = SysUtils.ConvertClrDateTimeFormat(DateFmt.ShortTimePattern);
			SysUtils.LongTimeFormat = SysUtils.ConvertClrDateTimeFormat(DateFmt.LongTimePattern);
			{
				int I = 0;
				// Copies only the first 12 month names; the 13th entry of the culture arrays is
				// ignored. The target arrays must already hold at least 12 slots here and 7 below.
				do {
					SysUtils.ShortMonthNames[I] = DateFmt.AbbreviatedMonthNames[I];
					SysUtils.LongMonthNames[I] = DateFmt.MonthNames[I];
					I++;
				} while (I != 12);
			}
			{
				int I = 0;
				// Day names keep the culture's order, which starts at Sunday.
				do {
					SysUtils.ShortDayNames[I] = DateFmt.AbbreviatedDayNames[I];
					SysUtils.LongDayNames[I] = DateFmt.DayNames[I];
					I++;
				} while (I != 7);
			}
			SysUtils.ListSeparator = System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.ListSeparator;
		}

		/// <summary>
		/// GetVersionEx needs dwOSVersionInfoSize set to the structure size before the call. On
		/// failure, none of the Win32 fields are changed.
		/// </summary>
		internal static void InitPlatformId() {
			_OSVERSIONINFO OSVersionInfo = default(_OSVERSIONINFO);
			OSVersionInfo.dwOSVersionInfoSize = (uint)System.Runtime.InteropServices.Marshal.SizeOf(OSVersionInfo.GetType());
			if (Borland.Vcl.Units.Windows.GetVersionEx(ref OSVersionInfo) != false) {
				SysUtils.Win32Platform = (int)OSVersionInfo.dwPlatformId;
				SysUtils.Win32MajorVersion = (int)OSVersionInfo.dwMajorVersion;
				SysUtils.Win32MinorVersion = (int)OSVersionInfo.dwMinorVersion;
				SysUtils.Win32BuildNumber = (int)OSVersionInfo.dwBuildNumber;
				SysUtils.Win32CSDVersion = OSVersionInfo.szCSDVersion;
			}
		}
		/// <summary>
		/// Copies the running platform's directory, volume and path-list separators from
		/// System.IO.Path.
		/// </summary>
		internal static void InitFileChars() {
			SysUtils.PathDelim = Path.DirectorySeparatorChar;
			SysUtils.DriveDelim = Path.VolumeSeparatorChar;
			SysUtils.PathSep = Path.PathSeparator;
		}
		/// <summary>
		/// Returns null for an empty name or when nothing matches. In both searches case is ignored
		/// and the first culture in GetCultures order wins.
		/// </summary>
		internal static System.Globalization.CultureInfo FindCulture([In] string Lang) {
			System.Globalization.CultureInfo FindCulture = null;
			{
				if (Delphi.Units.System.CompareStrings(Lang, "") != 0 ) {
					if ((Lang?.Length ?? 0) == 3) {
						// match by Windows 3-letter language ID
						System.Globalization.CultureInfo[] ci = System.Globalization.CultureInfo.GetCultures(System.Globalization.CultureTypes.SpecificCultures);
						var Last = (ci != null ? ci.Length : 0) - 1;
						for (var Index = 0; Index <= Last; Index++) {
							if (string.Compare(ci[Index].ThreeLetterWindowsLanguageName, Lang, true) == 0) {
								FindCulture = ci[Index];
								break;
							}
						}
					} else {
						// match by the first two letters of the Windows language ID
						System.Globalization.CultureInfo[] ci = System.Globalization.CultureInfo.GetCultures(System.Globalization.CultureTypes.NeutralCultures);
						var Last = (ci != null ? ci.Length : 0) - 1;
						for (var Index = 0; Index <= Last; Index++) {
							if (string.Compare(ci[Index].ThreeLetterWindowsLanguageName, 0, Lang, 0, 2, true) == 0) {
								FindCulture = ci[Index];
								break;
							}
						}
					}
				}
			}
			return FindCulture;
		}

		/// <summary>
		/// Does its lookup only while OverrideUICulture is null, so once a culture is chosen, later
		/// calls change nothing.
		/// </summary>
		internal static void InitLocaleOverride() {
			if (null == OverrideUICulture) {
				try {
					// Read permission on the registry is asserted for the lookup, and the finally
					// block reverts it whether or not the lookup throws.
					RegistryPermission registryPermission = new RegistryPermission(RegistryPermissionAccess.Read, "\\");
					registryPermission.Assert();
					try {
						// The Locales key under the current user is tried first, then the same
						// path under the local machine.
						Microsoft.Win32.RegistryKey regKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\Borland\\Locales");
						if (null == regKey) {
							regKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Software\\Borland\\Locales");
						}
						if (null != regKey) using (regKey) {
							// determine the program name, by the best available method
							bool defaultApp = System.Reflection.Assembly.GetEntryAssembly() == null;
							string progName;
							if (defaultApp) {
								progName = System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName;
							} else {
								progName = System.Reflection.Assembly.GetEntryAssembly().Location;
							}
							// A value named after the program path takes precedence over the key's
							// default value.
							object appValue = regKey.GetValue(progName);
							if (appValue == null) {
								appValue = regKey.GetValue("");
							}
							if (appValue is string && Delphi.Units.System.CompareStrings(appValue as string, "") != 0 ) {
								// FindCulture is tried only when there is no entry assembly. In
								// all other cases, or when FindCulture finds nothing, the value is
								// taken as a culture name.
								if (defaultApp) {
									OverrideUICulture = SysUtils.FindCulture(appValue as string);
								}
								if (null == OverrideUICulture) {
									try {
										// An invalid culture name throws. The exception is stored
										// in ExceptObject and then cleared, leaving
										// OverrideUICulture null for the fallback below.
										OverrideUICulture = new System.Globalization.CultureInfo(appValue as string);
									} catch ( Exception Ex ) /* ignore exceptions */ {
										#pragma warning disable 168
										var EAny = Ex is RuntimeWrappedException ? (Ex as RuntimeWrappedException).WrappedException : Ex;
										#pragma warning restore 168
										Delphi.Units.System.ExceptObject = EAny;
										Delphi.Units.System.ExceptObject = null;
									}
								}
							}
						}
					} finally {
						RegistryPermission.RevertAssert();
					}
				} catch ( SecurityException e ) /* ignore security exceptions */ {
					// A security exception ends the lookup quietly and keeps any culture already
					// found. Any other exception is stored in ExceptObject and rethrown, which
					// skips the fallback below.
					Delphi.Units.System.ExceptObject = e;
					Delphi.Units.System.ExceptObject = null;
				} catch( Exception Ex ) {
					#pragma warning disable 168
					var E = Ex is RuntimeWrappedException ? (Ex as RuntimeWrappedException).WrappedException : Ex;
					#pragma warning restore 168
					Delphi.Units.System.ExceptObject = E;
					throw;
				}
				if (null == OverrideUICulture) {
					// default: the current UI culture
					OverrideUICulture = Thread.CurrentThread.CurrentUICulture;
				} else if (!Thread.CurrentThread.CurrentUICulture.Equals(OverrideUICulture)) {
					// If there's an override, and it's a different language than our current UI
					// culture, use it for the UI.
					Thread.CurrentThread.CurrentUICulture = OverrideUICulture;
				}
			}
		}

		/// <summary>Initialize Locales for Delphi + CLR applications</summary>
		public static void Initialize() {
			Delphi.Units.System.TraditionalClassNames = true;
			// InitLocaleOverride is not run here; it is only stored as a delegate in
			// VCLInitLocaleOverride.
			Delphi.Units.System.VCLInitLocaleOverride = SysUtils.InitLocaleOverride;
			SysUtils.InitPlatformId();
			SysUtils.InitFileChars();
			SysUtils.GetFormatSettings();
		}
	}
}
