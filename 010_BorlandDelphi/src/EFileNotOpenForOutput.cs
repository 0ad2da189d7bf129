/*
 * Exception type deriving from ERuntimeError, plus a nested metaclass that builds instances
 * through Create overloads. Both static constructors chain so that the System unit is initialized
 * before either type is used.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Units;
namespace Borland.Delphi
{
	[TUnitName("Borland.Delphi.System")]
	public class EFileNotOpenForOutput : ERuntimeError
	{
		/// <summary>
		/// Forces the System unit's class constructor to run before any instance of this exception
		/// exists.
		/// </summary>
		static EFileNotOpenForOutput() {
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			
		}
		
		public EFileNotOpenForOutput() {
		}
		
		public EFileNotOpenForOutput(string message) : base(message) {
		}

		public EFileNotOpenForOutput(string message, Exception innerException) : base(message, innerException) {
		}

		[ComVisible(false)]
		[CLSCompliant(false)]
		public class MetaClass : ERuntimeError.MetaERuntimeError
		{
			public static EFileNotOpenForOutput.MetaClass Instance;

			public MetaClass() {
				base.FInstanceTypeHandle = typeof(EFileNotOpenForOutput).TypeHandle;
				base.FClassParent = ERuntimeError.MetaERuntimeError.Instance;
			}

			static MetaClass() {
				EFileNotOpenForOutput.MetaClass.Instance = new EFileNotOpenForOutput.MetaClass();
				RuntimeHelpers.RunClassConstructor(typeof(EFileNotOpenForOutput).TypeHandle);
			}

			/// <summary>
			/// Each Create override returns a new EFileNotOpenForOutput, letting callers that hold
			/// only the metaclass construct one without naming the type.
			/// </summary>
			public override object Create() {
				return new EFileNotOpenForOutput();
			}
			public override object Create(string message) {
				return new EFileNotOpenForOutput(message);
			}
			public override object Create(string message, Exception innerException) {
				return new EFileNotOpenForOutput(message, innerException);
			}
		}
	}
}
