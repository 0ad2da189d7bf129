/*
 * Declares the kernel32 and user32 functions that SysUtils calls for the ANSI code page, code page
 * details, locale text, OS version and system metrics. Each import sets SetLastError, so the Win32
 * error code stays readable through Marshal.GetLastWin32Error. The static constructor runs the
 * System and Types class constructors before the empty Initialization hook. TypeAliases only keeps
 * alias names as private fields.
 */
namespace Borland.Vcl.Units
{
    using System.Text;

	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using System.Security;
	using Borland.Delphi;
	
	internal sealed class Windows {
	[DllImport("kernel32.dll", EntryPoint="GetACP", CallingConvention=CallingConvention.StdCall, CharSet=CharSet.Ansi, SetLastError=true), SuppressUnmanagedCodeSecurity()]
	internal static extern uint GetACP();
	[DllImport("kernel32.dll", EntryPoint="GetCPInfo", CallingConvention=CallingConvention.StdCall, CharSet=CharSet.Ansi, SetLastError=true), SuppressUnmanagedCodeSecurity()]
	internal static extern LongBool GetCPInfo(uint CodePage, out _cpinfo lpCPInfo);
	/// <summary>
	/// Writes at most cchData characters into lpLCData and returns the number written, or zero on
	/// failure.
	/// </summary>
	[DllImport("kernel32.dll", EntryPoint="GetLocaleInfo", CallingConvention=CallingConvention.StdCall, CharSet=CharSet.Auto, SetLastError=true), SuppressUnmanagedCodeSecurity()]
	internal static extern int GetLocaleInfo(uint Locale, uint LCType, StringBuilder lpLCData, int cchData);
	/// <summary>
	/// The caller must set dwOSVersionInfoSize before calling, as InitPlatformId does.
	/// </summary>
	[DllImport("kernel32.dll", EntryPoint="GetVersionEx", CallingConvention=CallingConvention.StdCall, CharSet=CharSet.Auto, SetLastError=true), SuppressUnmanagedCodeSecurity()]
	internal static extern LongBool GetVersionEx(ref _OSVERSIONINFO lpVersionInformation);
	[DllImport("user32.dll", EntryPoint="GetSystemMetrics", CallingConvention=CallingConvention.StdCall, CharSet=CharSet.Ansi, SetLastError=true), SuppressUnmanagedCodeSecurity()]
	internal static extern int GetSystemMetrics(int nIndex);
	static Windows(){ 
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
		Initialization();
	}// initialization handler 
	internal static void Initialization(){ 
	}
	private class TypeAliases {
	private LongBool BOOL;
	private _OSVERSIONINFO _OSVERSIONINFO;
	private _OSVERSIONINFO TOSVersionInfo;
	private _OSVERSIONINFO OSVERSIONINFO;
	private _cpinfo _cpinfo;
	private _cpinfo TCPInfo;
	private _cpinfo CPINFO;
	}
	}
}
