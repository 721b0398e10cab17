// Stand-in for Unity's ads service, which can't be reached here: no advert is fetched, and the
// player's part, Close, ends the advert that shows with the result it is given.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult
	{
		Failed,
		Skipped,
		Finished
	}

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		static bool initialized;
		static ShowOptions showing;
		public static bool isShowing;

		public static void Initialize (string gameId, bool testMode)
		{
			initialized = true;
		}

		public static bool IsReady (string placementId)
		{
			return initialized && !isShowing;
		}

		public static void Show (string placementId, ShowOptions options)
		{
			Console.WriteLine ("Advert showing");
			showing = options;
			isShowing = true;
		}

		public static void Close (ShowResult result)
		{
			Console.WriteLine ("Advert closed: " + result);
			isShowing = false;
			showing.resultCallback (result);
		}
	}
}
