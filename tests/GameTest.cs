// Each test runs the game as the example joins it: a fresh engine, the scene from Scene.Build and
// a data folder of its own. Tests run one at a time, since the engine stand-in is static.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest : IDisposable
{
    readonly string data = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));

    protected GameTest()
    {
        Engine.printer = null;
        Host.output = TextWriter.Null;
        Restart();
    }

    // Builds the scene again over the same data folder, as a new run of the game would.
    protected void Restart()
    {
        FacebookAndPlayFabInfo.isLoggedOnPlayFab = false;
        FacebookAndPlayFabInfo.leaderboardLoaded = false;
        foreach (var name in new[] { "m_StoreController", "m_StoreExtensionProvider" })
            typeof(Purchaser).GetField(name, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        Scene.Build(data);
    }

    public void Dispose() => Directory.Delete(data, true);

    protected static void Do(params string[] lines)
    {
        foreach (var line in lines) Host.Do(line);
    }

    protected static GameObject Find(string path) => Engine.Lookup(path);
    protected static T Get<T>(string path) => Find(path).GetComponent<T>();
    protected static bool Active(string path) => Find(path).activeSelf;
    protected static int Count(string name) => Engine.SceneObjects.Count(g => g.name == name);
    protected static bool Logged(string text) => Engine.log.Any(line => line.Contains(text));
    protected static string Label(string path) => Get<UnityEngine.UI.Text>(path).text;

    // A saved balance that LootCoins reads when the game starts.
    protected static void StartWithCoins(int coins)
    {
        PlayerPrefs.SetInt("FINALLoot_Coins", coins);
        Do("wait 0.02");
    }
}
