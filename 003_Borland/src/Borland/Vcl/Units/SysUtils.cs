/*
 * Keeps process-wide formatting and platform settings in public static fields, filled from the
 * current thread's culture and from Windows APIs. Initialize registers InitLocaleOverride as a
 * callback, reads the OS version and path characters, then runs GetFormatSettings. That method
 * derives SysLocale and the lead bytes first, then copies the number and date settings, converting
 * each .NET date or time pattern with ConvertClrDateTimeFormat. The fields are shared by all
 * threads and reflect whichever thread last ran GetFormatSettings.
 */
#pragma warning disable 109
namespace Borland.Vcl.Units {
    using System;
    using System.IO;
    using System.Text;
    using System.Security;
    using System.Threading;
    using System.Diagnostics;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;    
    using Microsoft.Win32;
    using System.Reflection;
    using System.Security.Permissions;
    using System.Globalization;
    using Borland.Delphi.Units;

    public sealed class SysUtils {

		public static string CurrencyString;
		public static byte CurrencyFormat;
		public static byte NegCurrFormat;
		public static string ThousandSeparator;
		public static string DecimalSeparator;
		public static byte CurrencyDecimals;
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
        public static TSysLocale SysLocale;
		public static ushort TwoDigitYearCenturyWindow;
        public static string ListSeparator;
	
		public static readonly ushort[][] MonthDays;

		public static string HexDisplayPrefix;
		public static char PathDelim;
		public static char DriveDelim;
		public static char PathSep;
		/// <summary>
		/// Filled by InitLeadBytes with every byte inside the lead-byte ranges the code page
		/// reports.
		/// </summary>
		public static byte[] LeadBytes;
		public static string EmptyStr;
		public static string EmptyWideStr;
		public static int Win32Platform;
		public static int Win32MajorVersion;
		public static int Win32MinorVersion;
		public static int Win32BuildNumber;
		public static string Win32CSDVersion;

		internal static readonly string[] InternalStrings;
		internal static readonly float FMSecsPerDay;
		internal static readonly int IMSecsPerDay;
		internal static readonly FileAccess[] FileAccessModes;
		internal static readonly FileShare[] FileShareModes;
		internal static readonly SeekOrigin[] SeekOrigins;
		/// <summary>
		/// Null until InitLocaleOverride completes; it then holds the registry culture or the
		/// thread's UI culture, which stops later lookups.
		/// </summary>
		internal static CultureInfo OverrideUICulture;

		/// <summary>
		/// Walks backwards, inserting a second QuoteChar before each one found, then wraps the text
		/// in QuoteChar; going backwards keeps insertions from shifting characters not yet visited.
		/// With an apostrophe, it's becomes 'it''s', and an empty string becomes two quotes.
		/// </summary>
		public static string QuotedStr([In] string S, char QuoteChar) {
			int I;
			var S_PAS = new StringBuilder(S);
    		I = S_PAS.Length-1;
			if ( I >= 0 ) {
				do  {
					if ( S_PAS[I] == QuoteChar )
						S_PAS.Insert(I, QuoteChar);
					
					I--;
				}
				while(I != -1);
			}
			  
			S_PAS.Insert(0, QuoteChar);
			S_PAS.Append(QuoteChar);
			return S_PAS.ToString();
		}
		
		
		public static string IntToStr(int Value) {
			return Convert.ToString(Value);
		}

		/// <summary>
		/// Falls back to Default whenever TryStrToInt fails, discarding ValInt's partial value.
		/// </summary>
		public static int StrToIntDef([In] string S, int Default) {
			int StrToIntDef_Result;
			if ( !TryStrToInt(S, out StrToIntDef_Result) )
				StrToIntDef_Result = Default;
			return StrToIntDef_Result;
		}


		/// <summary>
		/// Returns true only when ACode comes back zero. Value holds whatever ValInt produced in either
		/// case.
		/// </summary>
		public static bool TryStrToInt([In] string S, out int Value) {
			bool TryStrToInt_Result;
			int ACode = default(int );
			Value = System.ValInt(S, ref ACode);
			TryStrToInt_Result = ACode == 0;
			return TryStrToInt_Result;
		}


