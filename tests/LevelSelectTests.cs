/*
 * Drives the level select scene through Game.Play, which seeds the prefs file, feeds one command
 * per line and splits the printed output into one screen per scene header. Each test reads either
 * the screen after a given command or the prefs left at the end, where Pref counts an absent key
 * as 0. The purchase tests pin prices by their edges: a seed equal to the price buys nothing,
 * while a larger sum loses exactly the price.
 */
using Xunit;

/// <summary>Scene 1 "levelSelect": jobs 8 to 10 and the rules they rest on.</summary>
public class LevelSelectTests
{
    [Fact]
    public void PlayShowsTheBestScoresAndItsButtonsLoadTheMenuAndLevelOne()
    {
        // Screens[1] follows the first click play. The load message is printed before level 1's
        // header, so it falls in the chunk that begins with the screen after the second click
        // play.
        var game = Game.Play("HighScore=100\nL4HighScore=42", "click play", "click back", "click play", "click level1");
        Assert.StartsWith("== scene 1 levelSelect", game.Screens[1]);
        Assert.Contains("level1Score: \"HighScore 100%\"", game.Screens[1]);
        Assert.Contains("level4Score: \"HighScore 42%\"", game.Screens[1]);
        Assert.StartsWith("== scene 0 game", game.Screens[2]);
        Assert.Contains("Debug.Log: trying to load level 1", game.Screens[3]);
        Assert.StartsWith("== scene 2 level1", game.Last);
    }

    [Fact]
    public void BestScoresOpenTheNextLevels()
    {
        // A best of 100 on one level opens the next, so three seeded bests open levels 2 to 4 and
        // write all three unlocked flags.
        var game = Game.Play("HighScore=100\nL2HighScore=100\nL3HighScore=100", "click play");
        foreach (var line in new[] { "level2: button interactable", "level3: button interactable", "level4: button interactable", "level2Lock: image hidden", "level3Lock: image hidden" })
            Assert.Contains(line, game.Last);
        Assert.Equal(1, game.Pref("level2Unlocked"));
        Assert.Equal(1, game.Pref("level3Unlocked"));
        Assert.Equal(1, game.Pref("level4Unlocked"));
    }

    [Fact]
    public void ALockedLevelDoesNotAnswerAndABoughtOneStaysOpen()
    {
        // A best of 99 is not enough to open level 2, so the click is refused and the scene stays
        // put; the second game opens level 3 from its flag alone, with no score seeded.
        var locked = Game.Play("HighScore=99", "click play", "click level2");
        Assert.Contains("level2 does not answer", locked.Output);
        Assert.StartsWith("== scene 1 levelSelect", locked.Last);
        Assert.Contains("level2Lock: image shown", locked.Last);
        var bought = Game.Play("level3Unlocked=1", "click play", "click level3");
        Assert.Contains("level3: button interactable", bought.Screens[1]);
        Assert.Contains("buyLevel3: button disabled, image hidden", bought.Screens[1]);
        Assert.StartsWith("== scene 4 level3", bought.Last);
    }

    [Fact]
    public void TwoPurchasesInOneVisitSpendOnlyTheCoinsLeft()
    {
        // Worked prices: 10000 less 1500 leaves 8500, less 3500 leaves 5000, and 5000 is too few
        // for level 4, so the third click leaves coins and flag as they were.
        var game = Game.Play("Coins=10000", "click play", "click buyLevel2", "click buyLevel3", "click buyLevel4");
        Assert.Contains("coins: \"8500\"", game.Screens[2]);
        Assert.Contains("level2: button interactable", game.Screens[2]);
        Assert.Contains("buyLevel2: button disabled, image hidden", game.Screens[2]);
        Assert.Contains("coins: \"5000\"", game.Screens[3]);
        Assert.Contains("level4: button not interactable", game.Last);
        Assert.Equal(5000, game.Pref("Coins"));
        Assert.Equal(0, game.Pref("level4Unlocked"));
    }

    [Theory]
    [InlineData(1500, "buyLevel2", "level2Unlocked")]
    [InlineData(3500, "buyLevel3", "level3Unlocked")]
    [InlineData(9000, "buyLevel4", "level4Unlocked")]
    public void ALevelIsBoughtOnlyAboveItsPrice(int coins, string button, string flag)
    {
        // Pref gives 0 for a key never written, so the flag check passes whether the flag is
        // absent or stored as 0.
        var game = Game.Play("Coins=" + coins, "click play", "click " + button);
        Assert.Equal(coins, game.Pref("Coins"));
        Assert.Equal(0, game.Pref(flag));
    }
}
