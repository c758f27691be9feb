// Stand-in for the GoogleMobileAds types that src/GoogleMobileAds names in its client interfaces; they
// carry nothing here (no ads are loaded).
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest { }

    public class AdFailedToLoadEventArgs : EventArgs { }

    public class CustomNativeEventArgs : EventArgs { }
}
