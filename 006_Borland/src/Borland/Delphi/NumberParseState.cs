/*
 * Mutable struct grouping four int fields, a string and two doubles; LayoutKind.Auto lets the
 * runtime choose the field order.
 */
using System.Runtime.InteropServices;

namespace Borland.Delphi {
  [StructLayout(LayoutKind.Auto)]
  internal struct NumberParseState {

    public int I;

    public int Len;

    public int K;

    public double LDouble;

    public string S;

    public int Digit;

    public double LResult;
  }
}
