/*
 * Drives the Shop, Build, Tech, Sabotage and event scenes through the console host by pressing
 * buttons and typing into fields, then checks the players' static counters and the text screen.
 * Each test starts from a new run, and several end by checking that Escape leads back to scene 1,
 * Game.
 */
using Xunit;

public class ActionTests : GameTest
{
    [Fact]
    public void ShopSellsFoodAtFiveAndSoldiersAtTen()
    {
        NewGame();
        Do("Shop", "type Food 10", "type Soldier 5", "Buy");
        // From 500 money, 10 food at 5 and 5 soldiers at 10 cost 50 + 50, leaving 400, with food
        // at 300 + 10 and soldiers at 150 + 5.
        Assert.Equal((400, 310, 155), (Player1.Money, Player1.Food, Player1.Soldier));
        Assert.Contains("== 1 Game", Do("esc"));
    }

    [Theory]
    [InlineData("71")]
    [InlineData("ten")]
    [InlineData("-5")]
    public void ShopBuysNothingWithTooLittleMoneyOrNoNumber(string amount)
    {
        NewGame();
        Do("Shop", "type Food 101", "type Soldier " + amount, "Buy");
        // Every case leaves the starting 500 money, 300 food and 150 soldiers as they were, so no
        // part of the order is bought.
        Assert.Equal((500, 300, 150), (Player1.Money, Player1.Food, Player1.Soldier));
    }

    [Fact]
    public void BuildCostsTenTimesBCAndNeedsTheMoney()
    {
        Launch();
        Do("Two", "bul", "nc", "cas", "nc", "Start", "Build");
        // Player 1 is Buldan here, and by this test's rule the shown farm cost of 500 is ten times
        // BC. One farm is bought and 150 is left, which is too little for the market, so that
        // press changes nothing.
        Assert.Contains("Text FarmCost: Farm Cost:500", Do("Farm"));
        Assert.Equal((150, 1), (Player1.Money, Player1.Farms));
        Do("Market");
        Assert.Equal((150, 0), (Player1.Money, Player1.CaravanSerais));
        Assert.Contains("== 1 Game", Do("esc"));
    }

    [Fact]
    public void TechUpgradesChargeTCAndTurnOffAtTheirFloors()
    {
        Launch();
        Do("Two", "bul", "nc", "cas", "nc", "Start", "Tech");
        Player1.Money = 10000;
        Do("UA", "UD", "UF", "UG");
        Assert.Equal((10000 - 4 * 800, 14, 16, 5, 5), (Player1.Money, Player1.AD, Player1.DD, Player1.FG, Player1.GG));
        string screen = Do("BTC", "BTC", "BBC");
        Assert.Contains("Button BTC: on", screen);
        Assert.Contains("Button BBC: on", screen);
        screen = Do("BTC", "BBC");
        Assert.Equal((500, 30), (Player1.TC, Player1.BC));
        // Each BTC press charges the current TC and lowers it by 100, and each BBC press charges
        // the TC it finds. The charges run 800, 700, 600 (BBC), 600, then 500 (BBC). TC stops at
        // 500 and BC at 30, and both buttons are then off.
        Assert.Equal(10000 - 4 * 800 - 800 - 700 - 600 - 600 - 500, Player1.Money);
        Assert.Contains("Button BTC: off", screen);
        Assert.Contains("Button BBC: off", screen);
        Player1.Money = 499;
        Do("UA");
        // 499 is below the TC of 500, so UA changes nothing.
        Assert.Equal((499, 14), (Player1.Money, Player1.AD));
    }

    [Fact]
    public void SabotageChargesItsCostAndMakesOneOfItsChanges()
    {
        NewGame();
        Do("Sabotage");
        Player1.Money = 2000;
        Player1.Unrest = 2;
        Do("LU", "LU", "BU");
        // The two LU presses together cost 250 and leave Unrest at 1; BU costs 300 and leaves
        // Player 2's Unrest at 1.
        Assert.Equal((2000 - 250 - 300, 1, 1), (Player1.Money, Player1.Unrest, Player2.Unrest));
        Do("BEF", "AEC");
        Assert.Equal((2000 - 250 - 300, 0, 0), (Player1.Money, Player2.Farms, Player2.CaravanSerais));
        Player2.Farms = Player2.CaravanSerais = 3;
        Do("BEF", "AEC", "PEF");
        Assert.Equal(2000 - 250 - 300 - 400 - 400 - 300, Player1.Money);
        // With three farms and three caravanserais to hit, BEF, AEC and PEF cost 400, 400 and 300,
        // but their effect is random, so each count ends at 3 or 2.
        Assert.InRange(Player2.Farms, 2, 3);
        Assert.InRange(Player2.CaravanSerais, 2, 3);
        Assert.Contains(Player2.Food, new[] { 200, 160 });
        Assert.Contains("== 1 Game", Do("esc"));
    }

    [Fact]
    public void EventButtonOneDoesWhatItSaysAndButtonTwoNothing()
    {
        NewGame();
        string screen = Do("Event");
        Assert.Contains("Text b2text: Dont", screen);
        Assert.Contains("== 1 Game", Do("button2"));
        Assert.Equal((500, 300, 150), (Player1.Money, Player1.Food, Player1.Soldier));
        // The shown text tells which event came up. From 500, 300, 150: Attack gives 700, 400,
        // 100; Risk It wins or loses 250 money; Protect gives 1350 money and 70 soldiers; the last
        // gives 1500 money and 100 food.
        screen = Do("Event");
        (int, int, int)[] said = screen.Contains("Text b1text: Attack") ? new[] { (700, 400, 100) }
            : screen.Contains("Text b1text: Risk It") ? new[] { (750, 300, 150), (250, 300, 150) }
            : screen.Contains("Text b1text: Protect") ? new[] { (1350, 300, 70) }
            : new[] { (1500, 100, 150) };
        Assert.Contains("== 1 Game", Do("button1"));
        Assert.Contains((Player1.Money, Player1.Food, Player1.Soldier), said);
    }

    [Fact]
    public void EventButtonOneIsOffWhenThePlayerCannotPay()
    {
        NewGame();
        Player1.Food = Player1.Soldier = 0;
        string screen = Do("Event");
        // With no food and no soldiers, only the Risk It event keeps button1 on.
        Assert.Contains(screen.Contains("Text b1text: Risk It") ? "Button button1: on" : "Button button1: off", screen);
    }
}
