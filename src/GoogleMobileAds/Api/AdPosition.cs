namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents the position on the screen at which to anchor an AdView.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Anchors the AdView to the top of the screen.
        /// </summary>
        Top,

        /// <summary>
        /// Anchors the AdView to the bottom of the screen.
        /// </summary>
        Bottom
    }
}
