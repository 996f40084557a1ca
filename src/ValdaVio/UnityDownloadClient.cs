using ValdaVio.Api;
using ValdaVio.Common;

namespace ValdaVio
{
	/// <summary>
	/// Implements IATDownloadClient with no download behavior behind it.
	/// </summary>
	internal class UnityDownloadClient : IATDownloadClient
	{
		/// <summary>
		/// The listener is dropped, so no download events ever reach it.
		/// </summary>
		public void setListener(ATDownloadAdListener listener)
		{
		}
	}
}
