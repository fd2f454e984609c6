using System;
using Heyzap;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Play;

public class LevelTests
{
    [Fact]
    public void ShotsCountDownActivatePolesCollectDiamondsAndPassTheLevel()
    {
        Launch("Level1");
        Do("press 980 1800 ui", "wait 0.5", "release", "wait 0.1");
        Assert.Equal("4", Text("HoopsLeftText"));
        Assert.Null(Find(Hoop));
        Do(Shot);
        Assert.Equal("3", Text("HoopsLeftText"));
        Assert.True(Find(Hoop).transform.position.z > -10);
        Do("enter Pole1 " + Hoop, "enter Pole1 " + Hoop, "enter Diamond1 " + Hoop, "wait 0.1");
        Assert.Equal(1, GameManager.PolesActivated);
        Assert.Null(Find("Diamond1"));
        Assert.Equal("1 / 2", Text("DiamondCounter"));
        Do(Shot);
        Do("enter Pole2 " + Hoop, "wait 0.1");
        Assert.True(GameManager.LevelPassed);
    }

    [Fact]
    public void PassPanelSavesDiamondsStarsAndProgressAndLeadsOn()
    {
        Launch("Level1");
        PassLevel();
        Assert.NotNull(Find("LevelPassedPanel"));
        Assert.Equal("+ 2", Text("LevelPassedDiamondsPlus"));
        Assert.Equal(2, PlayerPrefs.GetInt("DiamondTotal"));
        Assert.Equal(3, PlayerPrefs.GetInt("Level1Stars"));
        Assert.Equal(1, PlayerPrefs.GetInt("Level1Passed"));
        Assert.Equal(1, PlayerPrefs.GetInt("WhichLevel"));
        Do("click NextButton", "wait 0.1");
        Assert.Equal("Level2", Scene);
        FailLevel();
        Assert.NotNull(Find("LevelFailedPanel"));
        Do("click FailLevelSelectButton", "wait 0.1");
        Assert.Equal("LevelSelect", Scene);
    }

    [Fact]
    public void StarsAndProgressOnlyRise()
    {
        Launch("Level2", ("Level2Stars", 3), ("WhichLevel", 5));
        PassLevel(allDiamonds: false);
        Assert.Equal(3, PlayerPrefs.GetInt("Level2Stars"));
        Assert.Equal(5, PlayerPrefs.GetInt("WhichLevel"));
        Launch("Level3");
        PassLevel(allDiamonds: false);
        Assert.Equal(2, PlayerPrefs.GetInt("Level3Stars"));
        Assert.Equal(3, PlayerPrefs.GetInt("WhichLevel"));
        Assert.Equal(Get<UIManager>("GameManager").StarGotColor.ToString(), Get<Image>("Star2").color.ToString());
        Assert.Equal(Color.white.ToString(), Get<Image>("Star3").color.ToString());
    }

    [Fact]
    public void OutOfHoopsFailsAfterLastCheckDelayAndAFailCannotTurnIntoAPass()
    {
        Launch("Level1");
        for (int i = 0; i < 4; i++) Do(Shot);
        Do("wait 2.8");
        Assert.False(GameManager.LevelFailed);
        Do("enter Pole1 " + Hoop, "wait 0.2");
        Assert.True(GameManager.LevelFailed);
        Do("enter Pole2 " + Hoop, "wait 2");
        Assert.False(GameManager.LevelPassed);
        Assert.NotNull(Find("LevelFailedPanel"));
        Assert.Null(Find("LevelPassedPanel"));
    }

