/*
 * Signed-byte enum with only two named values: 0, and -1, which sets all eight bits.
 */
namespace Borland.Delphi {
  [TSubrange]
  [TInt32Subrange(-2147483648, 2147483647, typeof(ByteBool))]
  public enum ByteBool : sbyte {

    MinValue = 0,

    MaxValue = -1
  }
}
