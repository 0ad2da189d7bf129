using System;
using System.Reflection;
using System.Runtime.CompilerServices;
namespace Borland.Delphi
{
	/// <summary>
	/// What TObject's methods forward to: answers from the class descriptors (TClass) and reflection.
	/// </summary>
	public static class TObjectHelper
	{
		private const BindingFlags AllMembers = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.IgnoreCase | BindingFlags.DeclaredOnly;

		public static void Free(object Obj)
		{
			(Obj as IFreeNotify)?.BeforeFree();
			(Obj as IDisposable)?.Dispose();
		}

		/// <summary>
		/// The descriptor held by a static field of the nested descriptor class of the object's
		/// class, or of its nearest base class that has one.
		/// </summary>
		public static TClass ClassType(object Obj)
		{
			for (Type T = Obj.GetType(); T != null; T = T.BaseType) {
				foreach (Type Nested in T.GetNestedTypes(BindingFlags.Public | BindingFlags.NonPublic)) {
					if (!typeof(TClass).IsAssignableFrom(Nested)) continue;
					RuntimeHelpers.RunClassConstructor(Nested.TypeHandle);
					foreach (FieldInfo F in Nested.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.DeclaredOnly)) {
						if (typeof(TClass).IsAssignableFrom(F.FieldType) && F.GetValue(null) is TClass Result)
							return Result;
					}
				}
			}
			return null;
		}

		public static string ClassName(TClass Self)
		{
			Type T = ClassInfo(Self);
			return Units.System.TraditionalClassNames ? T.Name : T.FullName;
		}

		public static bool ClassNameIs(TClass Self, string Name)
		{
			return string.Compare(ClassName(Self), Name, StringComparison.OrdinalIgnoreCase) == 0;
		}

		public static TClass ClassParent(TClass Self)
		{
			return Self.FClassParent;
		}

		public static Type ClassInfo(TClass Self)
		{
			return Type.GetTypeFromHandle(Self.FInstanceTypeHandle);
		}

		public static bool InheritsFrom(TClass Self, TClass AClass)
		{
			for (TClass C = Self; C != null && AClass != null; C = C.FClassParent) {
				if (C.FInstanceTypeHandle.Equals(AClass.FInstanceTypeHandle)) return true;
			}
			return false;
		}

		public static MemberInfo MethodAddress(TClass Self, string AName)
		{
			for (Type T = ClassInfo(Self); T != null; T = T.BaseType) {
				foreach (MethodInfo M in T.GetMethods(AllMembers)) {
					if (string.Compare(M.Name, AName, StringComparison.OrdinalIgnoreCase) == 0) return M;
				}
			}
			return null;
		}

		public static string MethodName(TClass Self, MemberInfo ACode)
		{
			return ACode?.Name ?? "";
		}

		/// <summary>The current value of the named field, or null.</summary>
		public static object FieldAddress(object Obj, string AName)
		{
			for (Type T = Obj.GetType(); T != null; T = T.BaseType) {
				FieldInfo F = T.GetField(AName, AllMembers);
				if (F != null) return F.GetValue(F.IsStatic ? null : Obj);
			}
			return null;
		}

		/// <summary>No class here declares a message handler, so there is nothing to call.</summary>
		public static void Dispatch(object Obj, ref object Message)
		{
		}
	}
}