		/// <summary>
		/// Appends S but consumes exactly one source character, whatever the replacement's length.
		/// </summary>
		internal static int AddStringToFormat(StringBuilder SB, int I, string S) {
			SB.Append(S);
			return I+1;
		} 


		/// <summary>
		/// An empty or null Format gives an empty string. A single character is read as a .NET
		/// standard specifier and mapped to the format fields or, for M, R, s, u and Y, to the
		/// converted culture pattern. Longer input is scanned as a custom pattern. Single-character
		/// results depend on the fields that GetFormatSettings sets.
		/// </summary>
		public static string ConvertClrDateTimeFormat([In] string Format) {
			string ConvertClrDateTimeFormat_Result;
			int I;
			StringBuilder ClrFormat = default(StringBuilder );
			DateTimeFormatInfo ClrDateFmt;
			if ( (Format?.Length ?? 0) == 0 )
				ConvertClrDateTimeFormat_Result = "";
			else {
				if ( (Format?.Length ?? 0) == 1 ) {
					ClrDateFmt = Thread.CurrentThread.CurrentCulture.DateTimeFormat;
					switch ( Format[0] ) {
					case 'd':
						{
						ConvertClrDateTimeFormat_Result = ShortDateFormat;
						break;
						}
					case 'D':
						{
						ConvertClrDateTimeFormat_Result = LongDateFormat;
						break;
						}
					case 'f':
						{
						ConvertClrDateTimeFormat_Result = LongDateFormat + " " + ShortTimeFormat;
						break;
						}
					case 'F':
					case 'U':
						{
						ConvertClrDateTimeFormat_Result = LongDateFormat + " " + LongTimeFormat;
						break;
						}
					case 'g':
						{
						ConvertClrDateTimeFormat_Result = ShortDateFormat + " " + ShortTimeFormat;
						break;
						}
					case 'G':
						{
						ConvertClrDateTimeFormat_Result = "c";
						break;
						}
					case 'M':
					case 'm':
						{
						ConvertClrDateTimeFormat_Result = ConvertClrDateTimeFormat(ClrDateFmt.MonthDayPattern);
						break;
						}
					case 'R':
					case 'r':
						{
						ConvertClrDateTimeFormat_Result = ConvertClrDateTimeFormat(ClrDateFmt.RFC1123Pattern);
						break;
						}
					case 's':
						{
						ConvertClrDateTimeFormat_Result = ConvertClrDateTimeFormat(ClrDateFmt.SortableDateTimePattern);
						break;
						}
					case 't':
						{
						ConvertClrDateTimeFormat_Result = ShortTimeFormat;
						break;
						}
					case 'T':
						{
						ConvertClrDateTimeFormat_Result = LongTimeFormat;
						break;
						}
					case 'u':
						{
						ConvertClrDateTimeFormat_Result = ConvertClrDateTimeFormat(ClrDateFmt.UniversalSortableDateTimePattern);
						break;
						}
					case 'Y':
					case 'y':
						{
						ConvertClrDateTimeFormat_Result = ConvertClrDateTimeFormat(ClrDateFmt.YearMonthPattern);
						break;
						}
					default:
						{
						ConvertClrDateTimeFormat_Result = "";
						break;
						}
					}
				}
				else {
					ClrFormat = new StringBuilder(Format.Length);
					I = 1;
					if ( I <= Format.Length ) {
						do  {
							string CurrentStr;
							switch ( Format[I - 1] ) {
							case 'm':
								I = AddStringToFormat(ClrFormat, I, "n");
								break;
							// Any run of f collapses to one zzz, so ss.f and ss.fffffff both give
							// ss.zzz.
							case 'f':
								ClrFormat.Append("zzz");
								++I;
								while ( I <= Format.Length && Format[I - 1] == 'f' )
									++I;
								break;
							case 't':
								// tt consumes two characters and becomes ampm; a lone t becomes
								// a/p.
								if ( I < Format.Length && Format[I] == 't' ) {
									ClrFormat.Append("ampm");
									I += 2;
								}
								else
									I = AddStringToFormat(ClrFormat, I, "a/p");
								break;
							case 'y':
								// A single y followed by another character widens to yy; a run is
								// copied unchanged, and a lone final y stays y. So y/M gives yy/M.
								if ( I < Format.Length && Format[I] != 'y' )
									I = AddStringToFormat(ClrFormat, I, "yy");
								while ( I <= Format.Length && Format[I - 1] == 'y' )
									I = AddStringToFormat(ClrFormat, I, "y");
								break;
							case '\\':
								// An escaped character becomes a one-character quoted literal, so
								// \h gives 'h'; a final backslash is copied.
								if ( I < Format.Length ) {
									CurrentStr = System.CharToString(Format[I]);
    								ClrFormat.Append(QuotedStr(CurrentStr, '\''));
    								I += 2;
								}
								else
									I = AddStringToFormat(ClrFormat, I, "\\");
								
								break;
							case '%':
							case 'z':
								++I;
								break;
							case '\'':
								// Literals keep their quotes; an unclosed one runs to the end with
								// no closing quote added.
								I = AddStringToFormat(ClrFormat, I, "'");
								while ( I <= Format.Length && Format[I - 1] != '\'' )
									I = AddStringToFormat(ClrFormat, I, System.CharToString(Format[I - 1]));
								if ( I <= Format.Length )
									I = AddStringToFormat(ClrFormat, I, "'");
								
								break;
							default:
								I = AddStringToFormat(ClrFormat, I, System.CharToString(Format[I - 1]));
								break;
							}
						}
						while ( I <= Format.Length );
					}
					
					ConvertClrDateTimeFormat_Result = ClrFormat.ToString();
				}
			}
			
			return ConvertClrDateTimeFormat_Result;
		}

