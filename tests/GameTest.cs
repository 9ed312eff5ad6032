using System;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test has its own PlayerPrefs file, empty at its start.
/// </summary>
public abstract class GameTest : IDisposable
{
    readonly string prefs = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
    protected Host host;

    public void Dispose()
    {
        File.Delete(prefs);
    }

    /// <summary>A new run of the program at the scene.</summary>
    protected void Launch(int scene = 0)
    {
        NewProcess();
        host = new Host(scene);
    }

    /// <summary>The game's statics and log as a new process has them; the PlayerPrefs file is read afresh.</summary>
    protected void NewProcess()
    {
        foreach (Type player in new[] { typeof(Player1), typeof(Player2) })
        {
            foreach (FieldInfo field in player.GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                field.SetValue(null, field.FieldType == typeof(string) ? string.Empty : null);
            }
        }
        Game.Nturn = 0;
        Game.AttackCount = 0;
        Attack.attack = true;
        Attack.selectedplace = null;
        AI.aiattacking = false;
        StartSc.isruleslearned = false;
        UnityEngine.Debug.messages.Clear();
        PlayerPrefs.path = prefs;
    }

    /// <summary>Runs each command, none of them refused, and returns the screen.</summary>
    protected string Do(params string[] commands)
    {
        foreach (string command in commands)
        {
            Assert.Equal(string.Empty, host.Run(command));
        }
        string screen = host.Screen();
        Assert.DoesNotContain("Exception", screen);
        return screen;
    }

    /// <summary>Runs the commands, failing if the game hangs.</summary>
    protected string Within(Func<string> run)
    {
        Task<string> task = Task.Run(run);
        Assert.True(task.Wait(10000), "the game hangs");
        return task.Result;
    }

    /// <summary>A new game from the menu up to the game screen, Player 1 Balrok and Player 2 Cast.</summary>
    protected string NewGame(bool single = false)
    {
        Launch();
        return single ? Do("Single", "bal", "nc", "Start") : Do("Two", "bal", "nc", "cas", "nc", "Start");
    }
}
