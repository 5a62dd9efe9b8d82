/*
 * Picks the starting menu panel from the "next" PlayerPrefs value and switches between the main,
 * level, exit and store panels on button presses, showing or hiding ads through AdsManager.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MainmenuManager : MonoBehaviour {

    public GameObject Exit, Mian, levelsPanel, Store;

    void Start () {
        Time.timeScale = 1;
        // A stored 1 opens straight to level select. The value is reset to 0 here, so the next
        // load shows the main panel.
        if (PlayerPrefs.GetInt("next") == 1)
        {
            
            AdsManager.Instance.showCSmartBanner();
            PlayerPrefs.SetInt("next", 0);
            Exit.SetActive(false);
            Mian.SetActive(false);
            levelsPanel.SetActive(true);
            Store.SetActive(false);
        }
        else
        {
            Exit.SetActive(false);
            Mian.SetActive(true);
            levelsPanel.SetActive(false);
            Store.SetActive(false);
            AdsManager.Instance.showCSmartBanner();
            AdsManager.Instance.showRectangle();
        }
    
	}

    void Update () {
		
	}
    
    public void startBattle() {
        // Hides the rectangle ad that Start showed on the main panel.
        AdsManager.Instance.hideRectangle();
        Mian.SetActive(false);
        levelsPanel.SetActive(true);
    }
    public void Exitbtn()
    {
        // Opening the exit prompt shows a Unity interstitial; cancelling it in NoBtn shows an
        // AdMob interstitial instead.
        AdsManager.Instance.showUnityInterstital();
        Exit.SetActive(true);
        Mian.SetActive(false);
    }
    public void rate()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game");
    }
    public void more()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
    }
    public void yesbtn()
    {
        Application.Quit();
    }

    public void NoBtn()
    {
        AdsManager.Instance.ShowInterstitail();
        Exit.SetActive(false);
        Mian.SetActive(true);
    }
} 
