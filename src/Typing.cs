using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Types the mission briefing one character every 0.05 seconds each time the object is enabled.
/// </summary>
public class Typing : MonoBehaviour {
    private string mission; // intial mission text!
    public Text txtStory; // mission text that will be particuller to mission!
	void Start () {
		
	}
    private void OnEnable()
    {
        // Zero-based, the same index Mission_control and Store read.
        LevelTexts(PlayerPrefs.GetInt("Load_Things")); // level text based on level!
    }
    void Update () {
		
	}

    IEnumerator textplay()   // this enumanrator return mission.
    {
        // Starts from an empty text, so a reopened briefing is not appended to the last one. For
        // example, the 49 characters of briefing 8 take about 2.45 seconds.
        txtStory.text = string.Empty;
        foreach (char letter in mission)
        {
            txtStory.text = txtStory.text + letter;
            yield return new WaitForSeconds(0.05f);
        }
        // Stops the typing sound once the last character is shown. Requires an AudioSource on this
        // object.
        GetComponent<AudioSource>().Stop();
    }

    void LevelTexts(int level)  // this setup the level text!
    {

        // Only 0 to 14 assign mission. Any other value leaves it unset when textplay runs.
        switch (level)
        {
            case 0:
                mission = "This is a Secret Enemy Base having Valuable Assets. Kill Enemies and Pickup Key.";
                break;
            case 1:
                mission = "Find out the Briefcase in the Base with all sensitive information inside.";
                break;
            case 2:
                mission = "Kill all the target enemies and pick up the laptop at the end.";
                break;
            case 3:
                mission = " Find out the key of Secret Briefcase by killing all enemies.";
                break;
            case 4:
                mission = "Find Kill all target enemies and free some civilian.";
                break;
            case 5:
                mission = "First Kill All Target enemy and break bullet proof mirror door and pick weapon box .";
                break;
            case 6:
                mission = "First Kill All Target enemy then Blast the oil supply of enemy vehicles.";
                break;
            case 7:
                mission = "Blast the spaceship by blasting oil tank near the spaceship and Kill All Target enemy";
                break;
            case 8:
                mission = "Blast Atleast Two Land Mine and Kill Target enemy";
                break;
            case 9:
                mission = " Kill All Target enemy ,Hack the server and fetch important data ";
                break;
            case 10:
                mission = " Kill All Target enemy ,Rescue some  Businessman";
                break;
            case 11:
                mission = " Break bullet proof glass and blast  four land  mines! ";
                break;
            case 12:
                mission = " Kill All Target enemy and find and pick chemical Flask! ";
                break;
            case 13:
                mission = " A time Bomb is fixed at a location , you Have to find and pick that time bomb! ";
                break;
            case 14:
                mission = " Major This is your final mission, kill all target enemies and pick key to escape from basecamp ";
                break;



        }
        // Started from OnEnable, when the object is active, which StartCoroutine requires.
        StartCoroutine(textplay());  // invetty mission test for mission based typing!

    }

    
    public void battle() //battle scene that is gameplay!
    {
        // Also stops the sound if the player leaves before typing finishes.
        GetComponent<AudioSource>().Stop(); // type text sound stop that era ticking sound after no typing.
        AdsManager.Instance.hideNative(); // hide any advt if shown in previos scene, good for user experience!
        AdsManager.Instance.showRectangle(); // show banner advt , bottom most will now show the ad!
        AdsManager.Instance.ShowInterstitail(); // full screen ad!

        // Same +1 offset as Store.Battle: scene 0 is the menu.
        SceneManager.LoadScene(PlayerPrefs.GetInt("Load_Things") + 1); // so reads the mission indexed and load it based on that index + 1!
    }
}
