// Stand-in for the TopOn ads SDK's client interfaces (AnyThinkAds.Common), which the SDK's platform
// clients implement; the scripts call none of their members through them.
namespace AnyThinkAds.Common
{
    public interface IATDownloadClient
    {
    }

    public interface IATNativeBannerAdClient
    {
    }

    public interface IATNativeAdEvents
    {
    }

    public interface IHCommonEvents
    {
    }
}
