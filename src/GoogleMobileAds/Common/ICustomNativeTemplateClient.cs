/*
 * Contract for a loaded custom native template ad: reads its template id, asset names, and text or
 * image bytes by key, and reports clicks and impressions.
 */
using GoogleMobileAds.Api;
using System.Collections.Generic;

namespace GoogleMobileAds.Common
{
    // Interface for CustomNativeTemplateAd.
    public interface ICustomNativeTemplateClient
    {
        string GetTemplateId();

        byte[] GetImageByteArray(string key);

        List<string> GetAvailableAssetNames();

        string GetText(string key);

        void PerformClick(string assetName);
        
        void RecordImpression();

    }
}
