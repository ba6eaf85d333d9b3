using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.Hosting;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Runs the game as the player does; each test keeps its own output.</summary>
public abstract class Stage
{
    protected readonly StringWriter output = new StringWriter();

    protected Stage()
    {
        Console.SetOut(output);
        SceneManager.sceneBuilder = Player.Build;
    }

    /// <summary>Builds the scene from the player's table and runs its first frame.</summary>
    protected static void Open(string scene)
    {
        Engine.Load(scene);
        Engine.Frame();
    }

    protected static void Run(params string[] commands)
    {
        foreach (string command in commands)
        {
            Player.Run(command);
        }
    }

    protected static void Click(string objectName, int times)
    {
        for (int i = 0; i < times; i++)
        {
            Player.Run("click " + objectName);
        }
    }

    protected static string SceneName => SceneManager.GetActiveScene().name;

    protected static GameObject Object(string objectName) => SceneManager.GetActiveScene().GetRootGameObjects().Single(o => o.name == objectName);

    protected static bool Shown(string objectName) => Object(objectName).activeSelf;

    /// <summary>Which of the four endings are shown.</summary>
    protected static bool[] Endings() => new[] { Shown("Konez1"), Shown("Konez2"), Shown("Konez3"), Shown("Konez4") };

    protected static string TextOf(string objectName) => Object(objectName).GetComponent<Text>().text;

    /// <summary>Points GAME_SERVER at a loopback port that nothing listens on.</summary>
    protected static void Offline()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        Environment.SetEnvironmentVariable("GAME_SERVER", "http://127.0.0.1:" + port);
    }
}

/// <summary>The server stand-in, started in the test process on a free loopback port.</summary>
public sealed class RunningServer : IDisposable
{
    public readonly WebApplication app = GameServer.Server.Create(new[] { "--urls", "http://127.0.0.1:0", "--Logging:LogLevel:Default=Warning" });

    public RunningServer()
    {
        app.Start();
        Environment.SetEnvironmentVariable("GAME_SERVER", app.Urls.First());
    }

    public void Dispose() => app.StopAsync().Wait();
}
