// Stand-in for the OneSignal push SDK: EndInit prints the app id that StartInit was given.
using System;
using System.Collections.Generic;
using UnityEngine;

public class OneSignal
{
    string appId;

    public static OneSignal StartInit(string appId, Action handler)
    {
        return new OneSignal { appId = appId };
    }

    public OneSignal Settings(Dictionary<string, bool> settings)
    {
        return this;
    }

    public void EndInit()
    {
        Debug.Log("OneSignal: Initialize " + appId);
    }
}
