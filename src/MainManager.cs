using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Menu scene controller. Main, Mission, Store and Exit panels are switched so that one of them is
/// normally active at a time, and Escape steps back through them.
/// </summary>
public class MainManager : MonoBehaviour
{
    public static MainManager instance;  // this is used for instance of this script.
	public GameObject UpperMenu;    //This is for panel Menu of Setting, Rate, Privacy , music and sound option.
    public GameObject MainPanel;   // This is main panel use on start of menu or at the start of game.
    public GameObject MissionPanel; // This panel for mission that user select to play!
    public GameObject StorePanel;   // This is panel will enable when click at store button.
    public GameObject ExitPanel;   // This used to exit from the game after clicking the game Back button.
    public GameObject StoreModel; // This is the 3d model of weapons used in store panel.
    public GameObject bgSprite;  // This is bg texture to show at menu of game.
    void Start()
    {
        // Assigned in Start rather than Awake, so another script's Awake in this scene still sees
        // the previous value.
        instance = this;
        // timeScale is global and survives scene loads, so a pause left at 0 in gameplay would
        // otherwise freeze this menu.
        Time.timeScale = 1;

        if (PlayerPrefs.GetInt("next") == 1)  // Here we check if the user play mission and click at next button then , it will not load menu panel and directly play next mission as player wants.
        {
            // Cleared before loading so that a later return to the menu shows the panels instead
            // of jumping straight into battle again.
            PlayerPrefs.SetInt("next", 0);
            Battle();
        }
    }

    void Update()
    {
        // On Android, Escape is raised by the system back button.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Back();
        }
    }

    public void btnMenu() // This is for panel of menu that contain setting, rate , privacy , music and sound option.
    {
        if (UpperMenu.activeInHierarchy)
        {
            UpperMenu.SetActive(false);
        }
        else
        {
            UpperMenu.SetActive(true);
        }
    }
    public void Battle() // This function used to load the Battle Scene which consist of the Game Play !
    {
        Application.LoadLevel(1);  //load the battle scene!
    }
    public void btnStore() // This function is for the store panel where users can purchased more weapons and can selct if already brought!
    {
        StorePanel.SetActive(true); //active the store panel!
        if(MainPanel.activeInHierarchy)
        MainPanel.SetActive(false); //deactive the main panel!

        if(MissionPanel.activeInHierarchy)
        MissionPanel.SetActive(false); //deactive the mission panel!
        
        StoreModel.SetActive(true); // active the load of weapons!
        UpperMenu.SetActive(false);
        bgSprite.SetActive(false);
    }
    /// <summary>
    /// The checks run in order and only the first active panel is handled. Store goes back to
    /// Mission, not to Main, and also restores the background and hides the gun models.
    /// </summary>
    public void Back() // Back function enable user to get back from one panel to other panel!
    {
        if (MainPanel.activeInHierarchy) // if any one press back button from main panel ,then exit panel will be active to callout of game !
        {
            MainPanel.SetActive(false);
            ExitPanel.SetActive(true);
        }
        else if (ExitPanel.activeInHierarchy)  // if exit panel is activated then on press of back button main pannel will again activeted !
        {
            ExitPanel.SetActive(false);
            MainPanel.SetActive(true);
        }
        else if (StorePanel.activeInHierarchy)  // if store pannel is activated then on press of back button mission panel will be activated !
        {
            StorePanel.SetActive(false);
            MissionPanel.SetActive(true);
            StoreModel.SetActive(false);
            bgSprite.SetActive(true);
        }
        else if (MissionPanel.activeInHierarchy)  // if missionpanel is activated then on press of back button again main panel wil be activetd !
        {
            MissionPanel.SetActive(false);
            MainPanel.SetActive(true);
        }
    }
    /// <summary>
    /// Confirm action of the exit panel.
    /// </summary>
    public void yes()
    {
        Application.Quit();
    }
    public void rate()
    {
        //Your Link page which you want to show after rating
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.antiterrorist.mission");
    }

    public void more()
    {
        //Your More App Link 
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
    }
 

    







}
