using System;
using System.IO;
using System.Reflection;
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
        // What the game finds or reads once and keeps, as its Game scene loads once: the banner data
        // and the SDK's gift-push settings.
        typeof(CarouselDataMgr).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        typeof(PushGiftManager).GetField("s_Instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
    }

    public virtual void Dispose()
    {
        Host.Reset();
        try { Directory.Delete(DataPath, true); } catch (IOException) { }
    }
}
