using System.Runtime.InteropServices;
namespace Borland.Delphi
{
	/// <summary>The 32-bit Windows BOOL: zero is false, any other value true.</summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct LongBool
	{
		private int Value;

		public static implicit operator bool(LongBool B)
		{
			return B.Value != 0;
		}

		public static explicit operator int(LongBool B)
		{
			return B.Value;
		}
	}
}
