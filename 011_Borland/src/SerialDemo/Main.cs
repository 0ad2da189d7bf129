/*
 * Program entry point; it only calls SerialDemo.Run and returns.
 */
namespace SerialDemo.Units {
	internal static class Program {
		private static void Main() {
			SerialDemo.Run();
		}
	}
}
