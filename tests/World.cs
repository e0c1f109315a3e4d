using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Clears the world between tests: the engine's objects, timers and PlayerPrefs, the game's static
/// fields (back to the values they had before any test ran), the server stand-in and the store.
/// </summary>
public abstract class GameTest : IDisposable
{
    private static List<(FieldInfo field, object value)> initial;

    protected GameTest()
    {
        EngineHost.LogToConsole = false;
        EngineHost.Reset();
        UnityEngine.Purchasing.StoreStandIn.AnswerPaid = false;
        RestoreStatics();
        ServerReset();
    }

    public void Dispose() { EngineHost.Reset(); }

    // The server's clock stands at 10:00 UTC in season week 3, the week the seed teams were drafted.
    protected static void ServerReset()
    {
        GameServer.GameServerStandIn server = GameServer.GameServerStandIn.Instance;
        server.Reset();
        server.Clock = () => server.SeasonStartUtcMs + (14 * 24 + 10) * 3600 * 1000L;
    }

    private static void RestoreStatics()
    {
        if (initial == null)
        {
            initial = typeof(DataLoader).Assembly.GetTypes()
                .Where(t => !t.ContainsGenericParameters)
                .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                .Where(f => !f.IsLiteral && !f.IsInitOnly)
                .Select(f => (f, Copy(f.GetValue(null))))
                .ToList();
        }
        foreach ((FieldInfo field, object value) in initial) field.SetValue(null, Copy(value));
    }

    private static object Copy(object value)
    {
        if (value is Array a) return a.Clone();
        if (value is ICollection && value.GetType().IsGenericType) return Activator.CreateInstance(value.GetType(), value);
        return value;
    }

    // ---- building a scene's objects the way the editor would ----

    protected static GameObject Make(string name, GameObject parent = null, bool active = true)
    {
        var go = new GameObject(name);
        if (!active) go.SetActive(false);
        if (parent != null) go.transform.SetParent(parent.transform);
        return go;
    }

    protected static T Add<T>(string name, GameObject parent = null) where T : Component
    {
        return Make(name, parent).AddComponent<T>();
    }

    /// <summary>
    /// Runs the game's own login scene, ConnectScene, until the game leaves it (or 100 frames). With
    /// a commId the user is a returning one who has seen the comics.
    /// </summary>
    protected static ConnectionLoadingScript LogIn(string commId = null, string host = "127.0.0.1")
    {
        PlayerPrefs.SetString("serverIpPrefs", host);
        if (commId != null)
        {
            PlayerPrefs.SetString("commId_prefs", commId);
            foreach (string comic in new[] { "comicFirstTime", "comic2FirstTime", "comic3FirstTime" }) PlayerPrefs.SetString(comic, "false");
        }
        GameObject scene = Make("ConnectScene", active: false);
        ConnectionLoadingScript loader = scene.AddComponent<ConnectionLoadingScript>();
        loader.StepList = Add<UnityEngine.UI.Text>("StepList", scene);
        loader.Step2List = Add<UnityEngine.UI.Text>("Step2List", scene);
        loader.LoadingBar = Add<UnityEngine.UI.Image>("LoadingBar", scene);
        scene.SetActive(true);
        EngineHost.RunUntil(() => loader == null, 100);
        return loader;
    }

    /// <summary>The app is closed and started again: its objects and statics go, PlayerPrefs and the server stay.</summary>
    protected static void RestartTheApp()
    {
        EngineHost.ApplicationQuit();
        ConnectionManagerUtility.getSmartFoxConnection().Disconnect();
        EngineHost.Reset(keepPlayerPrefs: true);
        RestoreStatics();
    }

    protected static void Frames(int count = 1, float frame = 1f / 30) { for (int i = 0; i < count; i++) EngineHost.Step(frame); }
}
