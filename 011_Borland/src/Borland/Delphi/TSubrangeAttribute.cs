/*
 * An enum-marking attribute with a nested TClass descriptor; its class constructor first runs the
 * System unit's initialization.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace Borland.Delphi
{
	/// <summary>
	/// Marks an enum as a subrange type; TInt32SubrangeAttribute adds the bounds.
	/// </summary>
	[TUnitName("Borland.Delphi.System")]
	[AttributeUsage(AttributeTargets.Enum)]
	public class TSubrangeAttribute : Attribute
	{
		[CLSCompliant(false), ComVisible(false)]
		public class MetaTSubrangeAttribute : TClass
		{
			/// <summary>
			/// Built by a field initializer. TObjectHelper.ClassType runs this class's constructor
			/// before reading its static TClass fields, so it finds this already set.
			/// </summary>
			public static MetaTSubrangeAttribute Instance = new MetaTSubrangeAttribute();

			public MetaTSubrangeAttribute()
				: base()
			{
				FInstanceTypeHandle = typeof(global::Borland.Delphi.TSubrangeAttribute).TypeHandle;
			}
		}

		static TSubrangeAttribute()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
		}

		public TSubrangeAttribute()
			: base()
		{
		}
	}
}
