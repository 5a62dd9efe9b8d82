/*
 * Checks the menu scene from the outside. Each test reaches it through Program.Launch or
 * ToMission, feeds command lines such as "MainmenuManager Exitbtn" or "key Escape", then asserts
 * which objects are active, what PlayerPrefs hold and how often a stub line was printed. The
 * expected values come from the wiring in Scenes.Menu: the ad ids, the five gun prices and the
 * fifteen level locks. PlayerPrefs set before Launch are what the scripts find when the scene
 * starts.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Play
{
    [Fact]
    public void AdUnitsInitOnceALaunchWhileMobileAdsAndPushInitEveryMenuLoad()
    {
        Program.Launch();
        // Each unit line joins "Ads: initAdmob" to a method suffix and the id that Scenes.Menu put
        // into InitializeAds, giving for example "Ads: initAdmobBanner banner-id".
        foreach (var unit in new[] { "Banner banner-id", "Rectangle rectangle-id", "BannerNative native-id", "BannerCustom csmart-banner-id", "Interstitial interstitial-id" })
            Assert.Equal(1, Printed("Ads: initAdmob" + unit));
        Assert.True(Advertisement.isInitialized);

        // Battle loads scene 1 and gotmenu returns to scene 0, so the menu is built a second time:
        // the ad units stay at one init, while MobileAds and OneSignal init again.
        Run("Store Battle", "gamecontroler gotmenu", "InitializeAds showAdmobBanner");
        Assert.Equal(1, Printed("Ads: initAdmobBanner banner-id"));
        Assert.Equal(2, Printed("MobileAds: Initialize app-id"));
        Assert.Equal(2, Printed("OneSignal: Initialize YOUR_ONESIGNAL_APP_ID"));
        Assert.Equal(1, Printed("Ads: showBanner"));
    }

    [Fact]
    public void MainMenuOpensTheLevelListAndAsksBeforeQuitting()
    {
        Program.Launch();
        Assert.True(On("MainPanel"));
        Assert.False(On("ExitPanel") || On("MissionPanel") || On("Store"));
        Assert.Equal(1, Printed("Ads: showRectangle"));

        Run("MainmenuManager Exitbtn");
        Assert.True(On("ExitPanel"));
        Assert.False(On("MainPanel"));
        Run("MainmenuManager NoBtn");
        Assert.False(On("ExitPanel"));
        Assert.True(On("MainPanel"));

        Run("MainmenuManager startBattle");
        Assert.True(On("MissionPanel"));
        Assert.False(On("MainPanel"));

        Run("MainmenuManager rate", "MainmenuManager more", "MainmenuManager yesbtn");
        Assert.Equal(1, Printed("OpenURL https://play.google.com/store/apps/details?id=com.example.game"));
        Assert.Equal(1, Printed("OpenURL https://play.google.com/store/apps/developer?id=Example+Studio"));
        Assert.Equal(1, Printed("Quit"));
    }

    [Fact]
    public void BackKeyStepsThroughThePanels()
    {
        Program.Launch();
        Run("key Escape");
        Assert.True(On("ExitPanel"));
        Assert.False(On("MainPanel"));
        Run("key Escape");
        Assert.True(On("MainPanel"));

        Run("MainManager btnMenu");
        Assert.True(On("UpperMenu"));
        Run("MainManager btnStore");
        Assert.True(On("Store") && On("StoreModel"));
        Assert.False(On("MainPanel") || On("MissionPanel") || On("UpperMenu") || On("bgSprite"));

        Run("key Escape");
        Assert.True(On("MissionPanel") && On("bgSprite"));
        Assert.False(On("Store") || On("StoreModel"));
        Run("key Escape");
        Assert.True(On("MainPanel"));
        Assert.False(On("MissionPanel"));

        Run("MainManager yes");
        Assert.Equal(1, Printed("Quit"));
    }

    [Fact]
    public void NextReturnsToTheLevelListOnce()
    {
        ToMission(0);
        // As in Launch, the scripts of a freshly built scene get Start only on the frame after it,
        // which this extra 0.02-second wait supplies.
        Run("gamecontroler gotnext", "wait 0.02");
        Assert.Equal(0, Application.loadedLevel);
        Assert.True(On("MissionPanel"));
        Assert.False(On("MainPanel"));
        Assert.Equal(0, PlayerPrefs.GetInt("next"));
    }

    [Fact]
    public void LevelSelectionOpensUnlockedLevelsAndSavesTheChoice()
    {
        PlayerPrefs.SetInt("Unlocked_level", 2);
        Program.Launch();
        // With Unlocked_level 2, levels 0 to 2 lose their locks and locks 3 to 14 stay on.
        Assert.All(Enumerable.Range(0, 15), i => Assert.Equal(i > 2, On("levelsLocks" + i)));

        Run("levelSelection LoadLevel 2");
        Assert.Equal(2, PlayerPrefs.GetInt("Load_Things"));
        Assert.True(On("Store"));
        Assert.False(On("MainPanel") || On("MissionPanel"));
    }

    [Fact]
    public void LockedLevelIsRefusedAndLevelZeroTopsUpCash()
    {
        // Here only Level is set, and Level 1 is enough to hide lock 1 while lock 2 stays showing.
        PlayerPrefs.SetInt("Level", 1);
        PlayerPrefs.SetInt("Cash", 500);
        Program.Launch();
        Assert.False(On("levelsLocks1"));
        Assert.True(On("levelsLocks2"));

        // Level 5 is above Level 1, so nothing opens and Load_Things stays 0; level 1 opens the
        // store with cash unchanged, and level 0 lifts Cash from 500 to 1000.
        Run("Levelss LoadLevel 5");
        Assert.False(On("Store"));
        Assert.Equal(0, PlayerPrefs.GetInt("Load_Things"));
        Run("Levelss LoadLevel 1");
        Assert.Equal(500, PlayerPrefs.GetInt("Cash"));
        Assert.True(On("Store") && On("StoreModel"));
        Run("Levelss LoadLevel 0");
        Assert.Equal(1000, PlayerPrefs.GetInt("Cash"));
    }

    [Fact]
    public void StoreSellsAGunOnlyForEnoughCash()
    {
        Program.Launch();
        Run("levelSelection LoadLevel 0", "Store Guns 0");
        // With no saved Cash, choosing level 0 shows 1500 in the store.
        Assert.Equal("1500", Get<Text>("TotalCash").text);
        Assert.True(On("btnBuy"));

        Run("Store Guns 1");
        var store = Get<Store>("Store");
        Assert.True(On("GunModels1"));
        Assert.False(On("GunModels0") || On("btnBuy"));
        Assert.Same(store.Gunsbtn_Green[1], Get<Image>("GunsButtons1").sprite);
        Assert.Same(store.Gunsbtn_Yellow[0], Get<Image>("GunsButtons0").sprite);
        Assert.Equal("2000", Get<Text>("txtPrice").text);

        // Gun 1 costs 2000 against 1500 cash, so Buy saves nothing and shows the mission button
        // and its arrow instead of Equipped.
        Run("Store Buy");
        Assert.Equal(1500, PlayerPrefs.GetInt("Cash"));
        Assert.False(PlayerPrefs.HasKey("Weapon"));
        Assert.True(On("btnMisson") && On("ArrowMission"));
        Assert.False(On("Equipped"));

        // Gun 0 at 1000 goes through: 1500 - 1000 leaves 500, and Weapon is saved as 1.
        Run("Store Guns 0", "Store Buy");
        Assert.Equal(500, PlayerPrefs.GetInt("Cash"));
        Assert.Equal(1, PlayerPrefs.GetInt("Weapon"));
        Assert.Equal("Buy Successful!", Get<Text>("txtPrice").text);
        Assert.True(On("Equipped"));

        Run("Store Battle");
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void BriefingTypesTheMissionThenStopsItsSound()
    {
        const string story = "Kill all the target enemies and pick up the laptop at the end.";
        Program.Launch();
        PlayerPrefs.SetInt("Load_Things", 2);
        // After 50 frames, 15 to 21 characters are typed, and StartsWith(typed, story) checks that
        // they are the opening of the story.
        Run("Typing SetActive true", "wait 1");
        var typed = Get<Text>("txtStory").text;
        Assert.InRange(typed.Length, 15, 21);
        Assert.StartsWith(typed, story);
        Assert.True(Get<AudioSource>("Typing").isPlaying);

        // After five seconds in all, the whole text is there and the sound has been stopped.
        Run("wait 4");
        Assert.Equal(story, Get<Text>("txtStory").text);
        Assert.False(Get<AudioSource>("Typing").isPlaying);
        // Turning the briefing off and on again still ends with the full text.
        Run("Typing SetActive false", "Typing SetActive true", "wait 4");
        Assert.Equal(story, Get<Text>("txtStory").text);

        Run("Typing battle");
        // Load_Things 2 leads to scene 3; ToMission(4) reaching scene 5 in the mission tests shows
        // the same step of one.
        Assert.Equal(3, Application.loadedLevel);
    }
}
