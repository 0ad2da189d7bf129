/*
 * Mirrors Win32 OSVERSIONINFO for marshaling; CharSet.Auto picks the ANSI or Unicode layout, and
 * szCSDVersion is an inline buffer of 128 characters.
 */
using System.Runtime.InteropServices;
namespace Borland.Vcl.Units
{
	/// <summary>The Win32 OSVERSIONINFO layout that Windows.GetVersionEx fills.</summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
	public struct _OSVERSIONINFO
	{
		/// <summary>
		/// Win32 expects this to hold the structure's size before GetVersionEx is called.
		/// </summary>
		public uint dwOSVersionInfoSize;
		public uint dwMajorVersion;
		public uint dwMinorVersion;
		public uint dwBuildNumber;
		public uint dwPlatformId;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
		public string szCSDVersion;
	}
}
