using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from its own empty PlayerPrefs file and the game's statics as a new run has them.
/// </summary>
public abstract class GameTest : IDisposable
{
    readonly string prefs = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
    protected Host host;

    protected GameTest()
    {
        PlayerPrefs.path = prefs;
        Game.Nturn = 0;
        Game.AttackCount = 0;
        Attack.attack = true;
        Attack.selectedplace = null;
        AI.aiattacking = false;
        StartSc.isruleslearned = false;
    }

    public void Dispose()
    {
        File.Delete(prefs);
    }

    /// <summary>A new run of the program at the scene: statics stay, the PlayerPrefs file is read afresh.</summary>
    protected void Launch(int scene = 0)
    {
        PlayerPrefs.path = prefs;
        host = new Host(scene);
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

    /// <summary>A new game from the menu up to the game screen, Player 1 Balrok and Player 2 Cast.</summary>
    protected string NewGame(bool single = false)
    {
        Launch();
        return single ? Do("Single", "bal", "nc", "Start") : Do("Two", "bal", "nc", "cas", "nc", "Start");
    }
}
