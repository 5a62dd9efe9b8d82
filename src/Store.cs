using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Store panel: gun preview, shown price, purchase from saved cash, then on to the mission list.
/// </summary>
public class Store : MonoBehaviour {





    public GameObject[] GunModels; // 3d objects of Guns that is selected for preview!
    public GameObject[] GunsButtons; // thumnail button of the Gun that view in canvas is shown here, not intreactable!
    public GameObject[] Arrow; // after choosing the gun it activated and indicates teh gun that is selected to play or show!
    public Sprite[] Gunsbtn_Green;
    public Sprite[] Gunsbtn_Yellow;
    public Text txtPrice; // actual price of the gun that is selected to play !
    public GameObject btnBuy;  // player use this button to buy the gun if he have enough cash!
    public GameObject Equipped;  // this is text that when player buy a sepecific weapon and can change it without paying any cash.
    public GameObject btnMisson; // after selecting the weapon player have to goes to  misssion pannel to play a mission!
    public GameObject ArrowMission; // arrow that indicates player next target that is mission panel!
    public GameObject Loading; // loading image that indicates the that the game is loading , used when player select mission he can play!
    int cash;  // amount of cash player have , having amnuklt of cash player can lets buy any weapon!
    int gunIndex;  // teh gun index that is stores either it is newly purchased gun or previously purchased gun!
    public int[] price; // thwis is array of the price of all available guns that player wants to play.
    public Text TotalCash; // this text is not active but use when player will have show amount for cash before buy transaction/purchase!
    bool gunChosen;






    void Start()
    {
        if (!PlayerPrefs.HasKey("Cash"))
        {
            // First run only: seeds 1500 cash. Later sessions keep the saved balance.
            PlayerPrefs.SetInt("Cash", 1500);
        }
        gunChosen = false;
        cash = PlayerPrefs.GetInt("Cash");
        gunIndex = 0;
        Loading.SetActive(false);
        GunModels[0].SetActive(true);
        Arrows(); // thsi functin chose the choosen gun previously.

    }
    void Update()
    {
        TotalCash.text = cash.ToString(); //this text is not active in 3d model but then just for information to the player , can be activated if game devloper use that!

        // Overrides the SetActive(true) in Guns on the next frame. Buy stays visible only after a
        // gun click, and only while that gun's index equals the saved "Load_Things" value.
        if ((PlayerPrefs.GetInt("Load_Things") == gunIndex) && gunChosen)  // buy button is shown only when a gun was just chosen and its index matches the saved index!
        {
            btnBuy.SetActive(true);  // then player can click to buy!
        }
        else
        {
            btnBuy.SetActive(false);  // then player can not click to buy!
        }
        // After a purchase attempt the mission arrow is on, which keeps Buy hidden even if the
        // condition above holds.
        if (ArrowMission.activeInHierarchy)  
        {
          
            btnBuy.SetActive(false);  // button of buying weapon is deactivate!
        }
    }
    // This function is called when player click at the weapons to see which weapon he have to play and buy it or moving to next task!
    public void Guns(int gun_index) // this get the value of the weapon that is selected!
    {
        gunIndex = gun_index;
        // Resets every model and thumbnail first, so exactly one gun is shown green and visible
        // afterwards.
        AllGunsFalse();

        GunsButtons[gun_index].GetComponent<Image>().sprite = Gunsbtn_Green[gun_index];  // shows green color around the image that user selected for preview!
        GunModels[gun_index].SetActive(true); // shows that 3d weapon that is selected!
        txtPrice.text = string.Empty; // removes the text if in case it is showing!
        SetPrices(gun_index);  // shows the price that is now active when user select that weapon!
        Arrow[gun_index].SetActive(false); // current weapon is selected as user selected that weapon indc by this!
        btnBuy.SetActive(true); // user can purchase!
        gunChosen = true;
    }
    void AllGunsFalse() // when user click at the weapon then everything first deactive only current weapon is actiated!
    {
        for (int i = 0; i < GunModels.Length; i++) // that have clicked that only that is actiated!
        {
            GunModels[i].SetActive(false); 
            GunsButtons[i].GetComponent<Image>().sprite = Gunsbtn_Yellow[i];
        }
    }

