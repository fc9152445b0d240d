using System.Reflection;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts as a new install: no saved keys, an empty scene and new singletons.</summary>
public abstract class SceneTest
{
    protected readonly IS_GameGetSet getset = new IS_GameGetSet();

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

    protected static void Frames(int count) => Program.Frames(count);
}