    [Fact]
    public void ExtraHoopPanelPausesAndResumesAndSkipSpendsFiveTokensForAnExtraHoop()
    {
        Launch("Level1", ("SkipTokens", 5));
        Do("click AddHoopButton");
        Assert.Equal(0, Time.timeScale);
        Assert.False(UIManager.CanShootHoops);
        Do("click ExtraBallNoButton", "wait 0.4");
        Assert.Equal(1, Time.timeScale);
        Assert.True(UIManager.CanShootHoops);
        Assert.Null(Find("ExtraBallPanel"));
        FailLevel();
        Do("click SkipButton", "click SkipYesButton", "wait 0.1");
        Assert.Equal(0, PlayerPrefs.GetInt("SkipTokens"));
        Assert.Equal(1, PlayerPrefs.GetInt("Level1Passed"));
        Assert.Equal("Level2", Scene);
        Assert.Equal("5", Text("HoopsLeftText"));
        Launch("Level50", ("SkipTokens", 5));
        FailLevel();
        Do("click SkipButton", "click SkipYesButton", "wait 0.1");
        Assert.Equal("LevelSelect", Scene);
        Assert.Equal(0, PlayerPrefs.GetInt("SkipTokens"));
        Assert.Equal(1, PlayerPrefs.GetInt("Level50Passed"));
    }

    [Fact]
    public void SkipYesIsOffBelowFiveTokensAndNoKeepsTheFailPanel()
    {
        Launch("Level1", ("SkipTokens", 4));
        FailLevel();
        Do("click SkipButton", "wait 0.1");
        Assert.False(Get<Button>("SkipYesButton").interactable);
        Assert.Equal("Skip Tokens = 4", Text("SkipTokenTotal"));
        Do("click SkipYesButton", "click SkipNoButton", "wait 0.1");
        Assert.Equal("Level1", Scene);
        Assert.NotNull(Find("LevelFailedPanel"));
    }

    [Fact]
    public void AnAdComesOnEverySeventhResultOrRestartUnlessNoAds()
    {
        Launch("Level1");
        for (int i = 0; i < 5; i++) Assert.DoesNotContain("Ad:", Do("click RestartButton", "wait 0.1"));
        PassLevel();
        Assert.Equal(6, UIManager.Adcounter);
        Assert.Contains("Ad: video on screen", Do("click PassRestartButton", "wait 0.1"));
        Assert.Equal(0, UIManager.Adcounter);
        Launch("Level1", ("NoAds", 1));
        for (int i = 0; i < 7; i++) Assert.DoesNotContain("Ad:", Do("click RestartButton", "wait 0.1"));
        Assert.Equal(7, UIManager.Adcounter);
    }

    [Fact]
    public void RewardedAdsGiveDiamondsATokenAndARestartWithAnExtraHoopWhilePlayIsPausedAndMuted()
    {
        Launch("Level1");
        PassLevel();
        string offer = Find("Reward50Pass") != null ? "50" : "100";
        string ad = Do("click Reward" + offer + "Pass", "wait 0.1");
        Assert.Contains("Ad: rewarded video on screen (game time scale 0, volume 0)", ad);
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(2 + int.Parse(offer), PlayerPrefs.GetInt("DiamondTotal"));
        Assert.NotNull(Find("ShowGiven" + offer));
        Get<RewardAdsManager>("RewardAdsManager").GiveMe100Diamonds();
        Assert.Equal(2 + int.Parse(offer), PlayerPrefs.GetInt("DiamondTotal"));
        Launch("Level1");
        FailLevel();
        Do("click SkipButton", "click GetSkipsButton");
        Assert.Equal(1, PlayerPrefs.GetInt("SkipTokens"));
        Get<RewardAdsManager>("RewardAdsManager").GetSkipToken();
        Assert.Equal(1, PlayerPrefs.GetInt("SkipTokens"));
        Launch("Level1");
        FailLevel();
        Do("click ExtraHoopButton", "click GameOverYesButton", "wait 0.1");
        Assert.Equal("5", Text("HoopsLeftText"));
    }

