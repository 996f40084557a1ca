/*
 * Download client whose only method, setting a listener, does nothing.
 */
using AnyThinkAds.Api;
using AnyThinkAds.Common;

namespace AnyThinkAds
{
	internal class UnityDownloadClient : IATDownloadClient
	{
		/// <summary>
		/// The listener is neither stored nor invoked, so no download callbacks arrive.
		/// </summary>
		public void setListener(ATDownloadAdListener listener)
		{
		}
	}
}
