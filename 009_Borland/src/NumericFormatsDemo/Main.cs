/*
 * Program entry point; it only calls NumericFormatsDemo.Run and returns.
 */
namespace NumericFormatsDemo.Units {
	internal static class Program {
		private static void Main() {
			NumericFormatsDemo.Run();
		}
	}
}
