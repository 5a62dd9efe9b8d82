/*
 * Runs the level select menu: it seeds missing PlayerPrefs keys, hides locks up to Unlocked_level,
 * and on a level choice stores Load_Things and swaps the menu for the store.
 */
using UnityEngine;

public class levelSelection : MonoBehaviour
{
	public GameObject store;
	public GameObject levelsp;
	public GameObject main;
	public GameObject[] levelsLocks;
	// Use this for initialization
	void Start()
	{
		Time.timeScale = 1;
		if (!PlayerPrefs.HasKey("Load_Things"))
		{
			PlayerPrefs.SetInt("Load_Things", 0);
		}
		if (!PlayerPrefs.HasKey("Unlocked_level"))
		{
			PlayerPrefs.SetInt("Unlocked_level", 0);
		}
		// Example: with Unlocked_level 2, locks 0, 1 and 2 are hidden and higher ones stay; a
		// larger value just hides all of them.
		for (int i = 0; i <= levelsLocks.Length - 1; i++)
		{
			if (i <= PlayerPrefs.GetInt("Unlocked_level"))
			{
				levelsLocks[i].SetActive(false);
			}
		}
	}

	// Update is called once per frame
	void Update()
	{


	}
	public void LoadLevel(int levelNbr)
	{
		AdsManager.Instance.showNative();
		main.SetActive(false);
		levelsp.SetActive(false);
		store.SetActive(true);
		PlayerPrefs.SetInt("Load_Things", levelNbr);
	}
	public void levelback()
	{
		AdsManager.Instance.showRectangle();
		main.SetActive(true);
		levelsp.SetActive(false);
		store.SetActive(false);
	}
}
