/*
 * Writes three string results to the console, checking I/O status after each write, then waits for
 * an input line.
 */
using System;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using static Borland.Delphi.TextInput;
using static Borland.Delphi.TextOutput;
namespace TrimDemo.Units
{
    public sealed class TrimDemo
    {
        static TrimDemo()
        {
            // Runs the System and SysUtils unit class constructors before any member of this class
            // is used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
        }

        public static void Run()
        {
            Borland.Delphi.Units.System.IsConsole = true;
            char[] s = new char[3]
            {
                ' ',
                ' ',
                ' '
            };

            // The four-element copy keeps the three spaces and leaves a null character last.
            char[] Resized = new char[4];

            if (s != null)
                Array.Copy(s, Resized, Math.Min(s.Length, Resized.Length));

            s = Resized;
            s[1] = '1';
            s[2] = '2';
            // With the set {' ', '1', '2', '\0'}, Trim strips the leading "12" and nothing
            // trailing, printing "3456789".
            Output.WriteWideString("123456789".Trim(s), 0).WriteLn();
            Borland.Delphi.Units.System.IOCheck();
            // Drops two characters from index 3, printing "1236789".
            Output.WriteWideString("123456789".Remove(3, 2), 0).WriteLn();
            Borland.Delphi.Units.System.IOCheck();
            s[2] = '0';
            Output.WriteWideString("pascal".ToUpper(), 0).WriteLn();
            Borland.Delphi.Units.System.IOCheck();
            Input.ReadLn();
            Borland.Delphi.Units.System.IOCheck();
        }
    }
}
