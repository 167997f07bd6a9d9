// Stand-in for the Unity ads service: no ad is shown. An ad that is asked for ends at once as
// Finished, unless a test's own call sets testResult to another result.
using System;

namespace UnityEngine.Advertisements {
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions {
		public bool pause;
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement {
		public static bool isSupported = true;
		public static bool allowPrecache;
		public static ShowResult testResult = ShowResult.Finished;
		static bool initialized;

		public static void Initialize (string appId, bool testMode)
		{
			initialized = true;
		}

		public static bool isReady ()
		{
			return initialized;
		}

		public static void Show (string zoneId, ShowOptions options)
		{
			PlayerLoop.log.WriteLine ("ad " + testResult);
			options.resultCallback (testResult);
		}
	}
}
