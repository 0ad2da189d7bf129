namespace Borland.Vcl.Units
{
	/// <summary>The system locale that SysUtils.InitSysLocale fills.</summary>
	public struct TSysLocale
	{
		public int DefaultLCID;
		public int PriLangID;
		public int SubLangID;
		public bool FarEast;
		public bool MiddleEast;
	}
}
