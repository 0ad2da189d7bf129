namespace Borland.Vcl.Units
{
	/// <summary>Named in Types' aliases; nothing here reads its coordinates.</summary>
	public struct TPoint
	{
	}
}
