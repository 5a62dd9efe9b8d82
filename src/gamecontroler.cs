/*
 * Runs one level's state from static flags that other scripts set. Each frame, Update reads them
 * and switches panels, time scale, audio, ads and analytics. item_picked, together with
 * level_item, starts a delayed win. isgameover, isgmeclear and ispause freeze play. LowHealth,
 * poorInternet and given drive the health panel. Start resets every flag and the UI, so a new
 * scene must run it before other scripts set anything. Button handlers resume, retry, leave the
 * level or toggle auto fire. Unlock progress and cash rewards are written to PlayerPrefs.
 */
using System.Collections;
using System.Collections.Generic;
using ControlFreak2;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class gamecontroler : MonoBehaviour
{
	/// <summary>
	/// Assigned in Start, so it is null until this component has started.
	/// </summary>
	public static gamecontroler instance;
	public GameObject gameover;
	public GameObject gameclear;
	public GameObject gamepause;

	public GameObject map;

	public GameObject btnFire;
	public GameObject HealthPannel;
	public GameObject poortext, healthtext;

	public Toggle AutoFire;
	public GameObject ui2freak;
	public GameObject player;
	public GameObject ui3;
	/// <summary>
	/// One-shot guards, all true after Start: they let the ads, analytics and rewards in Update run
	/// once per level instead of on every frame while a state flag stays set.
	/// </summary>
	bool overad, sucad, pausead;
	public static bool ispause;
	public static bool isgameover;
	public static bool isgmeclear;
	public static bool item_picked;
	public static bool level_item;
	/// <summary>
	/// helth is set by RewardedHealth before the rewarded ad, and this class never reads it.
	/// </summary>
	public static bool LowHealth, poorInternet, helth;
	public static bool given;
	public Slider health;
	void Start()
	{
		AdsManager.Instance.hideCSmartBanner();
		AdsManager.Instance.hideBanner();
		AdsManager.Instance.hideRectangle();
		AdsManager.Instance.hideNative();
		given = false;
		LowHealth = false;
		poorInternet = false;
		helth = false;
		item_picked = false;
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		player.SetActive(true);
		gameover.SetActive(false);
		gameclear.SetActive(false);
		gamepause.SetActive(false);
		ispause = false;
		isgameover = false;
		isgmeclear = false;
		map.SetActive(true);
		ui3.SetActive(true);
		ui2freak.SetActive(true);
		Time.timeScale = 1;
		overad = true;
		pausead = true;
		sucad = true;
		level_item = true;
		AudioListener.pause = false;
		instance = this;
		// Auto 0, or a missing key, which PlayerPrefs reads as 0, means auto fire is on and the
		// fire button is hidden; 1 shows the button; any other value leaves both as the scene set
		// them.
		if (PlayerPrefs.GetInt("Auto") == 0)
		{
			btnFire.SetActive(false);
			AutoFire.isOn = true;
		}
		else if (PlayerPrefs.GetInt("Auto") == 1)
		{
			btnFire.SetActive(true);
			AutoFire.isOn = false;
		}
	}

	void Update()
	{
		// Nothing here clears item_picked or level_item, so while both stay true a new win_wait
		// coroutine starts every frame; the sucad guard keeps the rewards to one payout.
		if (item_picked == true && level_item == true)
			StartCoroutine(win_wait());
		health.value = FPSPlayer.instance.hitPoints;
		// LowHealth is consumed: the flag is reset, then time freezes behind the health panel
		// until given or SkipReward restores it.
		if (LowHealth == true)
		{
			LowHealth = false;
			Time.timeScale = 0;
			HealthPannel.SetActive(true);
		}
		if (poorInternet == true)
		{
			poorInternet = false;
			healthtext.SetActive(false);
			poortext.SetActive(true);
		}
		if (given == true)
		{
			given = false;
			HealthPannel.SetActive(false);
			Time.timeScale = 1;
		}
		if (CF2Input.GetKeyDown(KeyCode.Escape))
		{
			pausebutton();
		}
		// The pause state is reapplied every frame while ispause is true; only resumegame, or the
		// game-over and clear branches below, clear it.
		if (ispause == true)
		{
			ui3.SetActive(false);
			Time.timeScale = 0;
			player.SetActive(false);
			AudioListener.pause = true;
			if (pausead == true)
			{
				pausead = false;
			}
			map.SetActive(false);
			AutoFire.gameObject.SetActive(false);
			ui2freak.SetActive(false);
			gamepause.SetActive(true);
		}
		else
		{
			gamepause.SetActive(false);
		}
		// Game over clears ispause and isgmeclear, which takes effect from the next frame because
		// the pause branch has already run this frame.
		if (isgameover == true)
		{
			AudioListener.pause = true;
			isgmeclear = false;
			ui3.SetActive(false);
			ispause = false;
			if (overad == true)
			{
				overad = false;
				AdsManager.Instance.showCSmartBanner();
				AdsManager.Instance.showRectangle();
				AdsManager.Instance.showInterstetialUnity();
				 FireBaseAnalytics.instance.levelloosed();
			}
			player.SetActive(false);
			map.SetActive(false);
			AutoFire.gameObject.SetActive(false);
			ui2freak.SetActive(false);
			Time.timeScale = 0;
			gameover.SetActive(true);
		}
		// This branch runs after the game-over branch and clears isgameover, so if both flags are
		// set, clear wins from the next frame on.
		if (isgmeclear == true)
		{
			AudioListener.pause = true;
			ispause = false;
			isgameover = false;
			ui3.SetActive(false);
			player.SetActive(false);
			if (sucad == true)
			{
				// Raises Unlocked_level by one step only, for example from 2 to 3 when the scene
				// index is 3 or higher, and leaves it unchanged on a replay of an earlier scene.
				if (Application.loadedLevel >= PlayerPrefs.GetInt("Unlocked_level") + 1)
				{
					PlayerPrefs.SetInt("Unlocked_level", PlayerPrefs.GetInt("Unlocked_level") + 1);
				}
				// The cash reward depends on the build index, for example 1800 for scene 4;
				// indices outside 1 to 15 give nothing.
				if (Application.loadedLevel == 1)
				{
					PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") + 1000);
				}
				if (Application.loadedLevel == 2)
				{
					PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") + 1500);
				}
				if (Application.loadedLevel == 3)
				{
					PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") + 2000);
				}
				if (Application.loadedLevel == 4)
				{
					PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") + 1800);
				}
				if (Application.loadedLevel == 5)
				{
					PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") + 2000);
				}
				if (Application.loadedLevel == 6)
				{
					PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") + 2500);
				}
				if (Application.loadedLevel == 7)
				{
					PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") + 2100);
				}
				if (Application.loadedLevel == 8)
				{
					PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") + 2100);
				}
				if (Application.loadedLevel == 9)
				{
					PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") + 2200);
				}
				if (Application.loadedLevel == 10)
				{
					PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") + 3000);
				}
				if (Application.loadedLevel == 11)
				{
					PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") + 3000);
				}
				if (Application.loadedLevel == 12)
				{
					PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") + 3500);
				}
				if (Application.loadedLevel == 13)
				{
					PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") + 3500);
				}
				if (Application.loadedLevel == 14)
				{
					PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") + 4000);
				}
				if (Application.loadedLevel == 15)
				{
					PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") + 5000);



				}
				sucad = false;
				AdsManager.Instance.showCSmartBanner();
				AdsManager.Instance.showNative();
				AdsManager.Instance.showInterstetialUnity();
				FireBaseAnalytics.instance.levelcompleted();
			}
			map.SetActive(false);
			ui2freak.SetActive(false);
			AutoFire.gameObject.SetActive(false);
			Time.timeScale = 0;
			gameclear.SetActive(true);
		}
	}

	public void gotmenu()
	{
		AdsManager.Instance.hideCSmartBanner();
		AdsManager.Instance.hideBanner();
		AdsManager.Instance.hideRectangle();
		AdsManager.Instance.hideNative();
		AudioListener.pause = false;
		Time.timeScale = 1;

		// Time.timeScale and AudioListener.pause are global and survive a scene load, so both are
		// restored before leaving the frozen level.
		SceneManager.LoadScene(0);
	}
	public void gotEXPERT()
	{
		AudioListener.pause = false;
		Time.timeScale = 1;

		// Loads build index 1 without hiding the ads that the pause or end screens showed.
		SceneManager.LoadScene(1);
	}
	/// <summary>
	/// Writes the same Auto encoding that Start reads, so the choice persists into the next level.
	/// </summary>
	public void AutoFireFunction()
	{
		if (AutoFire.isOn)
		{
			PlayerPrefs.SetInt("Auto", 0);
			btnFire.SetActive(false);
		}
		else if (!AutoFire.isOn)
		{
			PlayerPrefs.SetInt("Auto", 1);
			btnFire.SetActive(true);
		}
	}
	public void retrygame()
	{
		Time.timeScale = 1;
		// Reloads the current scene; its Start then resets the flags and unpauses audio.
		SceneManager.LoadScene(Application.loadedLevel);
	}
	public void resumegame()
	{
		AdsManager.Instance.hideCSmartBanner();
		AdsManager.Instance.hideBanner();
		AdsManager.Instance.hideRectangle();
		AdsManager.Instance.hideNative();
		AudioListener.pause = false;
		ui3.SetActive(true);
		ui2freak.SetActive(true);
		gamepause.SetActive(false);
		Time.timeScale = 1;
		map.SetActive(true);
		AutoFire.gameObject.SetActive(true);
		ispause = false;
		player.SetActive(true);
	}
	public void gotnext()
	{
		AdsManager.Instance.hideCSmartBanner();
		AdsManager.Instance.hideBanner();
		AdsManager.Instance.hideRectangle();
		AdsManager.Instance.hideNative();
		AudioListener.pause = false;
		Time.timeScale = 1;
		// next = 1 is the only difference from gotmenu.
		PlayerPrefs.SetInt("next", 1);
		SceneManager.LoadScene(0);
	}
	/// <summary>
	/// Only sets ispause; Update applies the freeze, so the audio unpaused here is paused again in
	/// the same frame.
	/// </summary>
	public void pausebutton()
	{
		AdsManager.Instance.showCSmartBanner();
		AdsManager.Instance.showRectangle();
		AdsManager.Instance.showUnityInterstital();
		AudioListener.pause = false;
		ispause = true;
	}
	public IEnumerator die_wait()
	{
		// WaitForSeconds uses scaled time, so this stalls while timeScale is 0.
		yield return new WaitForSeconds(2);
		isgameover = true;
	}
	public IEnumerator win_wait()
	{
		yield return new WaitForSeconds(3);
		// Level advances only on the frontier scene: with Level 2, scene 3 sets it to 3, while
		// replaying scene 2 leaves it unchanged.
		if (Application.loadedLevel == PlayerPrefs.GetInt("Level") + 1)
		{
			PlayerPrefs.SetInt("Level", PlayerPrefs.GetInt("Level") + 1);
		}
		isgmeclear = true;
	}
	public void RewardedHealth()
	{
		helth = true;
		AdsManager.Instance.ShowRewardedAd();
	}
	public void SkipReward()
	{
		// Closes the panel and resumes play without restoring any health.
		HealthPannel.SetActive(false);
		Time.timeScale = 1;

	}
}
