/*
 * Holds a Name, Author, Publish value and Year in public fields that the constructor fills and
 * that callers can read or change directly. Because the class is marked Serializable, standard
 * .NET serialization writes out all four fields. The static constructor forces
 * SerialDemo.Units.SerialDemo to initialize before TBook is first used, and the nested metaclass
 * builds books from the same four values. The remaining methods forward to TObjectHelper, passing
 * either this object or the metaclass as Self.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
namespace SerialDemo
{
	[Serializable]
	public class TBook
	{
		[CLSCompliant(false), ComVisible(false)]
		public class MetaTBook : TClass
		{
			public static MetaTBook Instance = new MetaTBook();
			
			public MetaTBook()
				: base()
			{
				FInstanceTypeHandle = typeof(global::SerialDemo.TBook).TypeHandle;
			}
			
			/// <summary>
			/// Static field initializers run before this body, so Instance already exists when the
			/// TBook type is forced to initialize.
			/// </summary>
			static MetaTBook()
			{
				RuntimeHelpers.RunClassConstructor(typeof(global::SerialDemo.TBook).TypeHandle);
			}
			
			public virtual object Create(string Name, string Author, string Publish, int Year)
			{
				return new global::SerialDemo.TBook(Name, Author, Publish, Year);
			}
		}

		public string FName;

		public string FAuthor;

		public string FPublish;

		public int FYear;

		static TBook()
		{
			RuntimeHelpers.RunClassConstructor(typeof(global::SerialDemo.Units.SerialDemo).TypeHandle);
		}

		/// <summary>
		/// Each argument is stored as passed; null strings and any Year, zero or negative included,
		/// are kept unchanged.
		/// </summary>
		public TBook(string Name, string Author, string Publish, int Year)
			: base()
		{
			this.FName = Name;
			this.FAuthor = Author;
			this.FPublish = Publish;
			this.FYear = Year;
			return;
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

		/// <summary>
		/// These static forms take the metaclass as Self, so they can be called with
		/// MetaTBook.Instance and no TBook object.
		/// </summary>
		[TMethod(4u)]
		public static string ClassName(MetaTBook Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethod(4u)]
		public static bool ClassNameIs(MetaTBook Self, [In()] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethod(4u)]
		[return: TAliasType(typeof(TClass))]
		public static TClass ClassParent(MetaTBook Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[TMethod(4u)]
		public static Type ClassInfo(MetaTBook Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethod(4u)]
		public static bool InheritsFrom(MetaTBook Self, TClass AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethod(4u)]
		public static MemberInfo MethodAddress(MetaTBook Self, [In()] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethod(4u)]
		public static string MethodName(MetaTBook Self, MemberInfo ACode)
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
