/*
 * Wraps a sample text in a StringBuilder, prints it with its length and capacity on the console,
 * and then waits for a line of input before returning.
 */
using System.Text;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Delphi.Units;
using static Borland.Delphi.TextInput;
using static Borland.Delphi.TextOutput;
using Borland.Vcl.Units;

namespace StrBuilder.Units
{
    #region interface

    public sealed class StrBuilder
    {
        public static void Run()
        {
            Borland.Delphi.Units.System.IsConsole = true;
            StringBuilder s = default;
            string t = default;
            // The test depends on how CompareStrings treats the never-assigned string t against
            // null.
            if (Borland.Delphi.Units.System.CompareStrings(t, null) == 0)
            {
                s = new StringBuilder("Достаточно длинная строка.");
                // Capacity is reported separately because a StringBuilder may reserve more room
                // than its current length.
                Output.WriteWideString(string.Format("{0} Длина:{1} Емкость:{2}", s.ToString(), s.Length.ToString(), s.Capacity.ToString()), 0).WriteLn();
                Borland.Delphi.Units.System.IOCheck();
            }
            // The pause keeps the console output visible until the user presses Enter.
            Input.ReadLn();
            Borland.Delphi.Units.System.IOCheck();
        }
    }

    #endregion

}
