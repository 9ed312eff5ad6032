/*
 * Plays whole turns through the test host and checks income, unrest, changes of land, AI turns,
 * game over and saving. NewGame starts a two-player game, or a game against the AI with single
 * set. Tests then set player fields directly and press EndTurn to see their effect. DefendAll
 * answers every AI attack, so AI tests can run until the AI's turn ends. The last test runs
 * Program.Main with a redirected console to check what is saved on quit.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class TurnTests : GameTest
{
    [Fact]
    public void GameScreenShowsTheCurrentPlayerAndEscapeGoesToTheMenu()
    {
        // Player 1 starts with 500, 300 and 150 in the three info lines.
        string screen = NewGame();
        Assert.Contains("Text Info: P1\n           500\n           300\n           150", screen);
        Assert.Contains("Image common: RedFlag", screen);
        Assert.Contains("== 0 Start", Do("esc"));
    }

    [Fact]
    public void EndTurnPaysTheNextPlayerAndPassesTheTurnThroughWaiting()
    {
        NewGame();
        Player2.Farms = 1;
        Player2.CaravanSerais = 2;
        Player2.Unrest = 1;
        // In a two-player game EndTurn goes to scene 10 and raises Nturn to 1 before Player 2
        // confirms.
        Assert.Contains("== 10 Waiting", Do("EndTurn"));
        Assert.Equal(1, Game.Nturn);
        // Cast: 16 lands, 3 deserts, 4 villages, food gain 4, gold gain 8.
        Assert.Equal((200 + (16 + 6) * 4 - 4 * 4, 600 + (16 + 8) * 3 * 8 + 3 * 12 * 8 - 8 * 15, 140),
            (Player2.Food, Player2.Money, Player2.Soldier));
        // The expected values work out to 272 food, 1344 money and 140 soldiers, which Player 2's
        // info then shows.
        string screen = Do("Confirm");
        Assert.Contains("Text Info: P2\n           1344\n           272\n           140", screen);
        Assert.Contains("Image common: BlueFlag", screen);
        Assert.Contains("cast(Clone)", screen);
    }

    /// <summary>Defends each attack of the AI with one soldier until its turn is over.</summary>
    string DefendAll(string screen)
    {
        // The loop ends as soon as the screen leaves scene 7; each pass types 1 into Value and
        // presses A for Player 1.
        while (screen.Contains("== 7 Attack"))
        {
            Assert.Contains("Text AorD: Defense", screen);
            Assert.Contains("Player:1", screen);
            screen = Do("type Value 1", "A");
        }
        return screen;
    }

    [Fact]
    public void EndTurnAgainstTheAIPlaysItsTurnAndGivesTheTurnBack()
    {
        NewGame(single: true);
        // Against the AI, EndTurn plays the AI's turn, and any attacks must be defended before it
        // can finish.
        string screen = DefendAll(Do("EndTurn"));
        Assert.Contains("== 9 AI", screen);
        Assert.Contains("AI Turn is Over", screen);
        Assert.Contains("Button Confirm: on", screen);
        Assert.Contains("== 1 Game", Do("Confirm"));
        Assert.Equal(1, Game.Nturn);
        int food = Player1.Food;
        // The second EndTurn stays in scene 1 with Nturn 2, and Player 1's food rises by 12 per
        // land plus 72 per farm, minus 48 per point of Unrest.
        Assert.Contains("== 1 Game", Do("EndTurn"));
        Assert.Equal(2, Game.Nturn);
        Assert.Equal(food + (Player1.LandsNumbers.Count + Player1.Farms * 6) * 12 - Player1.Unrest * 12 * 4, Player1.Food);
    }

    [Fact]
    public void AIAttackOpensTheDefenceWhichReturnsToTheAI()
    {
        NewGame(single: true);
        // With 2000 food and 200 soldiers the AI attacks at once, and B is off on the defence
        // screen.
        Player2.Food = 2000;
        Player2.Soldier = 200;
        string screen = Do("EndTurn");
        Assert.Contains("== 7 Attack", screen);
        Assert.Contains("Button B: off", screen);
        screen = DefendAll(screen);
        Assert.InRange(Game.AttackCount, 1, 4);
        Assert.Contains("== 9 AI", screen);
        Assert.Contains("Button Confirm: on", screen);
    }

    [Theory]
    [InlineData(1000, 110, 200, 1000, 160, 100)]
    [InlineData(600, 160, 1000, 700, 200, 200)]
    public void AIBuysSoldiersAtTenAndFoodAtFive(int food, int soldier, int money, int food2, int soldier2, int money2)
    {
        NewGame(single: true);
        Player2.FG = Player2.GG = 0;
        (Player2.Food, Player2.Soldier, Player2.Money) = (food, soldier, money);
        // With FG and GG at 0, the first case gains 40 soldiers from villages plus 10 bought for
        // 100 money. The second gains 40 from villages and 100 food for 500, after 300 sabotage:
        // 1000-300-500 = 200.
        Do("EndTurn");
        // Villages give 40 soldiers; the second AI also sabotages for 300 first.
        Assert.Equal((food2, soldier2, money2), (Player2.Food, Player2.Soldier, Player2.Money));
    }

    [Fact]
    public void AIAttacksPlayer1sLastLandWhereverItLiesThenStops()
    {
        NewGame(single: true);
        // Player 1 is left with only land 64, taken out of Player 2's list, so the AI must find
        // that land.
        Player1.LandsNumbers = new List<int> { 64 };
        Player1.SLandsNumbers.Clear();
        Player1.VLandsNumbers.Clear();
        Player2.LandsNumbers.Remove(64);
        Player2.Food = 2000;
        Player2.Soldier = 200;
        Assert.Contains("Object selected(Clone) at (2.265, -1.48)", Within(() => Do("EndTurn")));
        // A defence of 1000 is refused for lack of soldiers or food, and the AI's attack stays
        // open.
        Assert.Contains("Text CurrentMod: Not Enough Soldier or Food", Do("type Value 1000", "A"));
        Assert.True(AI.aiattacking);
        // Defending with 0 loses the last land, after which the AI ends its turn.
        string screen = Within(() => Do("type Value 0", "A"));
        Assert.Contains("AI Turn is Over", screen);
        Assert.Empty(Player1.LandsNumbers);
    }

    [Theory]
    [InlineData(1, "PLAYER2 WON!!!")]
    [InlineData(2, "PLAYER1 WON!!!")]
    public void GameOverWhenAPlayerHasNoLandLeft(int loser, string winner)
    {
        NewGame();
        // The loser's ordinary, S and V land lists are all emptied.
        foreach (List<int> lands in loser == 1
            ? new[] { Player1.LandsNumbers, Player1.SLandsNumbers, Player1.VLandsNumbers }
            : new[] { Player2.LandsNumbers, Player2.SLandsNumbers, Player2.VLandsNumbers })
        {
            lands.Clear();
        }
        Player1.Unrest = -1;
        string screen = Do("EndTurn");
        Assert.Contains("== 5 Surrender", screen);
        Assert.Contains("Text Sur: " + winner, screen);
        // Leaving through Menu clears the save: Confirm is off, Nturn is 0 and Player1.R is empty.
        Assert.Contains("Button Confirm: off", Do("Menu"));
        Assert.Equal(0, PlayerPrefs.GetInt("Nturn"));
        Assert.Equal(string.Empty, PlayerPrefs.GetString("Player1.R"));
    }

    [Fact]
    public void MapMarksEachLandInItsOwnersColour()
    {
        NewGame();
        // Every object except the balrok background is a marker; 46 markers means one per tile.
        List<GameObject> markers = SceneManager.GetActiveScene().objects.Where(o => o.name != "balrok(Clone)").ToList();
        Assert.Equal(46, markers.Count);
        foreach (GameObject tile in Host.Tiles)
        {
            // Tile names are land numbers. A marker is red when Player 1 owns the land in any of
            // its three lists, and blue otherwise.
            int land = int.Parse(tile.name);
            string colour = Player1.LandsNumbers.Concat(Player1.SLandsNumbers).Concat(Player1.VLandsNumbers).Contains(land) ? "Red(Clone)" : "Blue(Clone)";
            Assert.Single(markers, m => m.name == colour && m.transform.position.x == tile.transform.position.x && m.transform.position.y == tile.transform.position.y);
        }
    }

    [Fact]
    public void BackgroundShowsTheSpecialNationForACustomNation()
    {
        Launch();
        Do("Two");
        Launch(13);
        // Player 1 takes a custom nation named Kingdom, and Player 2 picks bul.
        Do("type name Kingdom", "c", "nc", "bul", "nc");
        Assert.Contains("special(Clone)", Do("Start"));
    }

    [Fact]
    public void UnrestStaysAtZeroAndNoLandChangesHands()
    {
        NewGame();
        Do("EndTurn");
        // With Unrest at 0, EndTurn moves no land between the players.
        Assert.Equal(0, Player1.Unrest);
        Assert.Equal(Helper.defLandNumbers1, Player1.LandsNumbers);
        Assert.Equal(Helper.defLandNumbers2, Player2.LandsNumbers);
    }

    [Fact]
    public void HighUnrestGivesUpAnOrdinaryLandOnlyWhenThereIsOne()
    {
        NewGame();
        // With Unrest 20 but no ordinary land, Unrest drops to 19 and Player 2 still has 16 lands,
        // so nothing moves.
        Player1.Unrest = 20;
        Player1.LandsNumbers.Clear();
        Within(() => Do("EndTurn"));
        Assert.Equal((19, 16), (Player1.Unrest, Player2.LandsNumbers.Count));
    }

    [Fact]
    public void UnrestAboveZeroMovesAtMostOneLand()
    {
        NewGame();
        Player1.Unrest = 1;
        Do("EndTurn");
        Assert.Equal(0, Player1.Unrest);
        // The 32 ordinary lands stay shared between the two players, and Player 1 loses at most
        // one.
        Assert.Equal(32, Player1.LandsNumbers.Count + Player2.LandsNumbers.Count);
        Assert.InRange(Player1.LandsNumbers.Count, 15, 16);
    }

    [Fact]
    public void ASavedGameResumesOnTheTurnItWasLeftOn()
    {
        NewGame();
        // Buying 10 food costs 50, so Player 1 goes from 500 to 450 money and 300 to 310 food;
        // EndTurn then saves.
        Do("Shop", "type Food 10", "Buy", "esc", "EndTurn");
        Launch();
        string screen = Do("Confirm");
        // Confirm resumes on Player 2's turn, where it was left.
        Assert.Contains("Text Info: P2\n           1272\n           264\n           140", screen);
        Assert.Contains("Image common: BlueFlag", screen);
        Assert.Equal(450, Player1.Money);
        Assert.Equal(310, Player1.Food);
    }

    [Fact]
    public void QuittingTheProgramSavesWhatTheLoadedSceneSavesWhenLeft()
    {
        NewProcess();
        TextReader input = Console.In;
        TextWriter output = Console.Out;
        StringWriter screen = new StringWriter();
        // The input lines play a game up to a purchase, then quit.
        Console.SetIn(new StringReader("Two\nbal\nnc\ncas\nnc\nStart\nShop\ntype Food 10\nBuy\nquit\n"));
        Console.SetOut(screen);
        try
        {
            Program.Main(new string[0]);
        }
        finally
        {
            // The console is restored even if Main throws, so later tests write to the real
            // console.
            Console.SetIn(input);
            Console.SetOut(output);
        }
        Assert.DoesNotContain("Exception", screen.ToString());
        Launch();
        // A relaunch shows the purchase, so quitting saved the game scene's state.
        Assert.Contains("Text Info: P1\n           450\n           310", Do("Confirm"));
    }
}
