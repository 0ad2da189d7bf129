/*
 * Declares internal Win32 calls from kernel32 and user32 for the ANSI code page, code page
 * details, locale strings, the OS version and system metrics. The static constructor first runs
 * the class constructors of the System and Types units, then Initialization. This way those units
 * are set up before this one. TypeAliases only maps Windows type names to LongBool and the two
 * structs.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;

using Borland.Delphi;

namespace Borland.Vcl.Units {
    internal sealed class Windows {
        [DllImport("kernel32.dll", EntryPoint = "GetACP", CharSet = CharSet.Ansi, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        internal static extern uint GetACP();

        [DllImport("kernel32.dll", EntryPoint = "GetCPInfo", CharSet = CharSet.Ansi, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        internal static extern LongBool GetCPInfo(uint CodePage, out _cpinfo lpCPInfo);

        /// <summary>
        /// With CharSet.Auto the marshaller picks the Unicode or ANSI entry point. cchData gives
        /// the buffer size in characters, so it should not exceed lpLCData's capacity.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "GetLocaleInfo", CharSet = CharSet.Auto, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        internal static extern int GetLocaleInfo(uint Locale, uint LCType, StringBuilder lpLCData, int cchData);

        /// <summary>
        /// Under the Win32 contract, the caller sets the structure's size field before the call.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "GetVersionEx", CharSet = CharSet.Auto, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        internal static extern LongBool GetVersionEx(ref _OSVERSIONINFO lpVersionInformation);

        [DllImport("user32.dll", EntryPoint = "GetSystemMetrics", CharSet = CharSet.Ansi, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        internal static extern int GetSystemMetrics(int nIndex);

        static Windows() {
            // The System unit's class constructor runs before Types, so dependencies are ready
            // before Initialization.
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
            Initialization();
        }

        internal static void Initialization() {}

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
