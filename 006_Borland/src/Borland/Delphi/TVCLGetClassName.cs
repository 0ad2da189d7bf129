/*
 * Delegate that takes a Type and a suggested name and returns a string.
 */
using System;

namespace Borland.Delphi {

  public delegate string TVCLGetClassName(Type AType, string ASuggestedName);
}
