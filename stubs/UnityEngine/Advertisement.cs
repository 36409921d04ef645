// Stand-in for Unity's ad service: it is ready once initialized, and showing an ad writes a line and counts it.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static bool isInitialized { get; private set; }
		public static bool testMode { get; private set; }
		public static int shown { get; private set; }

		public static void Initialize(string gameId, bool testMode)
		{
			isInitialized = true;
			Advertisement.testMode = testMode;
		}

		public static bool IsReady() => isInitialized;

		public static void Show()
		{
			shown++;
			System.Console.WriteLine("Ad shown (test mode: " + testMode + ")");
		}
	}
}