		/// <summary>
		/// Reads the locale's default ANSI code page as text into a 7-character buffer; text that
		/// doesn't parse falls back to GetACP.
		/// </summary>
		internal static int LCIDToCodePage(uint ALcid) {
			var S = new StringBuilder(7);			
			Windows.GetLocaleInfo(ALcid, 0x1004, S, S.Capacity); // LOCALE_IDEFAULTANSICODEPAGE
			int result = StrToIntDef(S.ToString(), (int)Windows.GetACP());
			return result;
		}

		/// <summary>
		/// Needs SysLocale.DefaultLCID set first. LeadByte is read as low/high pairs, stopping at a
		/// pair of two zeros or after six pairs.
		/// </summary>
		internal static void InitLeadBytes([In] ref f p) {
			Windows.GetCPInfo((uint)LCIDToCodePage((uint)SysUtils.SysLocale.DefaultLCID), out p.AnsiCPInfo);

			for(int i = 0; i<12 /*MAX_LEADBYTES*/ && (p.AnsiCPInfo.LeadByte[i]|p.AnsiCPInfo.LeadByte[i+1])!=0; i+=2) {
				byte i2 = (byte)p.AnsiCPInfo.LeadByte[i];
				byte i3 = (byte)p.AnsiCPInfo.LeadByte[i+1];
				// Every byte from the low to the high bound of the pair, inclusive, is passed to
				// IncludeInSet.
				for(int j = i2; j <= i3; j++) {
					System.IncludeInSet(ref SysUtils.LeadBytes, (byte)j, 32);
				}
			}
		}

