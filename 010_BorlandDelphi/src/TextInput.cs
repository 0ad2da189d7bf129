/*
 * Keeps one shared Text record, Input, that reads from the console, and forwards object-model
 * members to TObjectHelper. Instance members pass this to TObjectHelper, while static members
 * marked TMethod take a TextInput.MetaClass as Self. The nested MetaClass derives directly from
 * TClass, stores the instance type handle and creates instances through a virtual Create.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Units;
namespace Borland.Delphi
{
	[TUnitName("Borland.Delphi.System")]
	public partial class TextInput
	{
		static TextInput() 
		{
			// Runs before Input is built, so the System unit is initialized first.
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			
			TextInput.Input = new Text();
			// Reader captures whatever Console.In is at first use of TextInput; a later
			// Console.SetIn does not change this reference.
			TextInput.Input.Reader = System.Console.In;
			TextInput.Input.Writer = null;
			TextInput.Input.Mode = Text.fmInput;
			
		}
		public static Text Input;
		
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
		/// These static members receive the metaclass explicitly as Self and hand it to
		/// TObjectHelper in place of an instance.
		/// </summary>
		[TMethod(4)]
		public static string ClassName(TextInput.MetaClass Self) {
			return TObjectHelper.ClassName(Self);
		}
		[TMethod(4)]
		public static bool ClassNameIs(TextInput.MetaClass Self, [In] string Name) {
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		[TMethod(4)]
		[return: TAliasType(typeof(TClass))]
		public static TClass ClassParent(TextInput.MetaClass Self) {
			return TObjectHelper.ClassParent(Self);
		}
		[TMethod(4)]
		public static Type ClassInfo(TextInput.MetaClass Self) {
			return TObjectHelper.ClassInfo(Self);
		}
		[TMethod(4)]
		public static bool InheritsFrom(TextInput.MetaClass Self, TClass AClass) {
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		[TMethod(4)]
		public static MemberInfo MethodAddress(TextInput.MetaClass Self, [In] string AName) {
			return TObjectHelper.MethodAddress(Self, AName);
		}
		[TMethod(4)]
		public static string MethodName(TextInput.MetaClass Self, MemberInfo ACode) {
			return TObjectHelper.MethodName(Self, ACode);
		}
		public object FieldAddress([In] string AName) 
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		
		public void Dispatch(ref object Message) 
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		
		public TextInput()
		{
		}
		
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class MetaClass : TClass
		{
			public static TextInput.MetaClass Instance;

			/// <summary>
			/// Unlike the exception metaclasses, no FClassParent is assigned here.
			/// </summary>
			public MetaClass() {
				base.FInstanceTypeHandle = typeof(TextInput).TypeHandle;
			}

			static MetaClass() {
				TextInput.MetaClass.Instance = new TextInput.MetaClass();
				RuntimeHelpers.RunClassConstructor(typeof(TextInput).TypeHandle);
			}

			/// <summary>
			/// Virtual rather than override because this metaclass derives from TClass directly;
			/// subclass metaclasses can override it.
			/// </summary>
			public virtual object Create() {
				return new TextInput();
			}
		}
	}
}
