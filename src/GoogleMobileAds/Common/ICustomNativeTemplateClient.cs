using System.Collections.Generic;

namespace GoogleMobileAds.Common
{
    interface ICustomNativeTemplateClient
    {
        string GetTemplateId();
 
        /// <summary>
        /// Returns the raw image bytes for the asset named by key.
        /// </summary>
        byte[] GetImageByteArray(string key);
 
        // Used for obtaining available assets.
        List<string> GetAvailableAssetNames();
 
        // Used for retrieving asset value.
        string GetText(string key);
 
        // Issue impression request.
        void RecordImpression();
 
        // Issue click request.
        void PerformClick(string assetName);
    }
}
