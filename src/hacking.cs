/*
 * Shows a hack screen, an effect and an animation once hackingg is set, then two seconds later
 * flags the level item as picked, which gamecontroler turns into a win.
 */
using UnityEngine;
using UnityEngine.Serialization;

public class hacking : MonoBehaviour
{
	[FormerlySerializedAs("a")]
	public GameObject hackScreen;
	[FormerlySerializedAs("b")]
	public GameObject hackEffect;
	public bool hackingg;
	public static hacking instanse;
	// Use this for initialization
	void Start()
	{
		// instanse is the static handle that other scripts use to reach this component.
		instanse = this;
		hackScreen.SetActive(false);
		hackEffect.SetActive(false);
		GetComponent<Animator>().enabled = false;
	}

	// Update is called once per frame
	void Update()
	{
		if (hackingg == true)
		{
			hackingg = false;
			hackScreen.SetActive(true);
			hackEffect.SetActive(true);
			GetComponent<Animator>().enabled = true;
			// Invoke runs on scaled time, so a pause delays the win.
			Invoke("hacked", 2);
		}
	}
	void hacked()
    {
		gamecontroler.item_picked = true;
    }
}
