/*
 * Unit tests that call the runtime library directly: integer parsing, culture-driven format
 * settings, conversion of CLR date formats, DateTimeToString, the registry locale override, class
 * descriptors and Text's I/O errors. SysUtils' settings are static and shared by every test, so
 * WithCulture reloads them around each culture-dependent check and restores them afterwards. A
 * recorded I/O error persists until IOCheck raises it, so each failing call is checked before the
 * next.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using Borland.Delphi;
using Borland.Vcl.Units;
using Microsoft.Win32;
using SerialDemo;
using Xunit;
using DelphiSystem = Borland.Delphi.Units.System;

public class RuntimeTests
{
	static RuntimeTests()
	{
		// Makes SysUtils' arrays and settings exist before any test reads them outside
		// WithCulture.
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
	}

	// Runs Action under Culture with SysUtils' settings taken from it, then restores both.
	private static void WithCulture(string Culture, Action Action)
	{
		CultureInfo Saved = Thread.CurrentThread.CurrentCulture;
		try {
			Thread.CurrentThread.CurrentCulture = new CultureInfo(Culture);
			// Settings are copied from the culture only when this runs, so it must follow the
			// culture change.
			SysUtils.GetFormatSettings();
			Action();
		} finally {
			Thread.CurrentThread.CurrentCulture = Saved;
			SysUtils.GetFormatSettings();
		}
	}

	[Fact]
	public void Conversions()
	{
		Assert.Equal("-42", SysUtils.IntToStr(-42));
		Assert.Equal(123, SysUtils.StrToInt("123"));
		// Leading blanks are skipped, and both "$" and "0x" switch to hex: FF is 255 and 1a is 26.
		Assert.Equal(-17, SysUtils.StrToIntDef("  -17", 0));
		Assert.Equal(255, SysUtils.StrToIntDef("$FF", 0));
		Assert.Equal(26, SysUtils.StrToIntDef("0x1a", 0));
		// A minus sign raises the limit to 2147483648, so int.MinValue parses.
		Assert.Equal(int.MinValue, SysUtils.StrToIntDef("-2147483648", 0));
		foreach (string Bad in new[] { "", "  ", "-", "12a", "1 ", "2147483648", "$", "$G", "0x" })
			Assert.False(SysUtils.TryStrToInt(Bad, out _), Bad);
		Assert.Equal(7, SysUtils.StrToIntDef("12a", 7));
		var E = Assert.Throws<FormatException>(() => SysUtils.StrToInt("x1"));
		Assert.Contains("'x1'", E.Message);
		// An embedded quote is doubled.
		Assert.Equal("'it''s'", SysUtils.QuotedStr("it's", '\''));
		Assert.Equal("\"\"", SysUtils.QuotedStr("", '"'));
	}

	[Fact]
	public void ConvertErrorPositions()
	{
		int Code = 0;
		DelphiSystem.ValInt("", ref Code);
		Assert.Equal(1, Code);
		// One blank is skipped, then 'a' at index 3 is a hex digit whose value 10 is not below 10,
		// so Code is 4.
		DelphiSystem.ValInt(" 12a", ref Code);
		Assert.Equal(4, Code);
		DelphiSystem.ValInt("+", ref Code);
		Assert.Equal(2, Code);
		// Nine digits fit; a tenth would pass int.MaxValue, so the loop stops at index 9 and Code
		// is 10.
		DelphiSystem.ValInt("99999999999", ref Code);
		Assert.Equal(10, Code);
		// Hex may reach uint.MaxValue, and 4294967295 wraps to -1.
		Assert.Equal(-1, DelphiSystem.ValInt("$FFFFFFFF", ref Code));
		Assert.Equal(0, Code);
	}

	[Fact]
	public void FormatSettingsFollowTheCulture()
	{
		Assert.Equal(12, SysUtils.LongMonthNames.Length);
		Assert.Equal(29, SysUtils.MonthDays[1][1]);
		Assert.True(SysUtils.Win32Platform == 2 && SysUtils.Win32MajorVersion > 0);
		WithCulture("ru-RU", () => {
			DateTimeFormatInfo Fmt = CultureInfo.GetCultureInfo("ru-RU").DateTimeFormat;
			Assert.Equal(Fmt.ShortDatePattern, SysUtils.ShortDateFormat);
			Assert.Equal(Fmt.DateSeparator, SysUtils.DateSeparator);
			Assert.Equal(Fmt.MonthNames[0], SysUtils.LongMonthNames[0]);
			Assert.Equal(Fmt.AbbreviatedDayNames[6], SysUtils.ShortDayNames[6]);
			Assert.Equal(CultureInfo.GetCultureInfo("ru-RU").NumberFormat.NumberDecimalSeparator, SysUtils.DecimalSeparator);
		});
		WithCulture("en-US", () => {
			// en-US's "h:mm:ss tt" converts with minutes as nn and tt as ampm.
			Assert.Equal("h:nn:ss ampm", SysUtils.LongTimeFormat);
			Assert.Equal("M/d/yyyy", SysUtils.ShortDateFormat);
		});
	}

	[Fact]
	public void ConvertClrDateTimeFormatBranches()
	{
		// Null gives empty text; "d" stands for the short date format and "G" becomes c.
		Assert.Equal("", SysUtils.ConvertClrDateTimeFormat(null));
		Assert.Equal(SysUtils.ShortDateFormat, SysUtils.ConvertClrDateTimeFormat("d"));
		Assert.Equal("c", SysUtils.ConvertClrDateTimeFormat("G"));
		// An unknown single-letter format yields empty text.
		Assert.Equal("", SysUtils.ConvertClrDateTimeFormat("x"));
		// Escaped letters become quoted text, %m becomes n, y widens to yy, t and tt become a/p
		// and ampm, and fff becomes zzz.
		Assert.Equal("H'h' 'at' n yy a/p ampm zzz yyyy\\", SysUtils.ConvertClrDateTimeFormat("H\\h 'at' %m y t tt fff yyyy\\"));
		// An unclosed quote is passed through unchanged.
		Assert.Equal("'open", SysUtils.ConvertClrDateTimeFormat("'open"));
	}

	[Fact]
	public void DateTimeToStringSpecifiers()
	{
		var DT = (TDateTime)new DateTime(2024, 3, 5, 14, 7, 9, 45);
		string S = null;
		// The invariant culture gives English names. The separators are then set to "." and "-" to
		// show that / and : print the settings.
		WithCulture("", () => {
			SysUtils.DateSeparator = ".";
			SysUtils.TimeSeparator = "-";
			SysUtils.DateTimeToString(ref S, "d dd ddd dddd m mm mmm mmmm yy yyyy", DT);
			Assert.Equal("5 05 Tue Tuesday 3 03 Mar March 24 2024", S);
			SysUtils.DateTimeToString(ref S, "h hh n nn s ss z zzz", DT);
			// z prints 45 ms unpadded and zzz pads it to 045.
			Assert.Equal("14 14 7 07 9 09 45 045", S);
			SysUtils.DateTimeToString(ref S, "h:nn AMPM|hh a/p A/P", DT);
			// The upper-case AMPM still matches and makes h count 12 hours, so 14 gives 2. a/p
			// keeps the format's case, giving p and P.
			Assert.Equal("2-07 PM|02 p P", S);
			SysUtils.DateTimeToString(ref S, "YYYY/MM/DD 'yy/mm' \"dd\" c x", DT);
			// Quoted text is kept literally, and c expands to the short date, a space and the long
			// time.
			Assert.Equal("2024.03.05 yy/mm dd 03.05.2024 14-07-09 x", S);
		});
	}

	[Fact]
	public void RegistryOverridesUICulture()
	{
		CultureInfo Saved = Thread.CurrentThread.CurrentUICulture;
		// Picks a language other than the current one, so that a change can be seen.
		string Wanted = Saved.TwoLetterISOLanguageName == "de" ? "fr-FR" : "de-DE";
		RegistryKey Key = Registry.CurrentUser.CreateSubKey("Software\\Borland\\Locales");
		try {
			Key.SetValue("", Wanted);
			DelphiSystem.VCLInitLocaleOverride();
			// Without an entry assembly the value is matched as a language first, so "de-DE" may
			// give the neutral "de".
			Assert.Equal(Wanted.Substring(0, 2), Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName);
		} finally {
			Thread.CurrentThread.CurrentUICulture = Saved;
			// Deletes the whole key, leaving the registry as it was before the test.
			Registry.CurrentUser.DeleteSubKeyTree("Software\\Borland\\Locales");
		}
	}

	[Fact]
	public void ClassReferences()
	{
		// With TraditionalClassNames set, ClassName gives Type.Name; cleared, it gives FullName.
		Assert.Equal("TextOutput", TextOutput.ClassName(TextOutput.MetaTextOutput.Instance));
		DelphiSystem.TraditionalClassNames = false;
		try {
			Assert.Equal("Borland.Delphi.TextOutput", TextOutput.ClassName(TextOutput.MetaTextOutput.Instance));
		} finally {
			// Restored because the flag is static and read by other tests.
			DelphiSystem.TraditionalClassNames = true;
		}
		// An instance's ClassType is the same descriptor object as the nested class's static
		// Instance.
		Assert.Same(TextInput.MetaClass.Instance, new TextInput().ClassType());
		// The name comparison ignores case.
		Assert.True(TextInput.ClassNameIs(TextInput.MetaClass.Instance, "TEXTINPUT"));
		Assert.Equal(typeof(TBook), TBook.ClassInfo(TBook.MetaTBook.Instance));

		TClass Disk = TObjectHelper.ClassType(new EDiskFull());
		Assert.Same(EDiskFull.MetaClass.Instance, Disk);
		// EDiskFull's descriptor names ERuntimeError's as its parent.
		Assert.Same(ERuntimeError.MetaERuntimeError.Instance, TObjectHelper.ClassParent(Disk));
		Assert.True(TObjectHelper.InheritsFrom(Disk, ERuntimeError.MetaERuntimeError.Instance));
		// InheritsFrom only walks up the parent chain, so the reverse check and unrelated
		// descriptors give false.
		Assert.False(TObjectHelper.InheritsFrom(ERuntimeError.MetaERuntimeError.Instance, Disk));
		Assert.False(TextOutput.InheritsFrom(TextOutput.MetaTextOutput.Instance, TextInput.MetaClass.Instance));
		// The call goes through the descriptor, and EDiskFull's descriptor builds an EDiskFull,
		// not an ERuntimeError.
		var Made = EDiskFull.MetaClass.Instance.Create("full");
		Assert.IsType<EDiskFull>(Made);
		Assert.Equal("full", ((Exception)Made).Message);
		Assert.Same(TSubrangeAttribute.MetaTSubrangeAttribute.Instance, TObjectHelper.ClassParent(TInt32SubrangeAttribute.MetaTInt32SubrangeAttribute.Instance));

		var Book = new TBook("Name", "Author", "Publisher", 2005);
		Assert.Same(TBook.MetaTBook.Instance, Book.ClassType());
		// Field names match in any case because AllMembers includes IgnoreCase. The field's value,
		// 2005, is returned.
		Assert.Equal(2005, Book.FieldAddress("fyear"));
		Assert.Null(Book.FieldAddress("Missing"));
		// Method lookup is also case-insensitive; MethodName then returns the name as declared.
		MemberInfo M = TBook.MethodAddress(TBook.MetaTBook.Instance, "fieldaddress");
		Assert.Equal("FieldAddress", TBook.MethodName(TBook.MetaTBook.Instance, M));
		Assert.Null(TBook.MethodAddress(TBook.MetaTBook.Instance, "Missing"));
		Assert.Equal("", TBook.MethodName(TBook.MetaTBook.Instance, null));
	}

	/// <summary>
	/// Records the order of the calls that Free makes.
	/// </summary>
	private class Freed : IFreeNotify, IDisposable
	{
		public string Calls = "";
		public void BeforeFree() { Calls += "BeforeFree "; }
		public void Dispose() { Calls += "Dispose"; }
	}

	[Fact]
	public void FreeNotifiesThenDisposes()
	{
		var F = new Freed();
		TObjectHelper.Free(F);
		Assert.Equal("BeforeFree Dispose", F.Calls);
	}

	private class FailingWriter : StringWriter
	{
		/// <summary>
		/// Text writes without a line end through Write(string), so this throws on that path.
		/// </summary>
		public override void Write(string Value) { throw new IOException("full"); }
	}

	[Fact]
	public void TextPadsAndChecks()
	{
		var Out = new StringWriter();
		// 0xD7B2 is Text.fmOutput, so writes are allowed.
		var T = new Text { Writer = Out, Mode = 0xD7B2 };
		// "ab" in width 5 gets three leading spaces; "abcdef" is wider than 3 and is written
		// unpadded.
		T.WriteWideString("ab", 5).WriteWideString("abcdef", 3).WriteLn();
		DelphiSystem.IOCheck();
		Assert.Equal("   ababcdef" + Environment.NewLine, Out.ToString());

		// Input is not open for output, so code 105 is recorded.
		TextInput.Input.WriteWideString("x", 0);
		Assert.Throws<EFileNotOpenForOutput>(() => DelphiSystem.IOCheck());
		// This does not throw, because the previous check cleared the code.
		DelphiSystem.IOCheck();
		// Output is not open for input, so code 104 is recorded.
		TextOutput.Output.ReadLn();
		Assert.Throws<EFileNotOpenForInput>(() => DelphiSystem.IOCheck());
		// The writer's IOException is recorded as code 101, which IOCheck raises as EDiskFull.
		new Text { Writer = new FailingWriter(), Mode = 0xD7B2 }.WriteWideString("x", 0);
		Assert.Throws<EDiskFull>(() => DelphiSystem.IOCheck());
	}
}
