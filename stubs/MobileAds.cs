// Stand-in for the Google Mobile Ads SDK: Initialize prints the app id.
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public static class MobileAds
    {
        public static void Initialize(string appId)
        {
            Debug.Log("MobileAds: Initialize " + appId);
        }
    }
}
