/*
 * Hides lock overlays for every level up to the saved Level value; choosing an unlocked level
 * stores it as Load_Things, tops up Cash for level 0, and opens the store.
 */
using UnityEngine;

public class Levelss : MonoBehaviour
{
	public GameObject[] lockss;
	void Start()
	{
		int level = PlayerPrefs.GetInt("Level");
		for (int i = 0; i <= level; i++)
		{
			lockss[i].SetActive(false);
		}
	}
	void Update()
	{
	}
	public void LoadLevel(int level)
	{
		if (lockss[level].activeInHierarchy)
		{
			return;
		}
		PlayerPrefs.SetInt("Load_Things", level);
		if (PlayerPrefs.GetInt("Cash")<1000 && level == 0)
		{
			PlayerPrefs.SetInt("Cash", 1000);
		}
		MainManager.instance.btnStore();
	}
}
