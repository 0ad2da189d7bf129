/*
 * Splits a fixed text on space, hyphen and colon, prints each piece on its own line, then prints
 * the pieces rejoined with spaces and waits for Enter.
 */
using System;
namespace SplitDemo.Units
{
	public sealed class SplitDemo {
		/// <summary>
		/// The Delphi runtime and SysUtils are initialized before Run can touch console output.
		/// </summary>
		static SplitDemo()
		                   {
                           Borland.Delphi.Units.System.SystemInit();
                           Borland.Vcl.Units.SysUtils.Initialize();
                       }
	public static void Run(){ var t = default(String[]);
uint s = 0; var u = default(String); int w = 0;
Borland.Delphi.Units.System.IsConsole = true;
u = " -:";
var ch = u.ToCharArray ();
u = "Система пограммирования:Delphi-2005";
// Each separator ends a piece, giving four: "Система", "пограммирования", "Delphi", "2005".
var x = u.Split(ch);
t = x;
s = 0;
while (s < (t != null ? t.Length : 0))
{u = t[s];
Borland.Delphi.TextOutput.Output.WriteWideString(u, w).WriteLn();
Borland.Delphi.Units.System.IOCheck();
++s;
}
t = default(String[]);
// Joining gives "Система пограммирования Delphi 2005".
Borland.Delphi.TextOutput.Output.WriteWideString (String.Join(" ", x), w).WriteLn();
Borland.Delphi.Units.System.IOCheck();
Borland.Delphi.TextInput.Input.ReadLn();
Borland.Delphi.Units.System.IOCheck();}
	}
}
