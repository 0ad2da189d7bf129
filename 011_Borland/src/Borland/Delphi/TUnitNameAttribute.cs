using System;
namespace Borland.Delphi
{
	/// <summary>Names the unit a class was declared in.</summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class TUnitNameAttribute : Attribute
	{
		private string FUnitName;

		public TUnitNameAttribute(string AUnitName)
			: base()
		{
			this.FUnitName = AUnitName;
		}
	}
}