    /// <summary>
    /// The shown text is (gun_index+1)*1000 in four digits: index 0 gives "1000", index 4 gives
    /// "5000". Buy charges from price[] instead.
    /// </summary>
    void SetPrices(int gun_index) // this get the updated price of the weapon , means increase and decrease of weapon price!
    {
        txtPrice.text = ((gun_index + 1) * 1000).ToString("0000");  
        // Only an index of -1 produces "0000".
        if(txtPrice.text=="0000")
        {
            txtPrice.text= string.Empty;
        }
    }

    /// <summary>
    /// Handles only gun indices 0 to 4; any other index charges nothing. When cash is short nothing
    /// is saved, yet the mission button and arrow still appear and gunChosen is cleared.
    /// </summary>
    public void Buy()  // this is the purchase code that get the actual price of that specific weapon and update the amount!
    {
        if (gunIndex == 0)
        {
           
            if (cash >= price[0]) // if cash is not more or equal to that weapopn price then not , other wise buy the weapon if user have enough cash!
            {
                cash = cash - price[0];
                // Cash is saved before the weapon. "Weapon" is stored one-based (gun 0 is saved as
                // 1), unlike the zero-based "Load_Things".
                PlayerPrefs.SetInt("Cash", cash);
				PlayerPrefs.SetInt("Weapon",gunIndex+1);
                Updateall(); // update and store  the amount of cash to player database!
            }

        }
       else if (gunIndex == 1)
        {

            if (cash >= price[1])
            {
                cash = cash - price[1];
                PlayerPrefs.SetInt("Cash", cash);
                PlayerPrefs.SetInt("Weapon", gunIndex + 1);
                Updateall(); // update and store  the amount of cash to player database!
            }

        
        }
       else if (gunIndex == 2)
        {

            if (cash >= price[2])
            {
                cash = cash - price[2];
                PlayerPrefs.SetInt("Cash", cash);
                PlayerPrefs.SetInt("Weapon", gunIndex + 1);
                Updateall(); // update and store  the amount of cash to player database!
            }

       
        }
       else if (gunIndex == 3)
        {

            if (cash >= price[3])
            {
                cash = cash - price[3];
                PlayerPrefs.SetInt("Cash", cash);
                PlayerPrefs.SetInt("Weapon", gunIndex + 1);
                Updateall(); // update and store  the amount of cash to player database!
            }

      
        }
       else if (gunIndex == 4)
        {

            if (cash >= price[4])
            {
                cash = cash - price[4];
                PlayerPrefs.SetInt("Cash", cash);
                PlayerPrefs.SetInt("Weapon", gunIndex + 1);
                Updateall(); // update and store  the amount of cash to player database!
            }
        }
        btnMisson.SetActive(true); //mission can be selected after selecting weapon!
        ArrowMission.SetActive(true);// arrow that indicates player can go to next panel!
        btnBuy.SetActive(false); // buy button can not be selected as user already buy the weapon!
        gunChosen = false;
    }

    void Arrows() // this is function that is called once before loading the game that indicates current selected gun!
    {
        // Reads the saved zero-based mission index, which must be a valid Arrow index.
        Arrow[PlayerPrefs.GetInt("Load_Things")].SetActive(true);
		
    }

    public void Battle()  // this is the function that load the battle scene where game has to be play!
    {
        
		Loading.SetActive(true); // loading game!
		// Scene 0 is the menu, so mission index 0 loads build scene 1.
		Application.LoadLevel(PlayerPrefs.GetInt("Load_Things")+1);
    }

    /// <summary>
    /// Reached only after a deducted purchase.
    /// </summary>
    public void Updateall() // update all transaction of purchased and equipped amount!
    {
        txtPrice.text = "Buy Successful!";  // successfull purchased text activated and displays!
        Equipped.SetActive(true);
        btnBuy.SetActive(false); //weapon already buy
        btnMisson.SetActive(true); // user can go to next panel!
        ArrowMission.SetActive(true); 
    }






}
