// Test helper: each test starts a new world of the engine stand-in in a folder of its own.
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class World : IDisposable
{
    protected readonly string Data = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));

    protected World() => EngineHost.Reset(Data, echoLog: false);

    /// <summary>A restart of the program: a new world that reads the same PlayerPrefs file.</summary>
    protected void Restart() => EngineHost.Reset(Data, echoLog: false);

    protected static void NoErrors() => Assert.Empty(EngineHost.Errors);

    /// <summary>A finger pressed at one world point, moved to another and lifted.</summary>
    protected static void Drag(Vector3 from, Vector3 to)
    {
        EngineHost.PointerDown(EngineHost.ScreenOf(from)); EngineHost.Frame();
        EngineHost.PointerMove(EngineHost.ScreenOf(to)); EngineHost.Frames(2);
        EngineHost.PointerUp(); EngineHost.Frame();
    }

    public void Dispose()
    {
        EngineHost.Reset(Path.GetTempPath(), echoLog: false);
        try { Directory.Delete(Data, true); } catch (IOException) { }
    }
}
