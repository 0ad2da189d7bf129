/*
 * Records a Type as the element type on a struct or enum, stored once by the constructor and read
 * back through ElementType. The nested metaclass keeps one shared Instance tied to this
 * attribute's type handle and can construct the attribute from a Type. Its static constructor
 * forces the attribute's own, which in turn forces that of Borland.Delphi.Units.System.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Resources;
namespace Borland.Delphi
{
	[TUnitName("Borland.Delphi.System")]
	[AttributeUsage(AttributeTargets.Struct | AttributeTargets.Enum)]
	public class TSetElementTypeAttribute : Attribute
	{
		[CLSCompliant(false), ComVisible(false)]
		public class MetaTSetElementTypeAttribute : TClass
		{
			public static MetaTSetElementTypeAttribute Instance = new MetaTSetElementTypeAttribute();
			
			public MetaTSetElementTypeAttribute()
				: base()
			{
				FInstanceTypeHandle = typeof(global::Borland.Delphi.TSetElementTypeAttribute).TypeHandle;
			}
			
			static MetaTSetElementTypeAttribute()
			{
				RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.TSetElementTypeAttribute).TypeHandle);
			}
			
			public virtual object Create(Type AElementType)
			{
				return new global::Borland.Delphi.TSetElementTypeAttribute(AElementType);
			}
		}

		private Type FElementType;

		static TSetElementTypeAttribute()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
		}

		public TSetElementTypeAttribute(Type AElementType)
			: base()
		{
			// A null argument is stored as is and later returned unchanged by ElementType.
			this.FElementType = AElementType;
			return;
		}

		[Browsable(false)]
		public Type ElementType
		{
			get
			{
				return FElementType;
			}
		}
	}
}
