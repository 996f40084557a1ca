using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the game on the engine stand-in as the Host does, with the device settings given.</summary>
public static class Play
{
    public static string DataPath { get; private set; }

    public static void Start(string language = "English", string identifier = "com.security.game", bool keepData = false)
    {
        if (!keepData || DataPath == null)
            DataPath = Path.Combine(Path.GetTempPath(), "security-tests", Guid.NewGuid().ToString("N"));
        Environment.SetEnvironmentVariable("SECURITY_DATA", DataPath);
        Environment.SetEnvironmentVariable("SECURITY_PLATFORM", "Android");
        Environment.SetEnvironmentVariable("SECURITY_LANGUAGE", language);
        Environment.SetEnvironmentVariable("SECURITY_IDENTIFIER", identifier);
        Engine.Reset();
        Engine.Boot();
    }

    /// <summary>Loads a scene as the scripts do and runs the frame that completes the load.</summary>
    public static void Load(int scene)
    {
        SceneManager.LoadScene(scene);
        Engine.Frame();
    }

    public static int Scene => SceneManager.GetActiveScene().buildIndex;

    /// <summary>The scene object of that name, active or not.</summary>
    public static GameObject Find(string name) => Engine.AllObjects().First(g => g.name == name);

    /// <summary>Runs a command of the Host, as a player's finger would.</summary>
    public static void Do(string command) => Host.Program.Run(command, TextWriter.Null);

    public static string Screen()
    {
        var text = new StringWriter();
        Host.Program.Show(text);
        return text.ToString();
    }
}
