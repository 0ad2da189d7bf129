using System;
namespace Borland.Delphi
{
	/// <summary>Records the kind of a method, such as 4 for a class method.</summary>
	[AttributeUsage(AttributeTargets.Method)]
	public class TMethodAttribute : Attribute
	{
		private uint FMethodKind;

		public TMethodAttribute(uint AMethodKind)
			: base()
		{
			this.FMethodKind = AMethodKind;
		}
	}
}
