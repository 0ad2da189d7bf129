/*
 * Program entry point; it only calls GetDirInfo.Run and returns.
 */
namespace GetDirInfo.Units {
	internal static class Program {
		private static void Main() {
			GetDirInfo.Run();
		}
	}
}
