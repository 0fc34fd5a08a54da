namespace GoogleMobileAds.Api
{
    #region NativeAdType

    /// <summary>
    /// Google Mobile Ads supported native ad types.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// Native ad with custom format defined by publisher.
        /// </summary>
        CustomTemplate
    }

    #endregion
}
