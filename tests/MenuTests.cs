/*
 * Drives the main menu through the example's text commands. It covers a start with no saved state,
 * the saved totals, navigation to other scenes, the settings toggles and links, the leaderboard
 * report and the music object that persists across scenes.
 */
using UnityEngine;
using Xunit;
using static Play;

public class MenuTests
{
    [Fact]
    public void StartOpensTheMainMenuAndAFreshInstallGoesToTheTutorial()
    {
        // Fresh alone, unlike Launch, leaves TutorialPassed unset, so after one 0.1 s wait the
        // menu hands over to the Tutorial scene.
        Fresh();
        Host.Start();
        Assert.Equal("MainMenu", Scene);
        Do("wait 0.1");
        Assert.Equal("Tutorial", Scene);
    }

    [Fact]
    public void MainMenuShowsTotalsAndLeadsToLevelSelectShopAndSettings()
    {
        Launch("MainMenu", ("DiamondTotal", 120), ("Level1Stars", 3), ("Level2Stars", 2));
        Do("wait 0.1");
        Assert.Equal("120", Text("DiamondScores"));
        // The star total sums the saved per-level stars, 3 + 2 = 5, shown out of 150.
        Assert.Equal("5/150", Text("StarsTotal"));
        Do("click SettingsButton");
        Assert.NotNull(Find("SettingsPanel"));
        Do("click CloseSettingsButton");
        Assert.Null(Find("SettingsPanel"));
        Do("click PlayButton", "wait 0.1");
        Assert.Equal("LevelSelect", Scene);
        Launch("MainMenu");
        Do("click CharacterButton", "wait 0.1");
        Assert.Equal("HoopSelect", Scene);
    }

    [Fact]
    public void MenuTapShootsTheBallButNotWhileTheSettingsPanelIsOpen()
    {
        Launch("MainMenu");
        // A press flagged ui counts as a touch on the interface, so no ball is fired; the plain
        // tap that follows does fire one.
        Do("wait 0.1", "press 500 1800 ui", "wait 0.1", "release");
        Assert.Null(Find("MenuBall(Clone)"));
        Do("tap 500 900", "wait 0.5");
        // Two balls exist after the tap: the scene's own MenuBall and the spawned clone, which
        // rises above y 3 within 0.5 s.
        Assert.Equal(2, Engine.Objects.FindAll(o => o.name == "MenuBall(Clone)" || o.name == "MenuBall").Count);
        Assert.True(Find("MenuBall(Clone)").transform.position.y > 3);
        Do("click SettingsButton", "tap 500 900");
        // While settings are open a tap spawns nothing, so only the earlier clone remains. After
        // closing, the next tap adds a second clone.
        Assert.Single(Engine.Objects.FindAll(o => o.name == "MenuBall(Clone)"));
        Do("click CloseSettingsButton", "wait 0.1", "tap 500 900");
        Assert.Equal(2, Engine.Objects.FindAll(o => o.name == "MenuBall(Clone)").Count);
    }

    [Fact]
    public void SettingsToggleSoundOpenLinksAndReplayTheTutorial()
    {
        Launch("MainMenu");
        Do("wait 0.1", "click SettingsButton", "click SoundsButton", "wait 0.1");
        Assert.Equal("SoundsOff", Get<UnityEngine.UI.Image>("SoundsButton").sprite.name);
        Assert.Equal(0, AudioListener.volume);
        Do("click SoundsButton", "wait 0.1");
        Assert.Equal("SoundsOn", Get<UnityEngine.UI.Image>("SoundsButton").sprite.name);
        Assert.Equal(1, AudioListener.volume);
        // Do returns the console output of all three clicks together, so each opened link is
        // checked as a substring.
        string links = Do("click RateButton", "click FacebookButton", "click TwitterButton");
        Assert.Contains("Open URL: market://details?id=com.example.hoopshoot", links);
        Assert.Contains("Open URL: https://www.facebook.com/ExampleGameStudio", links);
        Assert.Contains("Open URL: https://twitter.com/examplegamestudio", links);
        Do("click TutorialButton", "wait 0.1");
        Assert.Equal("Tutorial", Scene);
    }

    [Fact]
    public void LeaderboardReportsTheStarTotalAndShowsTheBoard()
    {
        // Stars from levels 1 and 7 are summed, 3 + 1 = 4, and reported as the local player's
        // leaderboard score.
        Launch("MainMenu", ("Level1Stars", 3), ("Level7Stars", 1));
        string board = Do("wait 0.1", "click LeaderboardButton");
        Assert.Contains("Leaderboard YOUR_LEADERBOARD_ID: local player 4", board);
    }

    [Fact]
    public void OneMusicObjectKeepsPlayingAcrossScenes()
    {
        Launch("MainMenu");
        Do("wait 0.1");
        GameObject music = Find("Music");
        Do("click PlayButton", "wait 0.1", "click BackButton", "wait 0.1");
        Assert.Equal("MainMenu", Scene);
        // After a trip to level select and back, the Music object found first is still the only
        // object tagged Music.
        Assert.Same(music, Assert.Single(GameObject.FindGameObjectsWithTag("Music")));
    }
}
