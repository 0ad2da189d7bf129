namespace Borland.Delphi.Units
{
	using Borland.Delphi;

	/// <summary>
	/// The System unit. Inside it, System names this class: the framework is global::System.
	/// </summary>
	public sealed class System {
		public static bool IsConsole;
		public static bool TraditionalClassNames;
		public static TVCLInitLocaleOverride VCLInitLocaleOverride;
		/// <summary>The exception object that a handler records, then clears.</summary>
		public static object ExceptObject;

		static System() {
			SystemInit();
		}// initialization handler
		public static void SystemInit() {
		}

		/// <summary>
		/// The I/O check after each Write, WriteLn and ReadLn: raises the error that Text recorded,
		/// once.
		/// </summary>
		public static void IOCheck() {
			int Code = Text.InOutRes;
			if (Code == 0) return;
			Text.InOutRes = 0;
			switch (Code) {
				case 101:
					throw new EDiskFull("Disk full");
				case 104:
					throw new EFileNotOpenForInput("File not open for input");
				case 105:
					throw new EFileNotOpenForOutput("File not open for output");
			}
		}

		/// <summary>
		/// A whole integer from S: leading blanks, an optional sign, then decimal digits, or hex
		/// digits after '$' or "0x". Code is 0 on success, else the 1-based position of the first
		/// character that fails, the position after the text when it ends too soon.
		/// </summary>
		public static int ValInt(string S, ref int Code) {
			string T = S ?? "";
			int I = 0;
			while (I < T.Length && T[I] == ' ') I++;
			bool Negative = false;
			if (I < T.Length && (T[I] == '+' || T[I] == '-')) {
				Negative = T[I] == '-';
				I++;
			}
			int Base = 10;
			if (I < T.Length && T[I] == '$') {
				Base = 16;
				I++;
			} else if (I + 1 < T.Length && T[I] == '0' && (T[I + 1] == 'x' || T[I + 1] == 'X')) {
				Base = 16;
				I += 2;
			}
			long Limit = Base == 16 ? uint.MaxValue : (Negative ? 2147483648L : int.MaxValue);
			long Value = 0;
			int Start = I;
			for (; I < T.Length; I++) {
				int Digit = global::System.Uri.IsHexDigit(T[I]) ? global::System.Uri.FromHex(T[I]) : 99;
				if (Digit >= Base || Value * Base + Digit > Limit) break;
				Value = Value * Base + Digit;
			}
			int Result = unchecked((int)(Negative ? -Value : Value));
			Code = (I == T.Length && I > Start) ? 0 : I + 1;
			return Result;
		}

		/// <summary>Adds Value to a set held as a bit array of Size bytes.</summary>
		public static void IncludeInSet(ref byte[] Set, byte Value, int Size) {
			if (Set == null) Set = new byte[Size];
			Set[Value >> 3] |= (byte)(1 << (Value & 7));
		}

		/// <summary>Ordinal comparison, null as empty text; 0 when equal.</summary>
		public static int CompareStrings(string A, string B) {
			return string.CompareOrdinal(A ?? "", B ?? "");
		}

		public static string CharToString(char C) {
			return C.ToString();
		}
	}
}
