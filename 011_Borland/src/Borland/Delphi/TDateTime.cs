using System;
namespace Borland.Delphi
{
	/// <summary>A date and time, convertible to and from System.DateTime.</summary>
	public struct TDateTime
	{
		private DateTime FValue;

		public static TDateTime Now()
		{
			return (TDateTime)DateTime.Now;
		}

		public static explicit operator TDateTime(DateTime Value)
		{
			TDateTime Result;
			Result.FValue = Value;
			return Result;
		}

		public static explicit operator DateTime(TDateTime Value)
		{
			return Value.FValue;
		}
	}
}
