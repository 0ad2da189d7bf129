/*
 * Holds one shared Text, Output, whose writer is the console's standard output and whose reader is
 * null, set to output mode. The static constructor forces Borland.Delphi.Units.System to
 * initialize and then builds Output, so the first outside read of TextOutput.Output finds it
 * ready. The nested metaclass keeps one Instance tied to this type and constructs plain TextOutput
 * objects. The remaining methods forward to TObjectHelper: instance methods pass this, and static
 * ones pass the metaclass as Self.
 */
using Borland.Delphi;
using System.Reflection;
using Borland.Delphi.Units;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Resources;
namespace Borland.Delphi
{
	[TUnitName("Borland.Delphi.System")]
	public class TextOutput
	{
		[CLSCompliant(false), ComVisible(false)]
		public class MetaTextOutput : TClass
		{
			public static MetaTextOutput Instance = new MetaTextOutput();
			
			public MetaTextOutput()
				: base()
			{
				FInstanceTypeHandle = typeof(global::Borland.Delphi.TextOutput).TypeHandle;
			}
			
			static MetaTextOutput()
			{
				RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.TextOutput).TypeHandle);
			}
			
			public virtual object Create()
			{
				return new global::Borland.Delphi.TextOutput();
			}
		}

		static TextOutput()
		{
			// Runs before the Text setup below, so Borland.Delphi.Units.System is initialized
			// before Output is built.
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			Output = new Text();
			Output.Writer = System.Console.Out;
			// Only a writer is attached; the reader stays null, in line with the fmOutput mode set
			// next.
			Output.Reader = null;
			Output.Mode = Text.fmOutput;
		}

		/// <summary>
		/// Public and assignable, so callers can replace the shared Text after static setup has
		/// filled it.
		/// </summary>
		public static Text Output;

		public TextOutput()
			: base()
		{
		}

		public void Free()
		{
			TObjectHelper.Free(this);
		}

		[return: TAliasType(typeof(TClass))]
		public TClass ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		[TMethod(4u)]
		public static string ClassName(MetaTextOutput Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethod(4u)]
		public static bool ClassNameIs(MetaTextOutput Self, [In()] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethod(4u)]
		[return: TAliasType(typeof(TClass))]
		public static TClass ClassParent(MetaTextOutput Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[TMethod(4u)]
		public static Type ClassInfo(MetaTextOutput Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethod(4u)]
		public static bool InheritsFrom(MetaTextOutput Self, TClass AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethod(4u)]
		public static MemberInfo MethodAddress(MetaTextOutput Self, [In()] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethod(4u)]
		public static string MethodName(MetaTextOutput Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		public object FieldAddress([In()] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		/// <summary>
		/// Message is passed by reference, so TObjectHelper.Dispatch can replace the caller's
		/// object.
		/// </summary>
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
	}
}
