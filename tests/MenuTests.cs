/*
 * Drives the main menu scene through Game.Play: sound and ad toggles, character purchase and
 * selection, the character slider, unlock-all and the rate link. Each test reads either the screen
 * after a numbered command or the prefs file left at the end, where Pref counts an absent key as
 * 0. Purchases are pinned by their edges: seeding exactly the price buys nothing, and a larger sum
 * loses exactly the price.
 */
using Xunit;

/// <summary>Scene 0 "game": jobs 1 to 7 and the rules they rest on.</summary>
public class MenuTests
{
    [Fact]
    public void StartOpensTheMenuWithABottomBannerAndClearsTheBannerFlag()
    {
        // With no commands, Screens[0] is the only screen; the banner line may carry either of two
        // unit ids.
        var game = Game.Play("");
        Assert.StartsWith("== scene 0 game", game.Screens[0]);
        Assert.Matches(@"AdMob: Banner banner YOUR_ADMOB_BANNER_UNIT_ID_(1|2) at BOTTOM_CENTER", game.Output);
        // Pref alone would also give 0 for a missing key, so ContainsKey proves the flag was
        // written as 0.
        Assert.Equal(0, game.Pref("bannerRequested"));
        Assert.True(game.Prefs.ContainsKey("bannerRequested"));
    }

    [Fact]
    public void SoundButtonTogglesBetweenOffAndOn()
    {
        // One click sets the flag to 1 and shows soundOff; a second returns it to 0 and shows
        // soundOn.
        var game = Game.Play("", "click sound", "click sound");
        Assert.Contains("sound: image shown soundOff", game.Screens[1]);
        Assert.Contains("sound: image shown soundOn", game.Screens[2]);
        Assert.Equal(0, game.Pref("SoundControl"));
        Assert.Equal(1, Game.Play("", "click sound").Pref("SoundControl"));
    }

    [Fact]
    public void AdsFlagOnlyMovesFromZeroToOne()
    {
        // A second click must not turn the flag back: after two clicks it is still 1, with adsOff
        // shown.
        var game = Game.Play("", "click ads", "click ads");
        Assert.Contains("ads: image shown adsOff", game.Last);
        Assert.Equal(1, game.Pref("adControl"));
    }

    [Fact]
    public void BuyingCharacterTwoSpendsCoinsSelectsItAndHidesItsPriceAfterRestart()
    {
        // 800 coins less the 500 price leave 300; the new character's box shows and the first
        // one's hides at once, but the price hides only on the screen built after restart.
        var game = Game.Play("Coins=800", "click character2", "click restart");
        Assert.Contains("coins: \"300\"", game.Screens[1]);
        Assert.Contains("character2Box: image shown", game.Screens[1]);
        Assert.Contains("character1Box: image hidden", game.Screens[1]);
        Assert.Contains("character2Price: image hidden", game.Last);
        Assert.Contains("character2PriceText: text hidden", game.Last);
        Assert.Equal(300, game.Pref("Coins"));
        Assert.Equal(2, game.Pref("PlayerSet"));
    }

    [Theory]
    [InlineData("Coins=500", "character2")]
    [InlineData("Coins=1500", "character3")]
    [InlineData("Coins=4000", "character4")]
    public void ACharacterIsBoughtOnlyAboveItsPrice(string seed, string character)
    {
        // Seeds equal each price, 500, 1500 and 4000: the coins written back must equal the seed,
        // and no character may be selected.
        var game = Game.Play(seed, "click " + character);
        Assert.Equal(seed, "Coins=" + game.Pref("Coins"));
        Assert.Equal(0, game.Pref("PlayerSet"));
    }

    [Fact]
    public void AnOwnedCharacterIsOnlySelected()
    {
        // Character 3 is owned, so clicking it only selects it; clicking character 1 then selects
        // that one, and the 5000 coins never change.
        var game = Game.Play("Coins=5000\nplayer3Purchased=1\nPlayerSet=2", "click character3", "click character1");
        Assert.Contains("character3Box: image shown", game.Screens[1]);
        Assert.Equal(5000, game.Pref("Coins"));
        Assert.Equal(1, game.Pref("PlayerSet"));
    }

    [Fact]
    public void CharacterSelectOpensAndClosesTheSlider()
    {
        var game = Game.Play("", "click characterSelect", "click characterSelect");
        // The trailing newline keeps this match from also passing on the sliderOff line.
        Assert.Contains("slider: trigger slider\n", game.Screens[1]);
        Assert.Contains("slider: trigger sliderOff", game.Screens[2]);
    }

    [Fact]
    public void UnlockAllOwnsEveryCharacterAndLevel()
    {
        // Prices hide only on the screen built after restart; the six flags are read from the
        // prefs file.
        var game = Game.Play("", "click unlockAll", "click restart");
        foreach (var price in new[] { "character2Price: image", "character3Price: image", "character4Price: image" })
            Assert.Contains(price + " hidden", game.Last);
        foreach (var flag in new[] { "player2Purchased", "player3Purchased", "player4Purchased", "level2Unlocked", "level3Unlocked", "level4Unlocked" })
            Assert.Equal(1, game.Pref(flag));
    }

    [Fact]
    public void RateOpensTheStoreLinkFromTheSettingsAsset()
    {
        // The store link printed must be the one held in the settings asset.
        var game = Game.Play("", "click rate");
        Assert.Contains("OpenURL: https://play.google.com/store/apps/details?id=com.example.runner", game.Output);
    }
}
