using UnityEngine;

namespace ChartboostSDK {

    /// <summary>
    /// Stand-in for the Chartboost SDK, which shows ads from its servers. No ad service is
    /// reached here: an interstitial shown is one printed line.
    /// </summary>
    public class Chartboost
    {
        public static void showInterstitial(CBLocation location)
        {
            Engine.Print("Chartboost interstitial shown at " + location);
        }
    }

    /// <summary>
    /// Stand-in for Chartboost's named places in a game where an ad may show.
    /// </summary>
    public class CBLocation
    {
        public static readonly CBLocation Default = new CBLocation("Default");
        private string name;

        private CBLocation(string name)
        {
            this.name = name;
        }

        public override string ToString()
        {
            return name;
        }
    }
}
