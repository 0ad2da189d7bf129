/*
 * Contract for opening and closing a Text device; each call returns an int, and Open also takes a
 * ushort mode.
 */
namespace Borland.Delphi {
  public interface ITextDeviceFactory {

    int Open(Text t, ushort Mode);

    int Close(Text t);
  }
}
