/*
 * Gender values, with Unknown as zero and Male and Female following in order.
 */
namespace GoogleMobileAds.Api
{
    public enum Gender
    {
        Unknown = 0,
        Male,
        Female
    }
}  // namespace GoogleMobileAds.Api
