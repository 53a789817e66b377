namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Constants for specifying an AdRequest's targeting gender.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Order sets the underlying values, so reordering changes what is sent.
        /// </summary>
        Unknown,
        Male,
        Female
    }
}
