using System;
using System.Globalization;
using System.IO;
using BestHTTP.SocketIO;
using Evvezo.PianoChallenge;
using Parse;
using UnityEngine;

/// <summary>
/// Does the engine's part: creates the first scene's object and steps frames until the game quits
/// or the time is up. Debug lines, the scenes that open among them, go to the console.
/// Arguments: [seconds] [--data folder]; the folder keeps PlayerPrefs and the saves between runs.
/// </summary>
static class Program
{
    static void Main(string[] args)
    {
        float seconds = 5f;
        string dataFolder = "player-data";
        for (int i = 0; i < args.Length; i++)
        {
            if (args[i] == "--data" && i + 1 < args.Length)
                dataFolder = args[++i];
            else
                seconds = float.Parse(args[i], CultureInfo.InvariantCulture);
        }
        Application.persistentDataPath = Path.GetFullPath(dataFolder);
        // The servers' stand-ins, in process: the Parse cloud functions and the battle server.
        ParseClient.Server = new ParseServer();
        SocketManager.Server = new GameServer();

        new GameObject("GameManager").AddComponent<GameManager>();
        Host.Run(seconds);
        // Closing the app sends it to the background first, where the game saves.
        Host.Pause(true);
        Console.WriteLine(Application.isQuitting ? "The game quit." : "Stopped after " + seconds + " s.");
    }
}
