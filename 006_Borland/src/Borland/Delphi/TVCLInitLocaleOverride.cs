/*
 * Parameterless void delegate that accepts any method with no arguments and no result.
 */
namespace Borland.Delphi {
  public delegate void TVCLInitLocaleOverride();
}
