/*
 * Plays the four level scenes through Game.Play and checks motion, progress, coins, deaths, ads
 * and sounds by reading object lines off the printed screens. X and Y pull coordinates out of a
 * line of the form name: ... at (x, y) and parse them as floats. Timings are given as wait, tap
 * and hold commands, so each assertion ties a screen index to the command that produced it.
 * StartMovedTo moves the level's start object before each command is read, to test how progress
 * depends on it.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

/// <summary>Scenes 2 to 5, the levels: jobs 11 to 14 and the rules they rest on.</summary>
public class LevelTests
{
    /// <summary>
    /// Takes the first number after " at (" on the line starting with the given name; with no
    /// match, Groups[1].Value is empty and float.Parse throws.
    /// </summary>
    static float X(string screen, string name) { return float.Parse(Regex.Match(screen, "(?m)^" + name + ":.* at \\(([-0-9.]+),").Groups[1].Value); }
    /// <summary>
    /// Reads the second coordinate from the player's line only; the pattern needs the closing
    /// parenthesis right after it.
    /// </summary>
    static float Y(string screen) { return float.Parse(Regex.Match(screen, "(?m)^player:.* at \\([-0-9.]+, ([-0-9.]+)\\)").Groups[1].Value); }

    [Fact]
    public void ATimedTapClearsTheObstacleAndTheFinishSavesTheBestAndOpensLevelTwo()
    {
        // Screens[3] follows the 3.65 second wait: the camera must sit 3 units ahead of the player
        // in x, to two decimals, and progress read 46%; the tap then clears the obstacle, and the
        // finish reached in the last wait saves 100 and opens level 2 with no death counted.
        var game = Game.Play("", "click play", "click level1", "wait 3.65", "tap", "wait 5");
        Assert.Contains("player: trigger player1, grounded", game.Screens[2]);
        Assert.Equal(X(game.Screens[3], "player") + 3, X(game.Screens[3], "camera"), 2);
        Assert.Contains("score: \"46%\"", game.Screens[3]);
        Assert.Matches("player: .*sprite dab.*sounds played 1/0", game.Screens[4]);
        Assert.StartsWith("== scene 1 levelSelect", game.Last);
        Assert.Contains("level2: button interactable", game.Last);
        Assert.Equal(100, game.Pref("HighScore"));
        Assert.Equal(0, game.Pref("timesDied"));
    }

    /// <summary>Commands as typed, read from a level whose start marker stands at x, not at the player's x 0.</summary>
    class StartMovedTo : StringReader
    {
        readonly float x;
        public StartMovedTo(float x, params string[] commands) : base(string.Join("\n", commands)) { this.x = x; }
        /// <summary>
        /// Runs before each command, so once a level is loaded every later command sees the start
        /// at x; the null check covers scenes where Find finds nothing.
        /// </summary>
        public override string ReadLine()
        {
            var start = GameObject.Find("start");
            if (start != null) start.transform.position = new Vector3(x, 0, 0);
            return base.ReadLine();
        }
    }

    [Fact]
    public void ProgressIsTheShareOfTheSpanFromStartToEnd()
    {
        // Moving the start back by 10 adds 10 both to the player's distance from the start and to
        // the span to the end, so the same run reads 57% instead of 46%, while the finish still
        // saves 100.
        var game = Game.Play("", new StartMovedTo(-10, "click play", "click level1", "wait 3.65", "tap", "wait 5"));
        Assert.Contains("score: \"57%\"", game.Screens[3]);
        Assert.Equal(100, game.Pref("HighScore"));
    }

    [Fact]
    public void CoinsAreCountedSoundedAndGoneAFifthOfASecondLater()
    {
        // Screen 3 follows the first 0.7 second wait, when coin4 has just been hit and counted;
        // 0.2 seconds later it is gone from screen 4; the 2 second wait brings the run total to 3,
        // which added to the 7 seeded coins stores 10.
        var game = Game.Play("Coins=7", "click play", "click level1", "wait 0.7", "wait 0.2", "wait 2");
        Assert.Contains("coin4: sprite coin, trigger coinHit, sounds played 1", game.Screens[3]);
        Assert.Contains("coins: \"+1\"", game.Screens[3]);
        Assert.DoesNotContain("coin4:", game.Screens[4]);
        Assert.Contains("coins: \"+3\"", game.Last);
        Assert.Equal(10, game.Pref("Coins"));
    }

    [Fact]
    public void CrashingStopsThePlayerCountsTheDeathAndShowsTheEndMenu()
    {
        // PlayerSet 3 picks the third character; after 4 seconds the player is dead at x 19.08,
        // and a further second leaves it at that same point. Exactly one interstitial is shown,
        // from either of the two unit ids.
        var game = Game.Play("PlayerSet=3", "click play", "click level1", "wait 4", "wait 1");
        Assert.Contains("player: trigger player3", game.Screens[2]);
        Assert.Matches("player: trigger death, dead, at \\(19.08, 0.50\\)", game.Screens[3]);
        Assert.Contains("player: trigger death, dead, at (19.08, 0.50)", game.Last);
        Assert.Contains("endMenu: trigger setMenu", game.Last);
        Assert.Single(Regex.Matches(game.Output, "AdMob: interstitial YOUR_ADMOB_INTERSTITIAL_UNIT_ID_(1|2)"));
        Assert.Equal(1, game.Pref("timesDied"));
    }

    [Theory]
    [InlineData("timesDied=0", 1)]
    [InlineData("timesDied=1", 0)]
    [InlineData("timesDied=2", 1)]
    [InlineData("timesDied=2\nnoAdsOwned=1", 0)]
    public void InterstitialsFollowTheDeathCountUnlessNoAdsIsOwned(string seed, int interstitials)
    {
        // The rows show an interstitial on a death when the stored count before it is even, 0 or
        // 2, none when it is 1, and none at all once noAdsOwned is set.
        var game = Game.Play(seed, "click play", "click level1", "wait 4");
        Assert.Equal(interstitials, Regex.Matches(game.Output, "AdMob: interstitial").Count);
    }

    [Theory]
    [InlineData(1, "HighScore", 2)]
    [InlineData(2, "L2HighScore", 3)]
    [InlineData(3, "L3HighScore", 4)]
    [InlineData(4, "L4HighScore", 5)]
    public void EachLevelSavesItsOwnBestAndRetryReloadsIt(int level, string best, int scene)
    {
        // Commands run play, level, wait 2, retry, menu, so Screens[4] is the one after retry and
        // must be the same level back at 0%; the scene index is the level plus 1. The sum check
        // makes sure the 25 went to that level's key alone.
        var game = Game.Play("level2Unlocked=1\nlevel3Unlocked=1\nlevel4Unlocked=1", "click play", "click level" + level, "wait 2", "click retry", "click menu");
        Assert.StartsWith("== scene " + scene + " level" + level, game.Screens[4]);
        Assert.Contains("score: \"0%\"", game.Screens[4]);
        Assert.StartsWith("== scene 0 game", game.Last);
        Assert.Equal(25, game.Pref(best));
        Assert.Equal(25, new[] { "HighScore", "L2HighScore", "L3HighScore", "L4HighScore" }.Sum(game.Pref));
    }

    [Fact]
    public void TheFirstAndEveryFifthJumpPlayTheFirstSound()
    {
        // Five taps, each followed by a 0.7 second wait, come after play and level1, so tap n is
        // command 2n+1: Screens[5] follows jump 2, Screens[9] jump 4 and Screens[11] jump 5. The
        // counts go 1/1, 1/3, then 2/3, so jumps 2 to 4 play the second sound and jump 5 the first
        // again.
        var taps = Enumerable.Repeat(new[] { "tap", "wait 0.7" }, 5).SelectMany(c => c);
        var game = Game.Play("", new[] { "click play", "click level1" }.Concat(taps).ToArray());
        Assert.Contains("sounds played 1/1", game.Screens[5]);
        Assert.Contains("sounds played 1/3", game.Screens[9]);
        Assert.Contains("sounds played 2/3", game.Screens[11]);
    }

    [Fact]
    public void AMutedGamePlaysNoSound()
    {
        // SoundControl 1 mutes: the coin line must end right after its trigger, and no line in the
        // whole output may report sounds played.
        var game = Game.Play("SoundControl=1", "click play", "click level1", "tap", "wait 1.5");
        Assert.Contains("coin8: sprite coin, trigger coinHit\n", game.Last);
        Assert.DoesNotContain("sounds played", game.Output);
    }

    [Fact]
    public void AHeldJumpGoesHigherThanATapAndAHoldInTheAirAddsNoLift()
    {
        // The held jump must end more than 0.5 units higher than the tap followed by a wait.
        var tap = Game.Play("", "click play", "click level1", "wait 1", "tap", "wait 0.38");
        var hold = Game.Play("", "click play", "click level1", "wait 1", "hold 0.4");
        Assert.True(Y(hold.Last) > Y(tap.Last) + 0.5, Y(hold.Last) + " against " + Y(tap.Last));
        // Both runs match up to 0.2 seconds into a tapped jump; a hold from then on must leave the
        // player at exactly the height the plain wait gives.
        var fall = Game.Play("", "click play", "click level1", "wait 1", "tap", "wait 0.2", "wait 0.4167");
        var holdInTheAir = Game.Play("", "click play", "click level1", "wait 1", "tap", "wait 0.2", "hold 0.4");
        Assert.Equal(Y(fall.Last), Y(holdInTheAir.Last));
    }
}
