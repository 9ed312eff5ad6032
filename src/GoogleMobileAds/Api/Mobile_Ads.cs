/*
 * Declares the ad placement, gender and native ad type choices used by the ad interfaces; explicit
 * numbers fix each name's integer value.
 */
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api {
  public enum AdPosition {
    Top = 0,
    Bottom = 1,
    TopLeft = 2,
    TopRight = 3,
    BottomLeft = 4,
    BottomRight = 5,
    Center = 6,
  }

  public enum Gender {
    Unknown = 0,
    Male = 1,
    Female = 2,
  }

  public enum NativeAdType {
    /// <summary>
    /// Native custom template ads.
    /// </summary>
    CustomTemplate,
  }
}
