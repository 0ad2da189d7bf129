/*
 * Console demo that takes the current time and prints it on labelled lines under thirteen .NET
 * standard date and time specifiers, using the current culture. It then reads a line of input,
 * with IOCheck called after every write and after the read.
 */
namespace DataTimeFormatesDemo.Units {
    using Borland.Delphi.Units;
    using System;
    using System.Runtime.CompilerServices;
    
    
    public sealed class DataTimeFormatesDemo {
        
        public static void Run() {
            System.IsConsole = true;
			DateTime dt = (DateTime)Borland.Delphi.TDateTime.Now();

			Borland.Delphi.TextOutput.Output.WriteWideString("Формат d: ", 0).WriteWideString(dt.ToString("d"), 0).WriteLn();
			System.IOCheck();

			Borland.Delphi.TextOutput.Output.WriteWideString("Формат D: ", 0).WriteWideString(dt.ToString("D"), 0).WriteLn();
			System.IOCheck();

			Borland.Delphi.TextOutput.Output.WriteWideString("Формат f: ", 0).WriteWideString(dt.ToString("f"), 0).WriteLn();
			System.IOCheck();

			Borland.Delphi.TextOutput.Output.WriteWideString("Формат F: ", 0).WriteWideString(dt.ToString("F"), 0).WriteLn();
			System.IOCheck();

			Borland.Delphi.TextOutput.Output.WriteWideString("Формат g: ", 0).WriteWideString(dt.ToString("g"), 0).WriteLn();
			System.IOCheck();

			Borland.Delphi.TextOutput.Output.WriteWideString("Формат G: ", 0).WriteWideString(dt.ToString("G"), 0).WriteLn();
			System.IOCheck();

			Borland.Delphi.TextOutput.Output.WriteWideString("Формат t: ", 0).WriteWideString(dt.ToString("t"), 0).WriteLn();
			System.IOCheck();

			Borland.Delphi.TextOutput.Output.WriteWideString("Формат T: ", 0).WriteWideString(dt.ToString("T"), 0).WriteLn();
			System.IOCheck();

			// The labels M and Y are printed with lowercase m and y, which .NET treats the same as
			// their uppercase forms.
			Borland.Delphi.TextOutput.Output.WriteWideString("Формат M: ", 0).WriteWideString(dt.ToString("m"), 0).WriteLn();
			System.IOCheck();

			// The r and u specifiers do not convert time zones themselves, so the time is turned
			// into UTC first; s prints local time.
			Borland.Delphi.TextOutput.Output.WriteWideString("Формат R: ", 0).WriteWideString(dt.ToUniversalTime().ToString("r"), 0).WriteLn();
			System.IOCheck();

			Borland.Delphi.TextOutput.Output.WriteWideString("Формат s: ", 0).WriteWideString(dt.ToString("s"), 0).WriteLn();
			System.IOCheck();

			Borland.Delphi.TextOutput.Output.WriteWideString("Формат u: ", 0).WriteWideString(dt.ToUniversalTime().ToString("u"), 0).WriteLn();
			System.IOCheck();

			Borland.Delphi.TextOutput.Output.WriteWideString("Формат Y: ", 0).WriteWideString(dt.ToString("y"), 0).WriteLn();
			System.IOCheck();
			
			// Waits for a line of input before returning.
			Borland.Delphi.TextInput.Input.ReadLn();
			System.IOCheck();
            
        }

        #region [Initialization]
        /// <summary>
        /// Ensures the System and SysUtils type initializers have run before Run executes.
        /// </summary>
        static DataTimeFormatesDemo() {
            RuntimeHelpers.RunClassConstructor(typeof(System).TypeHandle);            
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
        }
        #endregion
		
    }
}
