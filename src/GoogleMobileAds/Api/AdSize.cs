namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Size of a banner. SmartBanner spans the screen width.
    /// </summary>
    public class AdSize
    {
        public static readonly AdSize SmartBanner = new AdSize();
    }
}  // namespace GoogleMobileAds.Api
