using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in and the game keep static state, as Unity does: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from an empty scene and its own save folder, as a fresh install.</summary>
public abstract class HostTest : IDisposable
{
    protected readonly string DataPath = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));

    protected HostTest()
    {
        Host.Reset();
        Host.SetPersistentDataPath(DataPath);
        GDM.Reset();
    }

    /// <summary>The dialog page's art that DialogPage reads: a face with its animation for each mood.</summary>
    protected static void RegisterDialogArt()
    {
        GameObject art = Host.CreatePrefab("DialogPage");
        DialogPage page = art.AddComponent<DialogPage>();
        page.moods = new GameObject[3];
        for (int i = 0; i < 3; i++)
        {
            page.moods[i] = new GameObject("mood" + i);
            page.moods[i].transform.SetParent(art.transform, false);
            page.moods[i].AddComponent<Animation>();
        }
        Host.RegisterAsset("Prefabs/UI/DialogPage", art);
    }

    public virtual void Dispose()
    {
        Host.Reset();
        try { Directory.Delete(DataPath, true); } catch (IOException) { }
    }
}
