/*
 * Delegate that takes one object instance and returns nothing.
 */
using System;

namespace Borland.Delphi {

  public delegate void TVCLFreeNotify(Object AInstance);
}
