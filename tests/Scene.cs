using System;
using System.IO;
using UnityEngine;
using Xunit;

// starts the game over the scene that the host builds, as a phone would, and waits until it has loaded
static class Scene
{
    public static string NewDataDir()
    {
        // A fresh directory on each call, so no test reads a save left by another.
        return Directory.CreateTempSubdirectory("timelocker").FullName;
    }

    // the same random numbers at each start, so that a run goes the same way each time
    public static MainController Start(string dataDir, string language = "English")
    {
        // Set before Build, since these variables are the only way Start hands the data directory
        // and language to the game.
        Environment.SetEnvironmentVariable("GAME_DATA_DIR", dataDir);
        Environment.SetEnvironmentVariable("GAME_LANGUAGE", language);
        UnityEngine.Random.InitState(1);
        MainController main = SceneBuilder.Build();
        Run(main, 600, () => main.IsLoaded);
        return main;
    }

    // steps frames until done() or the limit; then checks that no message threw
    public static void Run(MainController main, int frames, Func<bool> done = null)
    {
        for (int i = 0; i < frames && (done == null || !done()); i++) {
            Engine.Step();
        }
        Assert.Empty(Engine.Errors);
        if (done != null) {
            // Checked again after the loop, so a run that hits the frame limit first fails here
            // instead of passing.
            Assert.True(done());
        }
    }
}
