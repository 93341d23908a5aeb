/*
 * Base class for the xUnit test classes. Its constructor resets the engine host, saved prefs, the
 * social and URL records, and registers the scenes, so every test starts alike. The static helpers
 * load scenes, play a level, finish a run and read prefs. Parallel runs are off for the assembly,
 * because all tests share this static state.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from an empty engine and no saved progress, with the example's scenes.</summary>
public abstract class Game
{
    /// <summary>
    /// Runs before any test, so the prefs file path is set before anything reads PLAYERPREFS. The
    /// path sits in the temp folder and is named per process, and the debug-reset test reads the
    /// same variable back.
    /// </summary>
    [ModuleInitializer]
    internal static void UseOwnPrefsFile() =>
        Environment.SetEnvironmentVariable("PLAYERPREFS", Path.Combine(Path.GetTempPath(), "stuntbike-tests-" + Environment.ProcessId + ".txt"));

    protected Game()
    {
        Host.Clear();
        PlayerPrefs.DeleteAll();
        Social.reported.Clear();
        Social.reportsFail = false;
        Application.openedURLs.Clear();
        Scenes.Register();
        // Authentication is requested after all the resets, and its result is ignored.
        Social.localUser.Authenticate(success => { });
    }

    protected static T Find<T>() where T : UnityEngine.Object => UnityEngine.Object.FindObjectOfType<T>();

    protected static GameObject Named(string name) => Scenes.Named[name];

    protected static void Load(int buildIndex)
    {
        SceneManager.LoadSceneAsync(buildIndex);
        // Two frames follow the asynchronous load, and the tests expect the new scene's objects to
        // be found and started after them.
        Host.Frame();
        Host.Frame();
    }

    /// <summary>Loads a level and taps Go.</summary>
    protected static AccordController Play(int level)
    {
        Load(level);
        Scenes.Tap("Go");
        Host.Frame();
        return Find<AccordController>();
    }

    /// <summary>Reaches the finish with what the run recorded, and waits for the results.</summary>
    protected static void Finish(int lives, float seconds, float airTime = 0, int backflips = 0)
    {
        // The run's results are written straight into the bike, life and timer components before
        // the finish is reached. Fifteen seconds then pass so the results can appear.
        AccordController bike = Find<AccordController>();
        bike.maxAirTIme = airTime;
        bike.backfC = backflips;
        Find<LifeScript>().lives = lives;
        Find<TimerScript>().internalTimer = seconds;
        Program.Reach("Finish");
        Host.Run(15f);
    }

    protected static int Pref(string key) => PlayerPrefs.GetInt(key);

    protected static void NoErrors() => Assert.Empty(Host.Errors);
}
