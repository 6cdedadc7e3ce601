namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Position of a banner within the screen.
    /// </summary>

    public enum AdPosition : int
    {
        /// <summary>
        /// Explicit int values. Renumbering changes the value passed for each position.
        /// </summary>
        Top = 0,
        Bottom = 1,
        TopLeft = 2,
        TopRight = 3,
        BottomLeft = 4,
        BottomRight = 5
    }
}  // namespace GoogleMobileAds.Api
