// Test helpers: a fresh stand-in in a temporary folder, a running app, frames, and scene objects.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Stage
{
    /// <summary>Resets the stand-in into a new temporary folder, which is returned.</summary>
    public static string Fresh()
    {
        string folder = Path.Combine(Path.GetTempPath(), "grundwasser-tests", Guid.NewGuid().ToString("N"));
        Host.Reset(folder);
        UnityEngine.Random.InitState(1);
        return folder;
    }

    /// <summary>Starts the app as the example does and plays until the start screen has settled.</summary>
    public static Player App(string folder = null)
    {
        Player player = new Player(folder ?? Fresh(), TextWriter.Null);
        player.Start();
        return player;
    }

    /// <summary>A kgGrundwasserApp that woke but never starts: its logger, settings and localisation, with no frames.</summary>
    public static kgGrundwasserApp Game(string folder = null)
    {
        if (folder == null) Fresh(); else Host.Reset(folder);
        kgGrundwasserApp app = new GameObject("Game").AddComponent<kgGrundwasserApp>();
        app.enabled = false;
        return app;
    }

    public static void Frames(int count)
    {
        for (int i = 0; i < count; i++) Host.Step(Player.Frame);
    }

    public static void Seconds(float seconds) { Frames((int)Math.Round(seconds / Player.Frame)); }

    /// <summary>The component on the scene's object of that name, or of that name with "(Clone)", shown or not.</summary>
    public static T Find<T>(string name)
    {
        return Host.objects.Where(g => g.name == name || g.name == name + "(Clone)").Select(g => g.GetComponent<T>()).FirstOrDefault(c => c != null);
    }
}
