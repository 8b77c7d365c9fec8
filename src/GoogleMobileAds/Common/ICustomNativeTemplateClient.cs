/*
 * Declares access to a custom native template ad: template ID, text and image bytes by key, asset
 * names, clicks and impressions.
 */
using System.Collections.Generic;
using UnityEngine;

namespace GoogleMobileAds.Common {
    internal interface ICustomNativeTemplateClient {
        string GetTemplateId();

        byte[] GetImageByteArray(string key);

        List<string> GetAvailableAssetNames();

        string GetText(string key);

        void PerformClick(string assetName);

        void RecordImpression();
    }
}
