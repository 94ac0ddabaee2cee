// Plain stand-in for the Unity Ads service (UnityEngine.Advertisements): no ad is shown; the
// initialisation the main menu makes is logged.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static void Initialize(string gameId, bool testMode) => Debug.Log("Advertisement.Initialize(" + gameId + ", testMode: " + testMode + ")");
	}

	public enum ShowResult
	{
		Failed,
		Skipped,
		Finished
	}
}
