/*
 * Program entry point; it only calls StrBuilder.Run and returns.
 */
namespace StrBuilder.Units {
	internal static class Program {
		private static void Main() {
			StrBuilder.Run();
		}
	}
}
