/*
 * Drives the menu scenes through the test host and checks both the screens and the values saved to
 * PlayerPrefs. Launch starts the program, or a given scene when passed its number. Do presses
 * buttons or types text and returns the screen text that the asserts search. host.Run reports a
 * press of a button that is off instead of acting on it. Several tests rely on what earlier steps
 * saved: a later Launch shows a different start screen once a game has been started.
 */
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
    /// <summary>
    /// Checks that a player's TC was saved as tc and their Unrest as 0, under keys made of the
    /// player name plus a suffix.
    /// </summary>
    static void Saved(string player, int tc)
    {
        Assert.Equal(tc, PlayerPrefs.GetInt(player + ".TC"));
        Assert.Equal(0, PlayerPrefs.GetInt(player + ".Unrest"));
    }

    [Fact]
    public void SinglePlayerGameIsAgainstAnAIWithAFixedNation()
    {
        Launch();
        Assert.Contains("== 11 NationChoose", Do("Single"));
        // Choosing Single leads to scene 11, so the test relaunches straight into that scene to
        // inspect the set-up it made.
        Launch(11);
        Assert.True(Player2.isAI);
        // The AI gets one of three nations, so any of them passes.
        Assert.Contains(Player2.R, new[] { "Balrok", "Buldan", "Cast" });
        Assert.Equal(1, PlayerPrefs.GetInt("Player2.isAI"));
        Assert.Equal(Helper.defLandNumbers1, Player1.LandsNumbers);
        Assert.Equal(Helper.defSLandNumbers2, Player2.SLandsNumbers);
        Assert.Equal(Helper.defVLandNumbers2, Player2.VLandsNumbers);
        Saved("Player1", 800);
        Saved("Player2", 800);
        Assert.Contains("== 12 Playerfirstscreen", Do("cas", "nc"));
    }

    [Fact]
    public void TwoPlayerGameLetsEachPlayerChooseANation()
    {
        Launch();
        Assert.Contains("Button nc: off", Do("Two"));
        // A press on a button that is off returns this message and changes nothing.
        Assert.Equal("nc is off and can't be pressed", host.Run("nc"));
        // nc turns on only once a nation has been picked.
        Assert.Contains("Button nc: on", Do("bal"));
        string screen = Do("nc");
        Assert.Contains("Text nationp: Player 2", screen);
        Assert.Contains("Button nc: off", screen);
        Assert.Contains("== 12 Playerfirstscreen", Do("bul", "nc"));
        // The choices were saved, so relaunching scene 12 finds both nations in PlayerPrefs.
        Launch(12);
        Assert.Equal("Balrok", PlayerPrefs.GetString("Player1.R"));
        Assert.Equal("Buldan", PlayerPrefs.GetString("Player2.R"));
        Assert.False(Player2.isAI);
    }

    [Fact]
    public void StartMenuShowsRulesUntilReadAndResumesASavedGame()
    {
        Launch();
        string screen = host.Screen();
        // On a first start RP is shown and Confirm is off, because nothing has been saved yet.
        Assert.Contains("GameObject RP: shown", screen);
        Assert.Contains("Button Confirm: off", screen);
        screen = Do("Rules", "esc");
        Assert.Contains("GameObject RP: hidden", screen);
        // Picking a nation without finishing leaves Confirm off after a relaunch, so a half-made
        // choice is not resumable.
        Do("Two", "bal");
        Launch();
        Assert.Contains("Button Confirm: off", host.Screen());
        // Only after Start does a relaunch find a game to resume, and RP stays hidden because the
        // rules were already read.
        Do("Two", "bal", "nc", "cas", "nc", "Start", "esc");
        Launch();
        screen = host.Screen();
        Assert.Contains("GameObject RP: hidden", screen);
        Assert.Contains("Button Confirm: on", screen);
        Assert.Contains("Text Info: P1\n           500", Do("Confirm"));
        bool quit = false;
        // Exit is detected by subscribing to Application.quitting.
        Application.quitting += () => quit = true;
        Do("esc", "Exit");
        Assert.True(quit);
    }

    [Fact]
    public void RulesPageThroughFivePages()
    {
        // Scene 8 opens on the first page, where p is off.
        Launch(8);
        Assert.Contains("Button p: off", host.Screen());
        // Four presses of n reach the fifth and last page, where n turns off.
        string screen = Do("n", "n", "n", "n");
        Assert.Contains("Text t: SABOTAGE", screen);
        Assert.Contains("Button n: off", screen);
        Assert.Contains("Button p: on", screen);
        // Four presses of p lead back to the first page.
        screen = Do("p", "p", "p", "p");
        Assert.Contains("Text t: NATIONS", screen);
        Assert.Contains("Button p: off", screen);
        Assert.Contains("Button n: on", screen);
    }

    [Fact]
    public void SpecialNationSpendsFiveStarsForThePlayerNationChooseKeeps()
    {
        Launch();
        Do("Two", "bal", "nc");
        // Player 1 has chosen, so scene 13 builds the nation for Player 2; c and ad start off.
        Launch(13);
        string screen = host.Screen();
        Assert.Contains("Button c: off", screen);
        Assert.Contains("Button ad: off", screen);
        Assert.Contains("Button au: on", screen);
        // After two presses au is off even though 3 of the 5 stars remain.
        screen = Do("au", "au");
        Assert.Contains("Button au: off", screen);
        Assert.Contains("Button ad: on", screen);
        Assert.Contains("Text s: You Have 3 *", screen);
        // du, du and bu spend the last 3 stars, and every up button turns off at 0.
        screen = Do("du", "du", "bu");
        Assert.Contains("Text s: You Have 0 *", screen);
        foreach (string up in new[] { "au", "du", "fu", "gu", "bu" })
        {
            Assert.Contains("Button " + up + ": off", screen);
        }
        // fd is off because nothing was spent on fu.
        Assert.Equal("fd is off and can't be pressed", host.Run("fd"));
        // ad, fd, gd, dd and bd each give a star back and fu and gu each spend one:
        // 0+1-1+1-1+1+1+1 = 3.
        Assert.Contains("Text s: You Have 3 *", Do("ad", "fu", "fd", "gu", "gd", "dd", "bd"));
        // Even with every star spent, c stays off until a name is typed.
        Assert.Contains("Button c: off", Do("au", "du", "bu"));
        Assert.Contains("Button c: on", Do("type name Kingdom"));
        // Pressing c returns to nation choice for Player 2 with nc on, and Player 1 keeps Balrok.
        screen = Do("c");
        Assert.Contains("Text nationp: Player 2", screen);
        Assert.Contains("Button nc: on", screen);
        Assert.Equal(("Kingdom", 18, 21, 4, 4, 80), (Player2.R, Player2.AD, Player2.DD, Player2.FG, Player2.GG, Player2.BC));
        Assert.Equal("Balrok", Player1.R);
    }
}
