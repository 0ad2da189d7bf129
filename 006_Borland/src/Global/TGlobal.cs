namespace Global {
  /// <summary>
  /// The application class of Global.asax: when the application starts, it runs the project unit
  /// BtnCommand, which initializes the System, Global and WebForm1 units.
  /// </summary>
  public class TGlobal : System.Web.HttpApplication {

    protected void Application_Start(System.Object sender, System.EventArgs e) {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::BtnCommand.Units.BtnCommand).TypeHandle);
    }
  }
}
