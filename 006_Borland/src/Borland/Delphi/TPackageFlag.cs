/*
 * Byte enum of four ordinals, 0 to 3, which serve as the element type for TPackageFlags.
 */
namespace Borland.Delphi {
  public enum TPackageFlag : byte {

    pf_NeverBuild,

    pf_DesignOnly,

    pf_RunOnly,

    pfDuplicateEnable
  }
}
