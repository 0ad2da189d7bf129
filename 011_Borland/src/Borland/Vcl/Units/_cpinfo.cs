/*
 * Marshals Win32 CPINFO, with both arrays laid out inline at fixed sizes.
 */
using System.Runtime.InteropServices;
namespace Borland.Vcl.Units
{
	/// <summary>The Win32 CPINFO layout that Windows.GetCPInfo fills.</summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct _cpinfo
	{
		public uint MaxCharSize;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
		public byte[] DefaultChar;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
		public byte[] LeadByte;

		/// <summary>
		/// A default struct leaves both arrays null; this allocates the 2 and 12 bytes that the
		/// layout declares.
		/// </summary>
		public void __Initialize__()
		{
			DefaultChar = new byte[2];
			LeadByte = new byte[12];
		}
	}
}
