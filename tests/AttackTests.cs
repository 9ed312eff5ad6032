/*
 * Plays attacks on land 29 from the Attack scene, against the AI and between two players, and
 * checks who holds the land, the soldiers and food spent, the attack count, and the refusals shown
 * in CurrentMod.
 */
using Xunit;

public class AttackTests : GameTest
{
    /// <summary>
    /// Either land 29 changed hands and the attackers that are left came home, or the attackers
    /// were lost and the defenders that are left came home.
    /// </summary>
    static void Fought(int attackers, int soldiers1, int defenders, int soldiers2)
    {
        bool won = Player1.LandsNumbers.Contains(29);
        Assert.NotEqual(won, Player2.LandsNumbers.Contains(29));
        if (won)
        {
            Assert.InRange(Player1.Soldier, soldiers1 - attackers, soldiers1);
            Assert.Equal(soldiers2 - defenders, Player2.Soldier);
        }
        else
        {
            Assert.Equal(soldiers1 - attackers, Player1.Soldier);
            Assert.InRange(Player2.Soldier, soldiers2 - defenders, soldiers2);
        }
        Assert.Equal(1, Game.AttackCount);
        // Only a won attack leaves Player 1 with 1 unrest; Player 2's unrest stays 0 either way.
        Assert.Equal(won ? (1, 0) : (0, 0), (Player1.Unrest, Player2.Unrest));
    }

    [Fact]
    public void AttackAgainstTheAIFightsForTheClickedLand()
    {
        NewGame(single: true);
        Player2.Soldier = 3;
        Assert.Contains("Text AorD: Attack", Do("Attack", "click 29", "type Value 70"));
        Assert.Contains("== 1 Game", Do("A"));
        Fought(70, 150, 1, 3);
        // 70 attackers at 4 food each cost 280 of the 300 food.
        Assert.Equal(300 - 280, Player1.Food);
    }

    [Fact]
    public void AttackNeedsANeighbouringLandAPositiveNumberTheSoldiersAndFoodAndFewerThanFourAttacks()
    {
        NewGame(single: true);
        Assert.Contains("Text CurrentMod: Attack = 1 Soldier use 4 Food", Do("Attack", "click 64", "A"));
        Assert.Contains("Text CurrentMod: Enter a Value", Do("click 29", "A"));
        Assert.Contains("Text CurrentMod: Not Enough Soldier or Food", Do("type Value 151", "A"));
        Assert.Contains("Text CurrentMod: Enter a Value", Do("type Value -10", "A"));
        // A value of 0 is refused with the shortage message but leaves A on. None of the attempts
        // so far has spent soldiers or food or counted as an attack.
        string screen = Do("type Value 0", "A");
        Assert.Contains("Text CurrentMod: Not Enough Soldier or Food", screen);
        Assert.Contains("Button A: on", screen);
        Assert.Equal((0, 150, 300), (Game.AttackCount, Player1.Soldier, Player1.Food));
        Game.AttackCount = 4;
        // With four attacks already made, clicking a land turns A off.
        Assert.Contains("Button A: off", Do("click 29"));
        Assert.Contains("== 1 Game", Do("B"));
    }

    [Fact]
    public void AttackBetweenTwoPlayersAsksTheDefenderThroughWaiting()
    {
        NewGame();
        Assert.Contains("== 10 Waiting", Do("Attack", "click 29", "type Value 70", "A"));
        string screen = Do("Confirm");
        Assert.Contains("Text AorD: Defense", screen);
        Assert.Contains("Text PlayerInfo: Player:2", screen);
        Assert.Contains("Button B: off", screen);
        Assert.Contains("== 10 Waiting", Do("type Value 1", "A"));
        Fought(70, 150, 1, 100);
        // Player 1 again pays 280 food, and Player 2, who defended with 1 soldier, ends with 198.
        Assert.Equal((20, 198), (Player1.Food, Player2.Food));
        // Confirm on this Waiting screen brings back the Attack scene on the attacker's side.
        Assert.Contains("Text AorD: Attack", Do("Confirm"));
    }
}
