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

    /// <summary>Starts the player; saved runs what an earlier run left in PlayerPrefs.</summary>
    public static void Start(string language = "English", string identifier = "com.security.game", bool keepData = false, Action saved = null, string platform = "Android")
    {
        if (!keepData || DataPath == null)
            DataPath = Path.Combine(Path.GetTempPath(), "security-tests", Guid.NewGuid().ToString("N"));
        Environment.SetEnvironmentVariable("SECURITY_DATA", DataPath);
        Environment.SetEnvironmentVariable("SECURITY_PLATFORM", platform);
        Environment.SetEnvironmentVariable("SECURITY_LANGUAGE", language);
        Environment.SetEnvironmentVariable("SECURITY_IDENTIFIER", identifier);
        Engine.Reset();
        if (saved != null)
        {
            saved();
            PlayerPrefs.Save();
            Engine.Reset();
        }
        Engine.Boot();
    }

    /// <summary>Starts the player and goes to the home menu, past its first frame.</summary>
    public static void Home(Action saved = null, string language = "English", bool keepData = false)
    {
        Start(language, keepData: keepData, saved: saved);
        Load(2);
        Engine.Frame();
    }

    /// <summary>Starts the player and enters the level as its start button does, past the frame that loads it.</summary>
    public static void Level(int level, bool keepData = false)
    {
        Start(keepData: keepData);
        DBManager.instance.ToLevel(level);
        Engine.Frame();
    }

    /// <summary>What the game wrote to standard output while the action ran.</summary>
    public static string Output(Action action)
    {
        TextWriter console = Console.Out;
        var output = new StringWriter();
        Console.SetOut(output);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    }

    /// <summary>
    /// A game server of the test's own on a free port, which the game is pointed at; json, when
    /// given, is the first content of its data file.
    /// </summary>
    public static Server.GameServer Server(string json = null, string file = null)
    {
        file ??= Path.Combine(Path.GetTempPath(), "security-tests", Guid.NewGuid().ToString("N") + ".json");
        if (json != null)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, json);
        }
        var server = global::Server.GameServer.OnFreePort(file);
        Environment.SetEnvironmentVariable("SECURITY_SERVER", server.host);
        return server;
    }

    /// <summary>The field of that name, public or not, of the owner.</summary>
    public static System.Reflection.FieldInfo Field(object owner, string name) =>
        owner.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public);

    public static string Text(string name) => Find(name).GetComponent<UnityEngine.UI.Text>().text;

    /// <summary>Loads a scene as the scripts do and runs the frame that completes the load.</summary>
    public static void Load(int scene)
    {
        SceneManager.LoadScene(scene);
        Engine.Frame();
    }

    public static int Scene => SceneManager.GetActiveScene().buildIndex;

    /// <summary>The scene object of that name, active or not; "a/b" is the child b of the first a.</summary>
    public static GameObject Find(string path)
    {
        string[] names = path.Split('/', 2);
        GameObject found = Engine.AllObjects().First(g => g.name == names[0]);
        return names.Length == 1 ? found : found.transform.Find(names[1]).gameObject;
    }

    /// <summary>Runs a command of the Host, as a player's finger would.</summary>
    public static void Do(string command) => Host.Program.Run(command, TextWriter.Null);

    public static string Screen()
    {
        var text = new StringWriter();
        Host.Program.Show(text);
        return text.ToString();
    }
}
