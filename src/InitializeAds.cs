/*
 * Sets up ads and push notifications when the scene wakes, and forwards show and hide calls to the
 * shared AdsManager instance, mostly from UI buttons. The static initializeOnce flag makes the ad
 * unit setup and Unity Ads initialization run only on the first Awake in the app session. Mobile
 * Ads and OneSignal initialization run on every Awake. The show and hide methods only work on ad
 * units that Awake has already registered.
 */
using GoogleMobileAds.Api;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;

public class InitializeAds : MonoBehaviour

{
    [SerializeField]
    private string appId;
    [SerializeField]
    private string BannerId;
    [SerializeField]
    private string RectangleID;
    [SerializeField]
    private string NativeID;
    [SerializeField]
    private string cSmartBanner;
    [SerializeField]
    private string InterstitialId;
    [SerializeField]
    private string unityID;

    /// <summary>
    /// Static, so its value survives scene reloads; the first Awake clears it so later instances
    /// skip the ad unit setup.
    /// </summary>
    public static bool initializeOnce=true;

    private void Awake()
    {
        // Restores normal game speed in case an earlier scene left it at zero.
        Time.timeScale = 1;
        if (initializeOnce)
        {
            initializeOnce = false;
            AdsManager.BannerAtLeft = true;
            AdsManager.Instance.initAdmobBanner(BannerId);
            AdsManager.Instance.initAdmobRectangle(RectangleID);
            AdsManager.Instance.initAdmobBannerNative(NativeID);
            AdsManager.Instance.initAdmobBannerCustom(cSmartBanner);
            AdsManager.Instance.initAdmobInterstitial(InterstitialId);
            InitUnityadd(unityID);
        }
        // This sits outside the once-guard, so it runs on every Awake.
        MobileAds.Initialize (appId);
        OneSignal.StartInit("YOUR_ONESIGNAL_APP_ID", null)
                                      .Settings(new Dictionary<string, bool>() {
    { "kOSSettingsAutoPrompt", true },
    { "kOSSettingsInAppLaunchURL", true } })
                                      .EndInit();
    }

    public void InitUnityadd(string _unityid) {

        // Skips initializing Unity Ads again if it is already initialized.
        if (!Advertisement.isInitialized) {
            Advertisement.Initialize(_unityid);
        }
    }
    public void hideInterstitial()
    {
        AdsManager.Instance.HideAdmobInterstitial();
    }

    public void showAdmobBanner()
    {
        AdsManager.Instance.showBanner();
    }

    public void hideAdmobBanner()
    {
        AdsManager.Instance.hideBanner();
    }

    public void showRectangle()
    {
        AdsManager.Instance.showRectangle();
    }
    public void hideAdmobRectangle()
    {
        AdsManager.Instance.hideRectangle();
    }

    public void showAdmobInterstitial()
    {
        AdsManager.Instance.ShowInterstitail();
    }

    public void showNativeRect()
    {
        AdsManager.Instance.showNative();
    }
    public void hideNativeRect()
    {
        AdsManager.Instance.hideNative();
    }
    public void showBannerCSmart()
    {
        AdsManager.Instance.showCSmartBanner();
    }
    public void hideBannerCSmart()
    {
        AdsManager.Instance.hideCSmartBanner();
    }
    
}
