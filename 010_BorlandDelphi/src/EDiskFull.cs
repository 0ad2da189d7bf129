/*
 * Exception type deriving from ERuntimeError, with a nested metaclass that records its type handle
 * and parent metaclass and builds instances through Create. Touching either type first runs the
 * Borland.Delphi.Units.System class constructor.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Units;
namespace Borland.Delphi
{
	[TUnitName("Borland.Delphi.System")]
	public class EDiskFull : ERuntimeError
	{
		/// <summary>
		/// Makes the runtime initialize the System unit's static state before any EDiskFull is
		/// constructed.
		/// </summary>
		static EDiskFull() {
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			
		}
		
		public EDiskFull() {
		}
		
		public EDiskFull(string message) : base(message) {
		}

		public EDiskFull(string message, Exception innerException) : base(message, innerException) {
		}

		[ComVisible(false)]
		[CLSCompliant(false)]
		public class MetaClass : ERuntimeError.MetaERuntimeError
		{
			public static EDiskFull.MetaClass Instance;

			public MetaClass() {
				base.FInstanceTypeHandle = typeof(EDiskFull).TypeHandle;
				base.FClassParent = ERuntimeError.MetaERuntimeError.Instance;
			}

			static MetaClass() {
				// Publishes the singleton first, then forces EDiskFull's own static constructor,
				// which in turn initializes the System unit.
				EDiskFull.MetaClass.Instance = new EDiskFull.MetaClass();
				RuntimeHelpers.RunClassConstructor(typeof(EDiskFull).TypeHandle);
			}

			public override object Create() {
				return new EDiskFull();
			}
			public override object Create(string message) {
				return new EDiskFull(message);
			}
			public override object Create(string message, Exception innerException) {
				return new EDiskFull(message, innerException);
			}
		}
	}
}
