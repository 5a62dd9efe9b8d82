// Stand-in for the Unity Ads SDK: Initialize prints the game id and marks the SDK initialised.
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static bool isInitialized { get; private set; }

        public static void Initialize(string gameId)
        {
            isInitialized = true;
            Debug.Log("Advertisement: Initialize " + gameId);
        }
    }
}
