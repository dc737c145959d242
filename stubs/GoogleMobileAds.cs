// Stand-in for the ads plug-in: the types that src/GoogleMobileAds names, with nothing that calls them.
namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
    }

    public class AdSize
    {
    }

    public class AdFailedToLoadEventArgs
    {
    }

    public class CustomNativeEventArgs
    {
    }
}
