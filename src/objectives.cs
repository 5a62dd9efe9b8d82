using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the pickup button while the objective is active and the player is within 3 world units of
/// it.
/// </summary>
public class objectives : MonoBehaviour {
	public GameObject player,objective,btnDo;  // player ,  Objective is like briefcase or some target that have to be pick or hack that defines the game over if player not able to do it.
	float distance;
	
	void Start () {
	
	}
	
	void Update () {
	
		
		if(objective.activeInHierarchy)
		{
		// Computed only while the objective exists in the hierarchy, so a picked or hidden
		// objective costs nothing.
		distance=Vector3.Distance(player.transform.position,objective.transform.position);
		if(distance<3) // if player is near to the briefcase or objective then dolabel with a button will be activated to pick!
		{
			btnDo.SetActive(true); // show do button to pick the object!
		}	
		else
		{
			btnDo.SetActive(false);
		}
		}

			
		


	}

	public void DoButton()   // this is call when player click at that do button to pick that objective that required to complete game!
	{
		// Only sets the flag. The objective object stays active in this script.
		gamecontroler.isgmeclear=true; // if player pick briefcase or complete objectve then game is clear and user complete defined mission.
		
		
	}
}
