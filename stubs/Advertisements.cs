// Stand-in for the ad service (UnityEngine.Advertisements). No ad is shown: it is always ready, and
// Show answers the viewer's result at once, Finished unless a test sets another.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback { get; set; }
	}

	public static class Advertisement
	{
		// Test: what the viewer does with the next ad.
		public static ShowResult result = ShowResult.Finished;

		public static bool IsReady(string placementId) => true;

		public static void Show(string placementId, ShowOptions showOptions) => showOptions.resultCallback?.Invoke(result);
	}
}
