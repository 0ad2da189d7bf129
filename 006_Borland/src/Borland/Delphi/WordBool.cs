/*
 * Signed 16-bit counterpart of ByteBool, again naming only 0 and -1, where -1 sets every bit.
 */
namespace Borland.Delphi {
  [TSubrange]
  [TInt32Subrange(-2147483648, 2147483647, typeof(WordBool))]
  public enum WordBool : short {

    MinValue = 0,

    MaxValue = -1
  }
}
