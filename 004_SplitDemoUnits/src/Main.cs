/*
 * Program entry point; it only calls SplitDemo.Run and returns.
 */
namespace SplitDemo.Units {
	internal static class Program {
		private static void Main() {
			SplitDemo.Run();
		}
	}
}