		/// <summary>
		/// Defaults to LCID 1033, language 9 and sublanguage 1 unless the culture's LCID is
		/// nonzero. It reads Win32Platform, so InitPlatformId must run first.
		/// </summary>
		internal static void InitSysLocale() {
	        f p = default(f);
			p.AnsiCPInfo.__Initialize__();
			SysLocale.DefaultLCID = 1033;
			SysLocale.PriLangID = 9;//LANG_ENGLISH;
			SysLocale.SubLangID = 1;//SUBLANG_DEFAULT;
			var currentId = (uint)Thread.CurrentThread.CurrentCulture.LCID;

			if(currentId != 0) 
				SysUtils.SysLocale.DefaultLCID = (int)currentId;

			// Only the low 16 bits are split: the low 10 bits give the primary language and the
			// next 6 the sublanguage, so 1049 (0x0419) gives 25 and 1.
			var localeId = (ushort)currentId;
			if(localeId != 0) {
				SysLocale.PriLangID = localeId & 0x03FF; // primary language ID
				SysLocale.SubLangID = localeId >> 10; // sublanguage ID
			}

			// Platform 2 with a major version above 4 sets both flags without asking and always
			// loads lead bytes. Otherwise the flags come from system metrics, and lead bytes load
			// only for far-east systems.
			if ((SysUtils.Win32Platform == 2 /*VER_PLATFORM_WIN32_NT*/) && (SysUtils.Win32MajorVersion > 4)) {
				SysLocale.MiddleEast = true;
				SysLocale.FarEast = true;
				InitLeadBytes(ref p);
			}
			else {
				SysLocale.MiddleEast = Windows.GetSystemMetrics(74 /*SM_MIDEASTENABLED*/) != 0;
				SysLocale.FarEast = Windows.GetSystemMetrics(42 /*SM_DBCSENABLED*/) != 0;

				if (SysLocale.FarEast)
				InitLeadBytes(ref p);
			}
		}

		
		/// <summary>
		/// The name arrays must already hold at least 12 and 7 slots; the loops only overwrite
		/// them.
		/// </summary>
		public static void GetFormatSettings() {
	        InitSysLocale();

			NumberFormatInfo np = Thread.CurrentThread.CurrentCulture.NumberFormat;
			CurrencyString = np.CurrencySymbol;
			CurrencyFormat = (byte)(np.CurrencyPositivePattern);
			NegCurrFormat = (byte)(np.CurrencyNegativePattern);
			ThousandSeparator = np.NumberGroupSeparator;
			DecimalSeparator = np.NumberDecimalSeparator;
			CurrencyDecimals = (byte)(np.CurrencyDecimalDigits);

			DateTimeFormatInfo dp = Thread.CurrentThread.CurrentCulture.DateTimeFormat;
			DateSeparator = dp.DateSeparator;
			ShortDateFormat = ConvertClrDateTimeFormat(dp.ShortDatePattern);
			LongDateFormat = ConvertClrDateTimeFormat(dp.LongDatePattern);
			TimeSeparator = (String)(dp.TimeSeparator);
			TimeAMString = dp.AMDesignator;
			TimePMString = dp.PMDesignator;
			ShortTimeFormat = ConvertClrDateTimeFormat(dp.ShortTimePattern);
			LongTimeFormat = ConvertClrDateTimeFormat(dp.LongTimePattern);
			// Only the first 12 of the 13 .NET month names are copied.
			for (var i=0; i<12; i++) {
				ShortMonthNames[i+1-1] = dp.AbbreviatedMonthNames[i];
				LongMonthNames[i+1-1] = dp.MonthNames[i];
			}
			for (var i=0; i<7; i++) {
				ShortDayNames[i+1-1] = dp.AbbreviatedDayNames[i];
				LongDayNames[i+1-1] = dp.DayNames[i];
			}
			
			ListSeparator = Thread.CurrentThread.CurrentCulture.TextInfo.ListSeparator;
		}


		internal static void InitPlatformId() {
			var osVersionInfo = new _OSVERSIONINFO();
			osVersionInfo.dwOSVersionInfoSize = (uint)Marshal.SizeOf(osVersionInfo.GetType());
			if((int)Windows.GetVersionEx(ref osVersionInfo) != 0) {
				Win32Platform = (int)osVersionInfo.dwPlatformId;
				Win32MajorVersion = (int)osVersionInfo.dwMajorVersion;
				Win32MinorVersion = (int)osVersionInfo.dwMinorVersion;
				Win32BuildNumber = (int)osVersionInfo.dwBuildNumber;
				SysUtils.Win32CSDVersion = osVersionInfo.szCSDVersion;
			}
		}

		internal static void InitFileChars() {
			SysUtils.PathDelim = Path.DirectorySeparatorChar;
			SysUtils.DriveDelim = Path.VolumeSeparatorChar;
			SysUtils.PathSep = Path.PathSeparator;
		}

