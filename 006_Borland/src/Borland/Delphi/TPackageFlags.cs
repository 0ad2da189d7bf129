/*
 * Flags form of TPackageFlag in which ordinal n maps to bit 1<<n, so pf_RunOnly at ordinal 2
 * becomes 4.
 */
using System;

namespace Borland.Delphi {

  [TSetElementType(typeof(TPackageFlag))]
  [Flags]
  [Serializable]
  public enum TPackageFlags : byte {

    pf_NeverBuild = 1,

    pf_DesignOnly = 2,

    pf_RunOnly = 4,

    pfDuplicateEnable = 8
  }
}
