/*
 * Writes an integer and a boolean parsed from text to the console, one per line, then waits for a
 * line of input before exiting.
 */
namespace ConvertTypesDemo.Units {
    public sealed class ConvertTypesDemo {
        /// <summary>
        /// Runs the System and SysUtils units' static initializers before any member of this class
        /// is used.
        /// </summary>
        static ConvertTypesDemo() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
        }
        public static void Main() {
            Borland.Delphi.Units.System.IsConsole = true;
            int s = 123456;
            bool t = bool.Parse("True");
            Borland.Delphi.TextOutput.Output.WriteWideString(s.ToString(), 0).WriteLn();
            Borland.Delphi.Units.System.IOCheck();
            Borland.Delphi.TextOutput.Output.WriteWideString(t.ToString(), 0).WriteLn();
            Borland.Delphi.Units.System.IOCheck();
            // The line read is discarded; it only holds the console open.
            Borland.Delphi.TextInput.Input.ReadLn();
            Borland.Delphi.Units.System.IOCheck();
        }
    }
}
