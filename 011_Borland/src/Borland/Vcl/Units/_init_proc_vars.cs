namespace Borland.Vcl.Units
{
	/// <summary>The locals that SysUtils.InitSysLocale hands to InitLeadBytes.</summary>
	internal struct _init_proc_vars
	{
		public _cpinfo AnsiCPInfo;
	}
}
