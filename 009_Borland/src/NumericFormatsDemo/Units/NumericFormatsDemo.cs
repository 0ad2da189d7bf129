/*
 * Writes one double to the console in five .NET standard numeric formats (E, F, G, N and
 * currency), each after a label, then waits for input; output follows the current culture.
 */
namespace NumericFormatsDemo.Units
{
    using System.Runtime.CompilerServices;
    using Borland.Delphi;
    using static Borland.Delphi.TextInput;
    using static Borland.Delphi.TextOutput;
    using Borland.Delphi.Units;
    using Borland.Vcl.Units;

    public sealed class NumericFormatsDemo
    {
        /// <summary>
        /// Forces the System and SysUtils static constructors to run before Run uses them.
        /// </summary>
        static NumericFormatsDemo()
        {
            RuntimeHelpers.RunClassConstructor(typeof(System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
        }

        public static void Run()
        {
            System.IsConsole = true;
            double num = 3141592.654;
            Output.WriteWideString("Формат E: ", 0).WriteWideString(num.ToString("e"), 0).WriteLn();
            System.IOCheck();
            Output.WriteWideString("Формат F: ", 0).WriteWideString(num.ToString("f"), 0).WriteLn();
            System.IOCheck();
            Output.WriteWideString("Формат G: ", 0).WriteWideString(num.ToString("g"), 0).WriteLn();
            System.IOCheck();
            Output.WriteWideString("Формат N: ", 0).WriteWideString(num.ToString("n"), 0).WriteLn();
            System.IOCheck();
            // "c0" is currency with zero decimal places, so the fraction is rounded away.
            Output.WriteWideString("Формат C: ", 0).WriteWideString(num.ToString("c0"), 0).WriteLn();
            System.IOCheck();
            // Blocks until a line is entered.
            Input.ReadLn();
            System.IOCheck();
        }
    }
}
