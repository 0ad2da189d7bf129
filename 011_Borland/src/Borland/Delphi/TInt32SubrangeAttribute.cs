/*
 * Marks an enum with an int minimum, an int maximum and a base Type, all set once by the
 * constructor and read back through getters. The nested metaclass names
 * MetaTSubrangeAttribute.Instance as its parent and can build the attribute from the same three
 * values. The static constructors chain type setup: the metaclass forces this attribute's, which
 * forces that of Borland.Delphi.Units.System.
 */
using System;
using Borland.Delphi;
using Borland.Delphi.Units;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace Borland.Delphi
{
	[TUnitName("Borland.Delphi.System")]
	[AttributeUsage(AttributeTargets.Enum)]
	public class TInt32SubrangeAttribute : TSubrangeAttribute
	{
		[CLSCompliant(false), ComVisible(false)]
		public class MetaTInt32SubrangeAttribute : MetaTSubrangeAttribute
		{
			public static MetaTInt32SubrangeAttribute Instance = new MetaTInt32SubrangeAttribute();
			
			public MetaTInt32SubrangeAttribute()
				: base()
			{
				FInstanceTypeHandle = typeof(global::Borland.Delphi.TInt32SubrangeAttribute).TypeHandle;
				// Links this metaclass to the base attribute's metaclass; reading
				// MetaTSubrangeAttribute.Instance here makes that type finish its static setup
				// first.
				FClassParent = MetaTSubrangeAttribute.Instance;
			}
			
			static MetaTInt32SubrangeAttribute()
			{
				RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.TInt32SubrangeAttribute).TypeHandle);
			}
			
			public virtual object Create(int AMinValue, int AMaxValue, Type ABaseType)
			{
				return new global::Borland.Delphi.TInt32SubrangeAttribute(AMinValue, AMaxValue, ABaseType);
			}
		}

		private int FMinValue;

		private int FMaxValue;

		private Type FBaseType;

		static TInt32SubrangeAttribute()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
		}

		/// <summary>
		/// Each argument is stored as given, with no comparison between the bounds; for example (5,
		/// 2, t) yields MinValue 5 and MaxValue 2.
		/// </summary>
		public TInt32SubrangeAttribute(int AMinValue, int AMaxValue, Type ABaseType)
			: base()
		{
			this.FMinValue = AMinValue;
			this.FMaxValue = AMaxValue;
			this.FBaseType = ABaseType;
			return;
		}

		/// <summary>
		/// Declared with new, so these getters are reached only through a reference typed as
		/// TInt32SubrangeAttribute, not one typed as TSubrangeAttribute.
		/// </summary>
		[Browsable(false)]
		public new int MinValue
		{
			get
			{
				return FMinValue;
			}
		}

		[Browsable(false)]
		public new int MaxValue
		{
			get
			{
				return FMaxValue;
			}
		}

		[Browsable(false)]
		public new Type BaseType
		{
			get
			{
				return FBaseType;
			}
		}
	}
}
