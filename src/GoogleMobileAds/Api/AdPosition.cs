namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents a position where a banner ad can be placed within your game's UI.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Positions the ad at the top of the screen.
        /// </summary>
        Top,

        /// <summary>
        /// Positions the ad at the bottom of the screen.
        /// </summary>
        Bottom,

        /// <summary>
        /// Positions the ad at the top-left of the screen.
        /// </summary>
        TopLeft,

        /// <summary>
        /// Positions the ad at the top-right of the screen.
        /// </summary>
        TopRight,

        /// <summary>
        /// Positions the ad at the bottom-left of the screen.
        /// </summary>
        BottomLeft,

        /// <summary>
        /// Positions the ad at the bottom-right of the screen.
        /// </summary>
        BottomRight
    }
}
