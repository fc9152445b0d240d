using System.Reflection;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts as a new install: no saved keys, an empty scene and new singletons.</summary>
public abstract class SceneTest
{
    protected SceneTest()
    {
        PlayerPrefs.DeleteAll();
        Host.Reset();
        Static<BankManager>("_Instance", null);
        Static<AdmobManager>("_Manager", null);
        Static<LeaderBoardManager>("_Instance", new LeaderBoardManager());
    }

    static void Static<T>(string field, object value) =>
        typeof(T).GetField(field, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, value);

    /// <summary>An object to wire as the inspector would; SetActive(true) then wakes its components.</summary>
    protected static GameObject Inactive(string name)
    {
        GameObject o = new GameObject(name);
        o.SetActive(false);
        return o;
    }

    protected static void Frames(int count, float seconds = 0.1f)
    {
        for (int i = 0; i < count; i++) Host.Frame(seconds);
    }
}
