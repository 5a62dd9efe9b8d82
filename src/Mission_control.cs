using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Gameplay-scene mission state. The saved "Load_Things" index picks the enemy group, the kill
/// target and the end panel.
/// </summary>
public class Mission_control : MonoBehaviour
{
    public static Mission_control instance;  // this is used for instance of this script.
    public GameObject controls;  // control panel pf game showing joystick,onscreenfire button and aiming button.
    public GameObject pausebtn;  // pause button of game that show as || symbol.
    public GameObject missionpanel;  // mission panel is that in which mission is shown tat player has to complete.
    public GameObject btnAutoFire; // auto fire button of the game.
    public GameObject[] missions; // this is array of objects that holding pannel at the end of game on winning or lossing the game.
    public GameObject[] Enemies;   // this is array of enemies , array length depends upon mission index counter.
    public int total_enemy; // total enemy count , mission in which user has to kill all enemy depending of which mission it is!
    public int Die_enemy;  // total enemy died count that player has to kill.
    bool died;   // this bool value is used to keep track of enemy are die or exist !
    int mission_index;  // this is the counter that is used to track if user select misson 1 then counter wil be 1 , for mission 2 it is 2, similarily it is used.



    void Start()
    {
        instance = this;
        Time.timeScale = 1;
        died = false;
        

        // Zero-based mission index. Enemies and missions need at least index+1 entries, or the
        // lookups below throw.
        mission_index = PlayerPrefs.GetInt("Load_Things"); // this loader kee track of mission index that user selecting!
        // Must run before the first Update compares the counts. Only indices 0 to 14 assign a
        // target; any other index leaves total_enemy at its current value.
        SetTotalEnemies();  // this function is used to store the amount of total enemy that player have to kill to complete mission!
        Enemies[mission_index].SetActive(true);  // enemies are activetd as the mission index.
        // Invoked by method name, so renaming start_delay stops the briefing panel from appearing
        // without any compile error.
        Invoke("start_delay", 0.1f);  // this is call when mission start , more of like activation of mission panel at the start of mission.
        // Kill count starts at zero for every scene load and is compared against total_enemy each
        // frame.
        Die_enemy = 0; // enemy die count is to zero when loading mission!

    }
    void Update()
    {
        //if total enemy count to kill is used then , user have to complete mission that is activated!
        if (total_enemy == Die_enemy && !died)
        {
            died = true;
            missions[mission_index].SetActive(true);  // player complete current mission and next mission panel is activated.
        }
    }
    /// <summary>
    /// Undoes start_delay: hides the briefing and shows the gameplay controls.
    /// </summary>
    public void skip()  //this function is used when player click on continue button of mission panel and it hides the mission panel and activate manifolds of game like joystcik and shooting button.
    {
        controls.SetActive(true);
        missionpanel.SetActive(false);
        pausebtn.SetActive(true);
        btnAutoFire.SetActive(true);

    }

    void start_delay()  // this function is used when mission is started!
    {
        controls.SetActive(false); // joystick,fire and aim button not shown!
        pausebtn.SetActive(false);  // pause button is not shown as || symbol.
        btnAutoFire.SetActive(false);  // auto fire button is not shown!
        missionpanel.SetActive(true); // mission panel is activated that player have to read first before complter that mission!
    }

    /// <summary>
    /// Kill target per zero-based mission index. For example, index 4 (the fifth mission) needs 15
    /// kills.
    /// </summary>
    void SetTotalEnemies() // this function is used to set the amount of total enemies that are in the specific mission that user have to kill!
    {
        if (mission_index == 0)  // if 0 , maens mission no 1
        {
            total_enemy = 5; // total enemy is 5 , user have to kill all enemy only then move to next mission!
        }
        else if (mission_index == 1)// if 1 , maens mission no 2
        {
            total_enemy = 7; 

        }
        else if (mission_index == 2)// if 2 , maens mission no 3
        {
            total_enemy = 9;

        }
        else if (mission_index == 3)
        {
            total_enemy = 11;

        }
        else if (mission_index == 4)
        {
            total_enemy = 15;

        }
        else if (mission_index == 5)
        {
            total_enemy = 15;

        }
        else if (mission_index == 6)
        {
            total_enemy = 16;

        }
        else if (mission_index == 7)
        {
            total_enemy = 16;

        }
        else if (mission_index == 8)
        {
            total_enemy = 15;

        }
        else if (mission_index == 9)
        {
            total_enemy = 17;

        }
        else if (mission_index == 10)
        {
            total_enemy = 19;

        }
        else if (mission_index == 11)
        {
            total_enemy = 19;

        }
        else if (mission_index == 12)
        {
            total_enemy = 21;

        }
        else if (mission_index == 13)
        {
            total_enemy = 21;

        }
        else if (mission_index == 14)
        {
            total_enemy = 28;

        }











    }

}
