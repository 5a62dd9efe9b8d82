/*
 * Destroys this object and flags the level item as picked, either when the static isdestroy flag
 * is set or when MinBlast reaches Total_mineblast.
 */
using UnityEngine;

public class ItemBlast : MonoBehaviour
{

	public static bool isdestroy = false;

	public int Total_mineblast;
	public static int MinBlast;

	void Start()
	{
		MinBlast = 0;
	}
	void Update()
	{

		if (isdestroy == true)
		{
			Destroy(this.gameObject);
			gamecontroler.item_picked = true;
		}

		if (MinBlast == Total_mineblast)
		{
			Destroy(this.gameObject);
			gamecontroler.item_picked = true;
		}
	}
}
