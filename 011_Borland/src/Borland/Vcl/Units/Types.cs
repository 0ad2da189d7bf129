/*
 * Holds EmptyRect with every edge at zero. The static constructor builds it and forces the System
 * class constructor to run before the empty Initialization hook.
 */
namespace Borland.Vcl.Units {
	using System.Runtime.CompilerServices;
	
	public sealed class Types {
	public static TRect EmptyRect;
	static Types(){ 
		TRect R;
		R.Left = 0;
		R.Right = 0;
		R.Top = 0;
		R.Bottom = 0;
		Types.EmptyRect = R;
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
		Initialization();
	}// initialization handler 
	public static void Initialization(){ 
	}
	private class TypeAliases {
	private TPoint TPoint;
	private TSize TSize;
	private TRect TRect;
	}
	}
}
