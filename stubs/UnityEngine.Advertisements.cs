// A plain stand-in for the Unity Ads service: it shows no ad, it prints a line where one would show.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		static bool ready;

		public static void Initialize (string gameId, bool testMode)
		{
			ready = true;
		}

		public static bool isReady ()
		{
			return ready;
		}

		public static void Show (string placementId = null, ShowOptions showOptions = null)
		{
			System.Console.WriteLine ("(an ad shows here)");
			if (showOptions != null)
				showOptions.resultCallback (ShowResult.Finished);
		}
	}

	public class ShowOptions
	{
		public System.Action<ShowResult> resultCallback;
	}

	public enum ShowResult { Finished }
}
