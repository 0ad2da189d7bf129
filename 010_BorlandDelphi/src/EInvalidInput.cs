/*
 * Exception type deriving from ERuntimeError with a nested singleton metaclass. The metaclass
 * links to ERuntimeError's metaclass as its parent and constructs instances through three Create
 * overloads.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Units;
namespace Borland.Delphi
{
	[TUnitName("Borland.Delphi.System")]
	public class EInvalidInput : ERuntimeError
	{
		static EInvalidInput() {
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			
		}
		
		/// <summary>
		/// Leaves the message to the base ERuntimeError constructor's default.
		/// </summary>
		public EInvalidInput() {
		}
		
		public EInvalidInput(string message) : base(message) {
		}

		public EInvalidInput(string message, Exception innerException) : base(message, innerException) {
		}

		[ComVisible(false)]
		[CLSCompliant(false)]
		public class MetaClass : ERuntimeError.MetaERuntimeError
		{
			public static EInvalidInput.MetaClass Instance;

			public MetaClass() {
				base.FInstanceTypeHandle = typeof(EInvalidInput).TypeHandle;
				base.FClassParent = ERuntimeError.MetaERuntimeError.Instance;
			}

			/// <summary>
			/// Creating Instance here runs the instance constructor, which sets the type handle and
			/// parent, then EInvalidInput's static constructor is forced.
			/// </summary>
			static MetaClass() {
				EInvalidInput.MetaClass.Instance = new EInvalidInput.MetaClass();
				RuntimeHelpers.RunClassConstructor(typeof(EInvalidInput).TypeHandle);
			}

			public override object Create() {
				return new EInvalidInput();
			}
			public override object Create(string message) {
				return new EInvalidInput(message);
			}
			public override object Create(string message, Exception innerException) {
				return new EInvalidInput(message, innerException);
			}
		}
	}
}
