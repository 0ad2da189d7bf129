namespace BtnCommand.Units {
  public sealed class BtnCommand {

    public static void Run() {

    }

    /// <summary>
    /// Initializes System, Global, then WebForm1 in that order before Run. A class constructor
    /// already run is not run again.
    /// </summary>
    static BtnCommand() {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Global.Units.Global).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::WebForm1.Units.WebForm1).TypeHandle);
      Run();
    }
  }
}
