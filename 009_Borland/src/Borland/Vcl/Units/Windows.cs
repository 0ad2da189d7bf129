/*
 * Declares Win32 imports from kernel32 and user32 that read the active ANSI code page, code page
 * details, locale strings, the OS version and system metrics. A static constructor makes sure the
 * System and Types units are initialized before this unit's own initializer runs.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;
using Borland.Delphi;
namespace Borland.Vcl.Units {
internal sealed class Windows {
    [DllImportAttribute("kernel32.dll", EntryPoint = "GetACP", CharSet = CharSet.Ansi, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern uint GetACP();
    [DllImportAttribute("kernel32.dll", EntryPoint = "GetCPInfo", CharSet = CharSet.Ansi, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern LongBool GetCPInfo(uint CodePage, out _cpinfo lpCPInfo);
    /// <summary>
    /// The caller supplies a StringBuilder with room for at least cchData characters. CharSet.Auto
    /// binds to the wide-character export on NT-based Windows.
    /// </summary>
    [DllImportAttribute("kernel32.dll", EntryPoint = "GetLocaleInfo", CharSet = CharSet.Auto, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int GetLocaleInfo(uint Locale, uint LCType, StringBuilder lpLCData, int cchData);
    [DllImportAttribute("kernel32.dll", EntryPoint = "GetVersionEx", CharSet = CharSet.Auto, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern LongBool GetVersionEx(ref _OSVERSIONINFO lpVersionInformation);
    [DllImportAttribute("user32.dll", EntryPoint = "GetSystemMetrics", CharSet = CharSet.Ansi, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int GetSystemMetrics(int nIndex);
    /// <summary>
    /// Each field pairs an alias name with the structure it stands for; nothing reads these fields.
    /// </summary>
    private sealed class TypeAliases {
        private LongBool BOOL;
        private _OSVERSIONINFO _OSVERSIONINFO;
        private _OSVERSIONINFO TOSVersionInfo;
        private _OSVERSIONINFO OSVERSIONINFO;
        private _cpinfo _cpinfo;
        private _cpinfo TCPInfo;
        private _cpinfo CPINFO;
    }
    static Windows() {
        // RunClassConstructor runs a type's static constructor at most once, so dependent units
        // are ready before InitializeUnit.
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
        InitializeUnit();
    }
    internal static void InitializeUnit(){
    }
}
}