    [Fact]
    public void TheRollPicksTheFiftyOrHundredOfferAndNoneShowsAfterARewardIsTaken()
    {
        foreach (var (seed, shown, hidden) in new[] { (1, "Reward50Pass", "Reward100Pass"), (4, "Reward100Pass", "Reward50Pass") })
        {
            Launch("Level1");
            UnityEngine.Random.InitState(seed);
            Do("click RestartButton", "wait 0.1");
            PassLevel();
            Assert.NotNull(Find(shown));
            Assert.Null(Find(hidden));
            Do("click " + shown);
            HZIncentivizedAd.Fetch();
            Do("wait 0.1");
            Assert.Null(Find("Reward50Pass"));
            Assert.Null(Find("Reward100Pass"));
        }
    }

    [Fact]
    public void TheGiftGivesALockedCharacterThenCountsDown()
    {
        Launch("Level1");
        PassLevel();
        Do("click GiftBoxButton", "wait 0.1");
        Assert.NotNull(Find("AwardedHoopObj"));
        int given = PlayerPrefs.GetInt("CharacterSelected");
        Assert.InRange(given, 2, 20);
        Assert.Equal(1, PlayerPrefs.GetInt("UnlockedCharacter" + given));
        Assert.Equal("HoopSelection_" + Scenes.Characters[given - 1], Get<Image>("AwardedHoopImage").sprite.name);
        Do("click NextButton", "wait 0.1");
        PassLevel();
        Assert.StartsWith("00:02:5", Text("NextGiftTimer"));
        Assert.False(Get<Button>("GiftBoxButton").interactable);
        var owned = new (string, int)[18];
        for (int i = 0; i < 18; i++) owned[i] = ("UnlockedCharacter" + (i + 2), 1);
        Launch("Level1", owned);
        PassLevel();
        UnityEngine.Random.InitState(3);
        Do("click GiftBoxButton", "wait 0.1");
        Assert.Equal(20, PlayerPrefs.GetInt("CharacterSelected"));
    }

    [Fact]
    public void TheGiftCyclesCharactersAndTokensWithTheirWaitsAndGivesTokensOnceAllAreOwned()
    {
        foreach (var (award, tokens, wait) in new[] { (0, 0, 180), (1, 2, 300), (2, 0, 600), (3, 2, 3500), (4, 0, 86400) })
        {
            Launch("Level1", ("FirstAward", award));
            PassLevel();
            Do("click GiftBoxButton", "wait 0.1");
            Assert.Equal(award + 1, PlayerPrefs.GetInt("FirstAward"));
            Assert.Equal(tokens, PlayerPrefs.GetInt("SkipTokens"));
            DateTime next = DateTime.FromBinary(long.Parse(PlayerPrefs.GetString("NextGiftTime")));
            Assert.InRange((next - DateTime.Now).TotalSeconds, wait - 5, wait);
        }
        Launch("Level1", ("UnlockedAll", 1));
        PassLevel();
        Do("click GiftBoxButton", "wait 0.1");
        Assert.Equal(2, PlayerPrefs.GetInt("SkipTokens"));
        Assert.Equal(0, PlayerPrefs.GetInt("FirstAward"));
        Assert.NotNull(Find("SkipContainer"));
        DateTime day = DateTime.FromBinary(long.Parse(PlayerPrefs.GetString("NextGiftTime")));
        Assert.InRange((day - DateTime.Now).TotalSeconds, 86395, 86400);
    }

    [Fact]
    public void TheWindZonePushesTheHoopsInsideItUntilItTurnsOff()
    {
        Launch("Level1");
        Do(Shot);
        float still = Find(Hoop).GetComponent<Rigidbody>().velocity.x;
        Do("enter WindZone Pole1", "enter WindZone " + Hoop, "wait 0.5");
        float pushed = Find(Hoop).GetComponent<Rigidbody>().velocity.x;
        Assert.InRange(pushed - still, 1.4f, 1.6f);
        Do("exit WindZone " + Hoop, "wait 0.5");
        Assert.Equal(pushed, Find(Hoop).GetComponent<Rigidbody>().velocity.x, 3);
        Do("wait 6", "enter WindZone " + Hoop, "wait 0.5");
        Assert.Equal(pushed, Find(Hoop).GetComponent<Rigidbody>().velocity.x, 3);
    }
}
