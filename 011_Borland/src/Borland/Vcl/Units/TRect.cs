/*
 * A sequential struct of four int fields: Left, Top, Right and Bottom.
 */
namespace Borland.Vcl.Units
{
	public struct TRect
	{
		public int Left;
		public int Top;
		public int Right;
		public int Bottom;
	}
}
