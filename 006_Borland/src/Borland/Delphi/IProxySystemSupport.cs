/*
 * Lookup contract that takes a class and a name, returns success as a bool, and hands back the
 * matched member through ACode.
 */
using System.Runtime.InteropServices;
using System.Reflection;

namespace Borland.Delphi {
  public interface IProxySystemSupport {

    bool GetMethodAddress([TAliasType(typeof(TClass))] TClass AClass, [In]string AName, out MemberInfo ACode);
  }
}
