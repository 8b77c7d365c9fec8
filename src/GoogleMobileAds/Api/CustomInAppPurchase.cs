/*
 * Declares the in-app purchase contracts: a purchase that records its resolution, a finishable
 * result, and default and custom processors; the default one validates SKUs.
 */
using UnityEngine;

namespace GoogleMobileAds.Api {
    public interface ICustomInAppPurchase {
        string ProductId { get; }

        void RecordResolution(PurchaseResolutionType resolution);
    }

    public interface IInAppPurchaseResult {
        string ProductId { get; }

        void FinishPurchase();
    }

    public interface IDefaultInAppPurchaseProcessor {
        string AndroidPublicKey { get; }

        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

        bool IsValidPurchase(string sku);
    }

    public interface ICustomInAppPurchaseProcessor {
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }
}