		/* Returns the CultureInfo for a given language. Searching based on an ISO or Windows language 
		** name.  */
		internal static CultureInfo LanguageToCultureInfo([In] string Lang) {
			// An empty Lang returns null. A three-letter name must equal a specific culture's
			// three-letter Windows name, ignoring case. Any other length is matched on its first
			// two letters against neutral cultures. The first match wins; no match gives null.
			if (System.CompareStrings(Lang, "")!=0) {
				CultureInfo[] cl;
				if ((Lang?.Length ?? 0)==3) {
					cl	= CultureInfo.GetCultures(CultureTypes.SpecificCultures);

					for (int index = 0; index <= cl.Length - 1; index++) {
						if (String.Compare(cl[index].ThreeLetterWindowsLanguageName, Lang, true)==0 ) {
							return cl[index];
						}
					}
				}
			else {
					cl	= CultureInfo.GetCultures(CultureTypes.NeutralCultures);
					for (int index = 0; index <= cl.Length - 1; index++) {
						if (String.Compare(cl[index].ThreeLetterWindowsLanguageName, 0, Lang, 0, 2, true)==0) {
							return cl[index];
						}
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Looks up only once, since every normal return leaves OverrideUICulture set. The name
		/// comes from the Locales key under Software, checking the current-user hive before the
		/// local-machine hive. It is read from a value named after the entry assembly's path, or
		/// the main module's path when there is no entry assembly, else from the key's default
		/// value.
		/// </summary>
		internal static void InitLocaleOverride() {
			if (OverrideUICulture == null) {
				RegistryKey key;
				object o;

				RegistryPermission rp = new RegistryPermission(RegistryPermissionAccess.Read, "\\");
				try {
					// wrap since we need to call intrinsics that require unmanaged code.
					rp.Assert();
					try {
						key = Registry.CurrentUser.OpenSubKey("Software" + "\\" + "Borland" + "\\" + "Locales");
						if (key == null) 
							key = Registry.LocalMachine.OpenSubKey("Software" + "\\" + "Borland" + "\\" + "Locales");
						
						if (key != null) using (key) {
							bool useEntry = (Assembly.GetEntryAssembly()==null);
							string s = useEntry ? Process.GetCurrentProcess().MainModule.FileName : Assembly.GetEntryAssembly().Location;
							
							o = key.GetValue(s);
							if (o == null) 
								o = key.GetValue(string.Empty);
							
							if (o is string && System.CompareStrings(o as string, "")!=0) {
								// Without an entry assembly, the value is first tried as a
								// language name; otherwise, or when that fails, it goes to the
								// CultureInfo constructor.
								if (useEntry) {
									OverrideUICulture = LanguageToCultureInfo(o as string);
								}

								if (OverrideUICulture == null)
								try {
									OverrideUICulture = new CultureInfo(o as string);
								} catch (Exception exc1) {
									// A rejected name is stored in ExceptObject, then cleared, and
									// the lookup ends with no override.
									object exc = exc1 is RuntimeWrappedException ? (exc1 as RuntimeWrappedException).WrappedException : exc1 as object;
									Borland.Delphi.Units.System.ExceptObject = exc;
									Borland.Delphi.Units.System.ExceptObject = null;
								}
							}
						}	
					}
					finally {
	                    CodeAccessPermission.RevertAssert();
					}
				}
				catch(SecurityException exc2) {
					// A security failure is swallowed the same way, leaving OverrideUICulture null
					// for the step below.
					Borland.Delphi.Units.System.ExceptObject = exc2;
					Borland.Delphi.Units.System.ExceptObject = null;
				} catch(Exception exc3) {
					// Any other exception is recorded in ExceptObject and then rethrown.
					object exc = exc3 is RuntimeWrappedException ? (exc3 as RuntimeWrappedException).WrappedException : exc3 as object;
					Borland.Delphi.Units.System.ExceptObject = exc;
					throw;
				}
				

				// Storing the current UI culture when nothing was found marks the lookup done. An
				// override is applied only to this thread, and only if it differs.
				if (OverrideUICulture == null) {
					OverrideUICulture = Thread.CurrentThread.CurrentUICulture;
				} else {
					if (!Thread.CurrentThread.CurrentUICulture.Equals(OverrideUICulture)) {
						Thread.CurrentThread.CurrentUICulture = OverrideUICulture;
					}
				}
			}
		}


		/// <summary>
		/// InitPlatformId must precede GetFormatSettings, whose InitSysLocale reads the version
		/// fields; InitLocaleOverride is only registered here, not called.
		/// </summary>
		public static void Initialize() {
			System.TraditionalClassNames = true;
            System.VCLInitLocaleOverride = InitLocaleOverride;
			InitPlatformId();
			InitFileChars();
			GetFormatSettings();
		}
	}
}
#pragma warning restore 109
