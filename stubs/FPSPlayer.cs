// Stand-in for the first-person player asset: it keeps only the player's hit points.
using UnityEngine;

public class FPSPlayer : MonoBehaviour
{
    public static FPSPlayer instance;
    public float hitPoints = 100;

    void Awake()
    {
        instance = this;
    }
}
