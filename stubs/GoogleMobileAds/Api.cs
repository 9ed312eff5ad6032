/*
 * Stand-in for the mobile ad plugin's request and event types (GoogleMobileAds.Api). The ad service
 * is not rebuilt and nothing in the game calls the ad interfaces: these only let them compile.
 */
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
    }

    public class CustomNativeEventArgs : EventArgs
    {
    }
}
