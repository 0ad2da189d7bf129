namespace Global.Units {
  public sealed class Global {

    private static class UnitData {
      private static TGlobal TGlobal;
    }

    public static void Initialization() {

    }

    static Global() {
      // Runs the Borland System unit initializer first so its state exists before Initialization.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
      Initialization();
    }
  }

}
