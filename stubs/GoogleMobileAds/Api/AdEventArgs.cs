using System;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Stand-ins for Google Mobile Ads' event arguments: only the types, which the client
    /// interfaces name.
    /// </summary>
    public class AdFailedToLoadEventArgs : EventArgs
    {
    }

    public class CustomNativeEventArgs : EventArgs
    {
    }
}
