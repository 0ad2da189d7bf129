/*
 * Contract with a single parameterless method, BeforeFree, that returns nothing and is left for
 * implementers to supply.
 */
namespace Borland.Delphi {
  public interface IFreeNotify {

    void BeforeFree();
  }
}
