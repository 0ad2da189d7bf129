/*
 * Program entry point; it only calls TrimDemo.Run and returns.
 */
namespace TrimDemo.Units {
	internal static class Program {
		private static void Main() {
			TrimDemo.Run();
		}
	}
}
