/*
 * Declares the kernel32 and user32 entry points that SysUtils calls for the ANSI code page,
 * lead-byte ranges, locale text, OS version and system metrics, each with SetLastError set and
 * unmanaged-code security checks suppressed. The static constructor runs the System and Types type
 * initializers before calling InitializeUnit, which is empty.
 */
#pragma warning disable 109, 114
namespace Borland.Vcl.Units {
    using Borland.Delphi.Units;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;
    using System.Text;
    
    
    internal sealed class Windows {
        
        [DllImport("kernel32.dll", EntryPoint="GetACP", CharSet=CharSet.Ansi, SetLastError=true)]
        [SuppressUnmanagedCodeSecurity()]
        internal static extern uint GetACP();
        
        [DllImport("kernel32.dll", EntryPoint="GetCPInfo", CharSet=CharSet.Ansi, SetLastError=true)]
        [SuppressUnmanagedCodeSecurity()]
        internal static extern Borland.Delphi.LongBool GetCPInfo(uint CodePage, out _cpinfo lpCPInfo);
        
        /// <summary>
        /// Writes at most cchData characters into lpLCData; the caller passes the builder's
        /// capacity as that limit.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint="GetLocaleInfo", CharSet=CharSet.Auto, SetLastError=true)]
        [SuppressUnmanagedCodeSecurity()]
        internal static extern int GetLocaleInfo(uint Locale, uint LCType, StringBuilder lpLCData, int cchData);
        
        /// <summary>
        /// The caller must set dwOSVersionInfoSize first; the struct is passed by reference and
        /// filled in place.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint="GetVersionEx", CharSet=CharSet.Auto, SetLastError=true)]
        [SuppressUnmanagedCodeSecurity()]
        internal static extern Borland.Delphi.LongBool GetVersionEx(ref _OSVERSIONINFO lpVersionInformation);
        
        [DllImport("user32.dll", EntryPoint="GetSystemMetrics", CharSet=CharSet.Ansi, SetLastError=true)]
        [SuppressUnmanagedCodeSecurity()]
        internal static extern int GetSystemMetrics(int nIndex);

        static Windows() {
            RuntimeHelpers.RunClassConstructor(typeof(System).TypeHandle);            
            RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
            InitializeUnit();
        }

        internal static void InitializeUnit() {
        }
    }
}
#pragma warning restore 109, 114
