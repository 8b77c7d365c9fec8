/*
 * Declares enums for the ads library: user gender, purchase outcomes, native ad types, and the
 * seven screen positions for an ad view.
 */
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api {
    public enum Gender {
        Unknown,
        Male,
        Female
    };

    public enum PurchaseResolutionType {
        Failure,
        Success,
        Cancelled,
        InvalidProduct
    };

    public enum NativeAdType {
        CustomTemplate
    };

    public enum AdPosition {
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight,
        Center
    }
}
