// Stand-in for the game's Firebase Analytics layer: each event prints "Analytics: <event>".
using UnityEngine;

public class FireBaseAnalytics
{
    public static FireBaseAnalytics instance = new FireBaseAnalytics();

    public void levelcompleted()
    {
        Debug.Log("Analytics: level_complete");
    }

    public void levelloosed()
    {
        Debug.Log("Analytics: level_lost");
    }
}
