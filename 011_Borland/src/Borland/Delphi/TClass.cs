using System;
namespace Borland.Delphi
{
	/// <summary>
	/// The class-reference descriptor: each class's nested descriptor derives from it and names
	/// the class it stands for and the descriptor of its parent.
	/// </summary>
	public class TClass
	{
		protected internal RuntimeTypeHandle FInstanceTypeHandle;
		protected internal TClass FClassParent;

		public TClass()
			: base()
		{
		}
	}
}
