namespace WebForm1.Units {
  public sealed class WebForm1 {

    private static class UnitData {
      private static TWebForm1 TWebForm1;
    }

    public static void Initialization() {

    }

    static WebForm1() {
      // Runs the Borland System unit initializer first so its state exists before Initialization.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
      Initialization();
    }
  }
}
