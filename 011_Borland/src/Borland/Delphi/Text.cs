using System;
using System.IO;
namespace Borland.Delphi
{
	/// <summary>
	/// A text channel. A failed operation records its I/O error code, which
	/// Borland.Delphi.Units.System.IOCheck() raises: 101 a write failed, 104 the channel is not open
	/// for input, 105 it is not open for output.
	/// </summary>
	public class Text
	{
		internal const int fmInput = 0xD7B1;
		internal const int fmOutput = 0xD7B2;

		[ThreadStatic]
		internal static int InOutRes;

		public TextReader Reader;
		public TextWriter Writer;
		public int Mode;

		/// <summary>Writes S right-aligned in Width characters.</summary>
		public Text WriteWideString(string S, int Width)
		{
			S = S ?? "";
			Write(Width > S.Length ? S.PadLeft(Width) : S, false);
			return this;
		}

		public void WriteLn()
		{
			Write("", true);
		}

		/// <summary>Reads and drops one line; the end of the input is no error.</summary>
		public void ReadLn()
		{
			if (Mode != fmInput)
				InOutRes = 104;
			else
				Reader.ReadLine();
		}

		private void Write(string S, bool EndLine)
		{
			if (Mode != fmOutput) {
				InOutRes = 105;
				return;
			}
			try {
				if (EndLine) Writer.WriteLine(S); else Writer.Write(S);
			} catch (IOException) {
				InOutRes = 101;
			}
		}
	}
}
