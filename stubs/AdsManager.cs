// Stand-in for the game's ad layer over the AdMob and Unity Ads SDKs: each call prints
// "Ads: <method>", and a rewarded ad plays to its end at once.
using System.Runtime.CompilerServices;
using UnityEngine;

public class AdsManager
{
    public static AdsManager Instance = new AdsManager();
    public static bool BannerAtLeft;
    public bool rewardedLoaded = true;

    void Log(string id = null, [CallerMemberName] string method = null)
    {
        Debug.Log("Ads: " + method + (id == null ? "" : " " + id));
    }

    public void initAdmobBanner(string id) { Log(id); }
    public void initAdmobRectangle(string id) { Log(id); }
    public void initAdmobBannerNative(string id) { Log(id); }
    public void initAdmobBannerCustom(string id) { Log(id); }
    public void initAdmobInterstitial(string id) { Log(id); }
    public void showBanner() { Log(); }
    public void hideBanner() { Log(); }
    public void showRectangle() { Log(); }
    public void hideRectangle() { Log(); }
    public void showNative() { Log(); }
    public void hideNative() { Log(); }
    public void showCSmartBanner() { Log(); }
    public void hideCSmartBanner() { Log(); }
    public void ShowInterstitail() { Log(); }
    public void HideAdmobInterstitial() { Log(); }
    public void showUnityInterstital() { Log(); }
    public void showInterstetialUnity() { Log(); }

    public void ShowRewardedAd()
    {
        Log();
        if (!rewardedLoaded)
            gamecontroler.poorInternet = true;
        else if (gamecontroler.helth)
            gamecontroler.given = true;
    }
}
