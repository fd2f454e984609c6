/*
 * Plays the tutorial scene through its welcome sequence, a held shot with the lift-finger prompt
 * and the paused explanation panels. It also covers a pass that lands a hoop and returns to the
 * menu, a release that comes too early, and a retry after failing. ToFirstTap waits out the
 * welcome panels so the first press lands once shooting is allowed.
 */
using UnityEngine;
using Xunit;
using static Play;

public class TutorialTests
{
    static void ToFirstTap() => Do("wait 7.5");

    [Fact]
    public void TutorialTeachesTheShotAndAPassIsSavedAndReturnsToTheMenu()
    {
        Fresh();
        // With TutorialPassed unset, starting goes through the menu into the tutorial.
        Host.Start();
        Do("wait 0.1");
        Assert.Equal("Welcome to", Text("WelcomePanelText"));
        ToFirstTap();
        Do("press 540 1200", "wait 0.1");
        Assert.NotNull(Find("LiftFinger"));
        Do("wait 1", "release", "wait 0.6");
        Assert.Equal("2", Text("HoopsLeftText"));
        Assert.NotNull(Find(Hoop));
        Assert.NotNull(Find("TutorialPart3Panel"));
        // The third panel pauses the game with timeScale 0. Tapping through panels three and four
        // restores it to 1.
        Assert.Equal(0, Time.timeScale);
        Do("wait 0.5", "press 500 500", "wait 0.1", "release", "wait 0.5");
        Assert.NotNull(Find("TutorialPart4Panel"));
        Do("press 500 500", "wait 0.1", "release", "wait 0.2");
        Assert.Null(Find("TutorialPart4Panel"));
        Assert.Equal(1, Time.timeScale);
        Do(Shot);
        Assert.Equal("1", Text("HoopsLeftText"));
        Do("enter Pole1 " + Hoop, "wait 1");
        Assert.NotNull(Find("WinPanel"));
        Assert.Equal(1, PlayerPrefs.GetInt("TutorialPassed"));
        Do("wait 4");
        Assert.Equal("MainMenu", Scene);
    }

    [Fact]
    public void ReleasingTooSoonShowsTooSoonAndFiresNothing()
    {
        Launch("Tutorial");
        ToFirstTap();
        // A 0.2 s hold is too short, so nothing is thrown and hoops stay at 3; a 1 s hold fires.
        Do("press 540 1200", "wait 0.2", "release", "wait 0.1");
        Assert.NotNull(Find("TooSoon"));
        Assert.Null(Find(Hoop));
        Assert.Equal("3", Text("HoopsLeftText"));
        Do("press 540 1200", "wait 1", "release", "wait 0.1");
        Assert.NotNull(Find(Hoop));
    }

    [Fact]
    public void AFailedTutorialRetriesWithShootingAllowedAtOnce()
    {
        Launch("Tutorial");
        ToFirstTap();
        // These presses take the first shot and tap past both panels before FailLevel throws the
        // remaining hoops.
        Do("press 540 1200", "wait 1", "release", "wait 0.6", "wait 0.5", "press 5 5", "wait 0.1", "release", "wait 0.5",
            "press 5 5", "wait 0.1", "release", "wait 0.2");
        FailLevel();
        Assert.NotNull(Find("FailedPanel"));
        Do("wait 0.6", "press 5 5", "wait 0.1", "release", "wait 0.1");
        Assert.Equal("Tutorial", Scene);
        // The retry reloads without the welcome panel, so an immediate shot counts and leaves 2
        // hoops.
        Assert.Null(Find("WelcomePanel"));
        Assert.Null(Find("FailedPanel"));
        Do(Shot);
        Assert.Equal("2", Text("HoopsLeftText"));
    }
}
