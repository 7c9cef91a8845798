// Stand-in for Unity Ads (UnityEngine.Advertisements): no ads are served; Initialize logs what it was started with.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static void Initialize(string gameId, bool testMode) =>
			Debug.Log($"[Advertisement] Initialize: game id {gameId}, test mode {testMode}");
	}
}
