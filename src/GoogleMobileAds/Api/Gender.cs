#if UNITY_EDITOR
using GoogleMobileAds.Editor;
#endif
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Specifies Gender.
    /// </summary>
    public enum Gender
    {
        Unknown,

        Male,

        Female
    }
}
