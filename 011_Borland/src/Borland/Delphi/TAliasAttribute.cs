/*
 * Attaches a Type to a class, struct or enum as an attribute and gives it back read-only through
 * OriginalType. The nested metaclass keeps one shared Instance tied to this attribute's type
 * handle, and its Create builds the attribute from a Type, so code holding only the metaclass can
 * still construct one.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Resources;
namespace Borland.Delphi
{
	[TUnitName("Borland.Delphi.System")]
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum)]
	public class TAliasAttribute : Attribute
	{
		[CLSCompliant(false), ComVisible(false)]
		public class MetaTAliasAttribute : TClass
		{
			public static MetaTAliasAttribute Instance = new MetaTAliasAttribute();
			
			public MetaTAliasAttribute()
				: base()
			{
				FInstanceTypeHandle = typeof(global::Borland.Delphi.TAliasAttribute).TypeHandle;
			}
			
			/// <summary>
			/// Static field initializers run before this body, so Instance already exists when the
			/// attribute's own static constructor is forced to run.
			/// </summary>
			static MetaTAliasAttribute()
			{
				RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.TAliasAttribute).TypeHandle);
			}
			
			public virtual object Create(Type AOriginalType)
			{
				return new global::Borland.Delphi.TAliasAttribute(AOriginalType);
			}
		}

		private Type FOriginalType;

		/// <summary>
		/// Forces the static constructor of Borland.Delphi.Units.System to run before this
		/// attribute type is first used.
		/// </summary>
		static TAliasAttribute()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
		}

		public TAliasAttribute(Type AOriginalType)
			: base()
		{
			// The Type is kept exactly as passed, so a null argument is later returned by
			// OriginalType unchanged.
			this.FOriginalType = AOriginalType;
			return;
		}

		[Browsable(false)]
		public Type OriginalType
		{
			get
			{
				return FOriginalType;
			}
		}
	}
}
