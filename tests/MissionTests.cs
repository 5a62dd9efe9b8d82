/*
 * Exercises the mission scene that Scenes.Mission builds. Most tests enter a level through
 * ToMission, send command lines to gamecontroler, Mission_control, objectives and the other
 * scripts, and let time pass with wait lines, which Program turns into 0.02-second frames. Timed
 * outcomes are checked just before and just after their delay, so waits of 1.9 and then 0.2
 * bracket a two-second delay. Because Engine.Frame advances its clock by Time.timeScale, frames
 * run while paused do not move these timers on.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MissionTests : Play
{
    [Fact]
    public void MissionShowsItsEnemiesBriefingAndEndPanelAtItsKillTarget()
    {
        // Level 4 loads scene 5, with only Enemies4 on and a kill target of 15.
        ToMission(4);
        Assert.Equal(5, Application.loadedLevel);
        Assert.True(On("Enemies4"));
        Assert.False(On("Enemies3") || On("missionpanel"));
        Assert.Equal(15, Get<Mission_control>("Mission_control").total_enemy);

        // The briefing panel appears after 0.1 seconds, that is 5 frames, and hides the controls
        // until skip.
        Run("wait 0.1");
        Assert.True(On("missionpanel"));
        Assert.False(On("controls") || On("pausebtn") || On("btnAutoFire"));
        Run("Mission_control skip");
        Assert.False(On("missionpanel"));
        Assert.True(On("controls") && On("pausebtn") && On("btnAutoFire"));

        // The mission object appears only when the count reaches total_enemy: 14 leaves it off, 15
        // turns it on.
        Run("Mission_control Die_enemy 14");
        Assert.False(On("missions4"));
        Run("Mission_control Die_enemy 15");
        Assert.True(On("missions4"));
    }

    [Fact]
    public void PauseFreezesTheGameUntilResumed()
    {
        ToMission(0);
        // Pausing sets timeScale to 0, which also stops the stub clock, so pending Invoke and
        // coroutine waits freeze.
        Run("gamecontroler pausebutton");
        Assert.True(On("gamepause"));
        Assert.Equal(0, Time.timeScale);
        Assert.True(AudioListener.pause);
        Assert.False(On("ui3") || On("player") || On("map") || On("AutoFire") || On("ui2freak"));

        Run("gamecontroler resumegame");
        Assert.False(On("gamepause"));
        Assert.Equal(1, Time.timeScale);
        Assert.True(On("ui3") && On("player") && On("map") && On("AutoFire") && On("ui2freak"));

        // Escape pauses as well.
        Run("key Escape");
        Assert.True(On("gamepause"));
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void LevelClearUnlocksTheNextLevelAndPaysOnce()
    {
        ToMission(2);
        PlayerPrefs.SetInt("Level", 2);
        PlayerPrefs.SetInt("Unlocked_level", 2);
        // Clearing level 2 with Level and Unlocked_level both 2 pays 2000 from no cash, unlocks
        // level 3 and leaves Level at 2.
        Run("objectives DoButton", "wait 1");
        Assert.True(On("gameclear"));
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(2000, PlayerPrefs.GetInt("Cash"));
        Assert.Equal(3, PlayerPrefs.GetInt("Unlocked_level"));
        Assert.Equal(2, PlayerPrefs.GetInt("Level"));
        Assert.Equal(1, Printed("Analytics: level_complete"));
    }

    [Fact]
    public void ReplayedLevelPaysButUnlocksNothing()
    {
        ToMission(1);
        PlayerPrefs.SetInt("Level", 2);
        PlayerPrefs.SetInt("Unlocked_level", 2);
        PlayerPrefs.SetInt("Cash", 100);
        // MinBlast 2 matches the Total_mineblast of 2 set in Scenes.Mission; ItemBlast is gone by
        // the end of that frame.
        Run("ItemBlast MinBlast 2");
        Assert.Null(Program.Find("ItemBlast"));
        // The clear comes 3 seconds later: not at 2.9, yes at 3.1.
        Run("wait 2.9");
        Assert.False(On("gameclear"));
        Run("wait 0.2");
        Assert.True(On("gameclear"));
        // Replaying level 1 pays 1500 (100 becomes 1600) and leaves both level prefs at 2.
        Assert.Equal(1600, PlayerPrefs.GetInt("Cash"));
        Assert.Equal(2, PlayerPrefs.GetInt("Level"));
        Assert.Equal(2, PlayerPrefs.GetInt("Unlocked_level"));
    }

    [Fact]
    public void GameOverShowsAfterTwoSecondsAndReportsOnce()
    {
        ToMission(0);
        Run("gamecontroler die_wait", "wait 1.9");
        Assert.False(On("gameover"));
        // The extra second runs with timeScale 0; level_lost is still printed only once.
        Run("wait 0.2", "wait 1");
        Assert.True(On("gameover"));
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(1, Printed("Analytics: level_lost"));
    }

    [Fact]
    public void EndPanelButtonsLoadTheirScenes()
    {
        ToMission(2);
        // Retry from pause reloads scene 3, so "Scene 3" has been printed twice, and time and
        // audio are running again.
        Run("gamecontroler pausebutton", "gamecontroler retrygame", "wait 0.02");
        Assert.Equal(3, Application.loadedLevel);
        Assert.Equal(2, Printed("Scene 3"));
        Assert.Equal(1, Time.timeScale);
        Assert.False(AudioListener.pause);

        Run("gamecontroler gotEXPERT");
        Assert.Equal(1, Application.loadedLevel);
        // The wait gives the rebuilt scene its Start frame before gotmenu.
        Run("wait 0.02", "gamecontroler gotmenu");
        Assert.Equal(0, Application.loadedLevel);
    }

    [Fact]
    public void AutoFireChoiceIsSavedForTheNextMission()
    {
        ToMission(0);
        // With no Auto pref, auto fire starts on and the fire button is hidden.
        Assert.True(Get<Toggle>("AutoFire").isOn);
        Assert.False(On("btnFire"));

        // The first line sets the Toggle field through Program.Touch, and the second lets
        // gamecontroler read it and save Auto.
        Run("AutoFire isOn false", "gamecontroler AutoFireFunction");
        Assert.Equal(1, PlayerPrefs.GetInt("Auto"));
        Assert.True(On("btnFire"));
        Run("gamecontroler retrygame", "wait 0.02");
        Assert.False(Get<Toggle>("AutoFire").isOn);
        Assert.True(On("btnFire"));

        Run("AutoFire isOn true", "gamecontroler AutoFireFunction");
        Assert.Equal(0, PlayerPrefs.GetInt("Auto"));
        Assert.False(On("btnFire"));
    }

    [Fact]
    public void LowHealthPanelClosesOnTheRewardOrSaysTheAdIsMissing()
    {
        ToMission(0);
        // One frame after hitPoints changes, the health slider shows the same 40.
        Run("player hitPoints 40");
        Assert.Equal(40, Get<Slider>("health").value);

        Run("gamecontroler LowHealth true");
        Assert.True(On("HealthPannel"));
        Assert.Equal(0, Time.timeScale);
        // AdsManager.ShowRewardedAd, with rewardedLoaded true, sets gamecontroler.given while
        // helth is set, and the panel closes.
        Run("gamecontroler RewardedHealth");
        Assert.False(On("HealthPannel"));
        Assert.Equal(1, Time.timeScale);

        AdsManager.Instance.rewardedLoaded = false;
        // With rewardedLoaded false, ShowRewardedAd sets gamecontroler.poorInternet instead, which
        // shows poortext in place of healthtext.
        Run("gamecontroler LowHealth true", "gamecontroler RewardedHealth");
        Assert.True(On("HealthPannel") && On("poortext"));
        Assert.False(On("healthtext"));
        Run("gamecontroler SkipReward");
        Assert.False(On("HealthPannel"));
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void DoButtonShowsNearTheObjective()
    {
        ToMission(0);
        // The objective is at (10,0,0): the button is off at distance 4, on at 2 and off again at
        // 10.
        Run("player position 6,0,0");
        Assert.False(On("btnDo"));
        Run("player position 8,0,0");
        Assert.True(On("btnDo"));
        Run("player position 20,0,0");
        Assert.False(On("btnDo"));
    }

    [Fact]
    public void MetalHitBlowsTheBarrelAndClearsTheLevel()
    {
        ToMission(2);
        PlayerPrefs.SetInt("Level", 2);
        // A Wood collider leaves the barrel in place.
        Run("Blast OnTriggerEnter Wood", "wait 2.1");
        Assert.NotNull(Program.Find("Blast"));

        // Metal removes the barrel after 2 seconds, and the clear follows 3 seconds after that,
        // raising Level from 2 to 3.
        Run("Blast OnTriggerEnter Metal", "wait 1.9");
        Assert.NotNull(Program.Find("Blast"));
        Run("wait 0.2");
        Assert.Null(Program.Find("Blast"));
        Run("wait 2.9");
        Assert.False(On("gameclear"));
        Run("wait 0.2");
        Assert.True(On("gameclear"));
        Assert.Equal(3, PlayerPrefs.GetInt("Level"));
    }

    [Fact]
    public void HackShowsItsEffectAndClearsTheLevel()
    {
        ToMission(0);
        // The Animator starts disabled and hackScreen hidden; hackingg turns both on, and the
        // clear follows 5 seconds later.
        Assert.False(On("hackScreen") || Get<Animator>("hacking").enabled);
        Run("hacking hackingg true");
        Assert.True(On("hackScreen") && On("hackEffect") && Get<Animator>("hacking").enabled);
        Run("wait 4.9");
        Assert.False(On("gameclear"));
        Run("wait 0.2");
        Assert.True(On("gameclear"));
    }

    [Fact]
    public void StartSaysWhenAnObjectOrMemberIsUnknown()
    {
        Program.Launch();
        // Program answers unknown names with "No object" and "No member" lines instead of
        // throwing.
        Run("Nothing SetActive true", "MainPanel Nothing");
        Assert.Equal(1, Printed("No object Nothing"));
        Assert.Equal(1, Printed("No member Nothing on MainPanel"));
    }
}
