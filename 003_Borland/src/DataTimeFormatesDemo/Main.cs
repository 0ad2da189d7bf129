/*
 * Program entry point; it only calls DataTimeFormatesDemo.Run and returns.
 */
namespace DataTimeFormatesDemo.Units {
	internal static class Program {
		private static void Main() {
			DataTimeFormatesDemo.Run();
		}
	}
}
