/*
 * Defines this exception type and MetaERuntimeError, its TClass descriptor, whose single static
 * Instance stands for ERuntimeError in class-reference lookups. The descriptor's Create overloads
 * mirror the three constructors. Because they are virtual and return object, a subclass's
 * descriptor can build its own exception type through the same call.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace Borland.Delphi
{
	/// <summary>
	/// Base of the runtime's I/O errors; MetaERuntimeError is its class descriptor, whose creators
	/// the subclasses' descriptors override.
	/// </summary>
	[TUnitName("Borland.Delphi.System")]
	public class ERuntimeError : Exception
	{
		static ERuntimeError() {
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
		}

		public ERuntimeError() {
		}

		public ERuntimeError(string message) : base(message) {
		}

		public ERuntimeError(string message, Exception innerException) : base(message, innerException) {
		}

		[ComVisible(false)]
		[CLSCompliant(false)]
		public class MetaERuntimeError : TClass
		{
			public static ERuntimeError.MetaERuntimeError Instance;

			public MetaERuntimeError() {
				base.FInstanceTypeHandle = typeof(ERuntimeError).TypeHandle;
			}

			/// <summary>
			/// Creates the shared Instance, then runs ERuntimeError's class constructor and,
			/// through it, the System unit's.
			/// </summary>
			static MetaERuntimeError() {
				ERuntimeError.MetaERuntimeError.Instance = new ERuntimeError.MetaERuntimeError();
				RuntimeHelpers.RunClassConstructor(typeof(ERuntimeError).TypeHandle);
			}

			public virtual object Create() {
				return new ERuntimeError();
			}
			public virtual object Create(string message) {
				return new ERuntimeError(message);
			}
			public virtual object Create(string message, Exception innerException) {
				return new ERuntimeError(message, innerException);
			}
		}
	}
}
