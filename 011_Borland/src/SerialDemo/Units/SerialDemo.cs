/*
 * Writes three TBook records to books.dat with a SOAP formatter, reads them back over the same
 * array, and prints each book's author, title, publisher and year to the console. It then waits
 * for a line of input. The static constructor runs the System and SysUtils class constructors
 * first, so the SysUtils settings exist before Run.
 */
namespace SerialDemo.Units {
	using System;
	using System.IO;
	using System.Runtime.CompilerServices;
	using System.Runtime.Serialization.Formatters.Soap;
	using Borland.Delphi;
	public sealed class SerialDemo {
	#region Static constructor
	static SerialDemo(){
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
	}
	#endregion
	public static void Run(){
		Borland.Delphi.Units.System.IsConsole = true;
		FileStream fs;
		TBook[] TBookArray;
		SoapFormatter sf;
		TBookArray = new TBook[] {
			new TBook("C# и платформа .NET", "Троелсен Э.", "Питер", 2005),
			new TBook("ASP.NET. Искусство содания web-сайтов", "Уолтер С.", "Диа-Софт", 2002),
			new TBook("Грибной царь", "Поляков Ю.", "РОСМЭН", 2005)
		};
		// Сериализация
		fs = new FileStream("books.dat", FileMode.Create, FileAccess.Write);
		sf = new SoapFormatter();
		// The stream is closed before the file is reopened for reading, and the same formatter
		// instance handles both directions.
		sf.Serialize(fs, TBookArray);
		fs.Close();
		// Десириализация
		fs = new FileStream("books.dat", FileMode.Open, FileAccess.Read);
		// The deserialized array must hold at least three elements; they overwrite the original
		// entries in place.
		Array.Copy((TBook[])(sf.Deserialize(fs)), TBookArray, 3);
		fs.Close();
		// Выводим на консоль
		{
			int I = 1;
			do {
				TextOutput.Output.WriteWideString("Автор: ", 15).WriteWideString(TBookArray[I-1].FAuthor, 0/*no padding*/).WriteLn();
				Borland.Delphi.Units.System.IOCheck();
				TextOutput.Output.WriteWideString("Название: ", 15).WriteWideString(TBookArray[I-1].FName, 0/*no padding*/).WriteLn();
				Borland.Delphi.Units.System.IOCheck();
				TextOutput.Output.WriteWideString("Изд-во: ", 15).WriteWideString(TBookArray[I-1].FPublish, 0/*no padding*/).WriteLn();
				Borland.Delphi.Units.System.IOCheck();
				TextOutput.Output.WriteWideString("Год: ", 15).WriteWideString(TBookArray[I-1].FYear.ToString(), 0/*no padding*/).WriteLn();
				Borland.Delphi.Units.System.IOCheck();
				TextOutput.Output.WriteLn();
				Borland.Delphi.Units.System.IOCheck();
				I++;
			} while (I != 4);
		}
		TextInput.Input.ReadLn();
		Borland.Delphi.Units.System.IOCheck();
	}
}
}
