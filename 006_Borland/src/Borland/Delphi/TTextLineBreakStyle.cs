/*
 * Byte enum with two values, tlbsLF at 0 and tlbsCRLF at 1.
 */
namespace Borland.Delphi {
  public enum TTextLineBreakStyle : byte {

    tlbsLF,

    tlbsCRLF
  }
}
