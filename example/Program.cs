// The start: plays the engine's part for one run of the game. It loads the menu, taps Start,
// Jungle and level 1, taps Go, rides as physics would (one long jump with a backflip), reaches the
// first checkpoint, crashes, waits for the respawn there, and reaches the finish. At the end it
// prints the saved progress.
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    public static int Main()
    {
        Scenes.Register();
        int coinsBefore = PlayerPrefs.GetInt("ca");
        SceneManager.LoadSceneAsync(0);
        Host.Frame();
        Host.Run(2.5f);
        Scenes.Tap("Start");
        Host.Run(1f);
        Scenes.Tap("Jungle");
        Host.Run(1f);
        Scenes.Tap("Level 1");
        Host.Frame();
        GameObject marker = GameObject.FindGameObjectWithTag("currentLevel");
        Say("Loaded level " + marker.transform.position.x + " from the menu");
        Host.Run(0.5f);
        coinsBefore = PlayerPrefs.GetInt("ca");
        Scenes.Tap("Go");
        Ride(2f, 10f);
        Jump(2.5f, 370f);
        Ride(1f, 10f);
        Reach("Checkpoint 0");
        Say("Checkpoint reached");
        Ride(1f, 10f);
        UnityEngine.Object.FindObjectOfType<Fall>().SendMessage("OnTriggerEnter", Scenes.Named["Mine 0"].GetComponent<Collider>());
        Host.Frame();
        Say("Crashed: lives left " + UnityEngine.Object.FindObjectOfType<LifeScript>().lives);
        Host.Run(4f);
        Say("Respawned at x = " + GameObject.FindGameObjectWithTag("Motorcycle").transform.position.x);
        Ride(2f, 10f);
        Reach("Finish");
        GameObject star = Scenes.Named["Star 1"];
        for (int i = 0; i < 3000 && !star.activeSelf; i++) Host.Frame();
        Host.Run(1f);
        FinishScript finish = UnityEngine.Object.FindObjectOfType<FinishScript>();
        Say("Finished with " + finish.starsEarned + " stars; coins " + coinsBefore + " -> " + PlayerPrefs.GetInt("ca"));
        Say("Next level's key " + Scenes.Key(2) + " saved: " + PlayerPrefs.HasKey(Scenes.Key(2).ToString()));
        PlayerPrefs.Save();
        string path = Environment.GetEnvironmentVariable("PLAYERPREFS") is string p && p != "" ? p : "PlayerPrefs.txt";
        Say("Saved progress (" + path + "):");
        Console.WriteLine(File.ReadAllText(path));
        bool ok = star.activeSelf && Host.Errors.Count == 0;
        return ok ? 0 : 1;
    }

    static void Say(string line) => Console.WriteLine("[example] " + line);

    static AccordController Controller => UnityEngine.Object.FindObjectOfType<AccordController>();

    /// <summary>Rides on the ground: the bike moves along x with a velocity.</summary>
    public static void Ride(float seconds, float speed)
    {
        foreach (Rigidbody wheel in new[] { Controller.rearWheel, Controller.frontWheel })
            wheel.SendMessage("OnCollisionEnter");
        for (int i = (int)Math.Round(seconds / 0.02f); i > 0; i--) Move(speed, 0f);
    }

    /// <summary>One jump: both wheels leave the ground while the body turns nose-up by degrees.</summary>
    public static void Jump(float seconds, float degrees)
    {
        foreach (Rigidbody wheel in new[] { Controller.rearWheel, Controller.frontWheel })
            wheel.SendMessage("OnCollisionExit");
        int frames = (int)Math.Round(seconds / 0.02f);
        for (int i = 0; i < frames; i++) Move(10f, degrees / frames);
        foreach (Rigidbody wheel in new[] { Controller.rearWheel, Controller.frontWheel })
            wheel.SendMessage("OnCollisionEnter");
        Controller.body.transform.localRotation = Quaternion.identity;
    }

    static void Move(float speed, float turn)
    {
        AccordController c = Controller;
        float step = speed * 0.02f * Time.timeScale;
        c.bikeObject.transform.Translate(step, 0, 0, Space.World);
        c.body.velocity = c.rearWheel.velocity = c.frontWheel.velocity = new Vector3(speed, 0, 0);
        c.body.transform.Rotate(0, 0, turn);
        Host.Frame();
    }

    /// <summary>The bike's body enters the named trigger.</summary>
    public static void Reach(string name)
    {
        Controller.bikeObject.transform.position = Scenes.Named[name].transform.position;
        Scenes.Named[name].SendMessage("OnTriggerEnter", Controller.body.GetComponent<Collider>());
        Host.Frame();
    }
}
