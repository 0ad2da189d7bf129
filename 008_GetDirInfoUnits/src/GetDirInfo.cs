/*
 * Prints properties of the fixed directory C:\Program Files to the console, one labelled line per
 * property, then waits for a line of input before returning. Every output chain is followed by a
 * call to Borland.Delphi.Units.System.IOCheck, and IsConsole is set before any output.
 */
namespace GetDirInfo.Units {
    using System.IO;
    using Borland.Delphi;

    public sealed class GetDirInfo
    {

        public static void Run() {
            Borland.Delphi.Units.System.IsConsole = true;
            // Creating the DirectoryInfo does not require the directory to exist, and Exists
            // reports whether it does.
            var s = new DirectoryInfo(@"C:\Program Files");
            TextOutput.Output.WriteWideString("Полное имя:", 30).WriteWideString(s.FullName, 0).WriteLn();
            Borland.Delphi.Units.System.IOCheck();
            TextOutput.Output.WriteWideString("Имя:", 30).WriteWideString(s.Name, 0).WriteLn();
            Borland.Delphi.Units.System.IOCheck();
            TextOutput.Output.WriteWideString("Время создания:", 30).WriteWideString(s.CreationTime.ToString(), 0).WriteLn();
            Borland.Delphi.Units.System.IOCheck();
            TextOutput.Output.WriteWideString("Время создания UTC:", 30).WriteWideString(s.CreationTimeUtc.ToString(), 0).WriteLn();
            Borland.Delphi.Units.System.IOCheck();
            // Boolean.ToString yields "True" or "False".
            TextOutput.Output.WriteWideString("Признак существования:", 30).WriteWideString(s.Exists.ToString(), 0).WriteLn();
            Borland.Delphi.Units.System.IOCheck();
            // "Program Files" contains no dot, so Extension yields an empty string here.
            TextOutput.Output.WriteWideString("Расширение:", 30).WriteWideString(s.Extension, 0).WriteLn();
            Borland.Delphi.Units.System.IOCheck();
            TextOutput.Output.WriteWideString("Время последнего доступа:", 30).WriteWideString(s.LastAccessTime.ToString(), 0).WriteLn();
            Borland.Delphi.Units.System.IOCheck();
            TextOutput.Output.WriteWideString("Время последнего обновления:", 30).WriteWideString(s.LastWriteTime.ToString(), 0).WriteLn();
            Borland.Delphi.Units.System.IOCheck();
            // FileAttributes is a flags enum, so ToString joins the set flag names with commas,
            // for example "ReadOnly, Directory".
            TextOutput.Output.WriteWideString("Атрибуты:", 30).WriteWideString(s.Attributes.ToString(), 0).WriteLn();
            Borland.Delphi.Units.System.IOCheck();
            // Blocks until the user enters a line.
            TextInput.Input.ReadLn();
            Borland.Delphi.Units.System.IOCheck();
        }
    }
}
