using UnityEngine;

/// <summary>
/// Collider entering the trigger; only tags "Metal" start the level-clear timer.
/// </summary>
public class Blast : MonoBehaviour
{

	// Use this for initialization
	void Start()
	{

	}

	// Update is called once per frame
	void Update()
	{

	}
	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Metal")
		{
			// Destroys this object and flags the level objective two seconds after the hit.
			Invoke("des", 2);
		}
	}
	void des()
	{
		Destroy(this.gameObject);
		gamecontroler.item_picked = true;
	}

}
