/*
 * Exception type deriving from ERuntimeError, with a nested metaclass that holds a singleton, its
 * type handle and parent metaclass. The metaclass's Create overloads mirror the three
 * constructors.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Units;
namespace Borland.Delphi
{
	[TUnitName("Borland.Delphi.System")]
	public class EEndOfFile : ERuntimeError
	{
		static EEndOfFile() {
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			
		}
		
		public EEndOfFile() {
		}
		
		public EEndOfFile(string message) : base(message) {
		}

		public EEndOfFile(string message, Exception innerException) : base(message, innerException) {
		}

		[ComVisible(false)]
		[CLSCompliant(false)]
		public class MetaClass : ERuntimeError.MetaERuntimeError
		{
			public static EEndOfFile.MetaClass Instance;

			public MetaClass() {
				base.FInstanceTypeHandle = typeof(EEndOfFile).TypeHandle;
				// Reading ERuntimeError's metaclass Instance makes the runtime initialize that
				// type first, so the parent link is read after its initializer.
				base.FClassParent = ERuntimeError.MetaERuntimeError.Instance;
			}

			static MetaClass() {
				EEndOfFile.MetaClass.Instance = new EEndOfFile.MetaClass();
				RuntimeHelpers.RunClassConstructor(typeof(EEndOfFile).TypeHandle);
			}

			/// <summary>
			/// Code holding only a metaclass reference calls these overrides to get an EEndOfFile,
			/// and each overload forwards to the matching constructor.
			/// </summary>
			public override object Create() {
				return new EEndOfFile();
			}
			public override object Create(string message) {
				return new EEndOfFile(message);
			}
			public override object Create(string message, Exception innerException) {
				return new EEndOfFile(message, innerException);
			}
		}
	}
}
