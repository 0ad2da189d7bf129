namespace Borland.Vcl.Units
{
	/// <summary>Named in Types' aliases; nothing here reads its extents.</summary>
	public struct TSize
	{
	}
}
