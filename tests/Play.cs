using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts a new launch and drives the game with the start's own commands.
public abstract class Play
{
    readonly StringWriter output = new StringWriter();

    protected Play()
    {
        Console.SetOut(output);
        PlayerPrefs.DeleteAll();
        InitializeAds.initializeOnce = true;
        AdsManager.Instance.rewardedLoaded = true;
    }

    protected static void Run(params string[] lines)
    {
        foreach (var line in lines)
            Program.Run(line);
    }

    // From the menu to mission Load_Things + 1, through the store's Battle, with its scripts started.
    protected static void ToMission(int loadThings)
    {
        Program.Launch();
        PlayerPrefs.SetInt("Load_Things", loadThings);
        Run("Store Battle", "wait 0.02");
    }

    protected static bool On(string name)
    {
        return Program.Find(name).activeSelf;
    }

    protected static T Get<T>(string name) where T : Component
    {
        return Program.Find(name).GetComponent<T>();
    }

    protected int Printed(string line)
    {
        return output.ToString().Split(Environment.NewLine).Count(l => l == line);
    }
}
