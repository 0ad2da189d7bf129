using System;
namespace Borland.Delphi
{
	/// <summary>Records the alias type of a return value or parameter.</summary>
	[AttributeUsage(AttributeTargets.ReturnValue | AttributeTargets.Parameter)]
	public class TAliasTypeAttribute : Attribute
	{
		private Type FAliasType;

		public TAliasTypeAttribute(Type AAliasType)
			: base()
		{
			this.FAliasType = AAliasType;
		}
	}
}
