/*
 * Exception type deriving from ERuntimeError, paired with a nested metaclass whose static
 * constructor creates a single Instance. The metaclass stores the exception's type handle and
 * ERuntimeError's metaclass as parent, and creates new exceptions via Create.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Units;
namespace Borland.Delphi
{
	[TUnitName("Borland.Delphi.System")]
	public class EFileNotOpenForInput : ERuntimeError
	{
		static EFileNotOpenForInput() {
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			
		}
		
		public EFileNotOpenForInput() {
		}
		
		public EFileNotOpenForInput(string message) : base(message) {
		}

		public EFileNotOpenForInput(string message, Exception innerException) : base(message, innerException) {
		}

		[CLSCompliant(false)]
		[ComVisible(false)]
		public class MetaClass : ERuntimeError.MetaERuntimeError
		{
			public static EFileNotOpenForInput.MetaClass Instance;

			public MetaClass() {
				// Records which runtime type this metaclass describes, kept in the base field
				// FInstanceTypeHandle.
				base.FInstanceTypeHandle = typeof(EFileNotOpenForInput).TypeHandle;
				base.FClassParent = ERuntimeError.MetaERuntimeError.Instance;
			}

			static MetaClass() {
				// The singleton is assigned before the outer type's static constructor runs, which
				// pulls in System unit initialization.
				EFileNotOpenForInput.MetaClass.Instance = new EFileNotOpenForInput.MetaClass();
				RuntimeHelpers.RunClassConstructor(typeof(EFileNotOpenForInput).TypeHandle);
			}

			public override object Create() {
				return new EFileNotOpenForInput();
			}
			public override object Create(string message) {
				return new EFileNotOpenForInput(message);
			}
			public override object Create(string message, Exception innerException) {
				return new EFileNotOpenForInput(message, innerException);
			}
		}
	}
}
