/*
 * Exercises the level select carousel and the character shop. In level select the camera is placed
 * from the saved WhichLevel, moves by drag and snap, and opens only levels it allows. In the shop
 * a ring of characters turns, the one at the front trigger is read, and it is sold or selected
 * depending on diamonds and unlocked keys. The enter command fires trigger contacts directly.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Play;

public class SelectAndShopTests
{
    [Fact]
    public void LevelSelectStartsAtTheSavedLevelDragsSnapsAndOpensOnlyOpenLevels()
    {
        Launch("LevelSelect", ("WhichLevel", 3), ("Level1Passed", 1), ("Level2Passed", 1));
        Do("wait 0.1");
        // Levels sit 12 units apart, so WhichLevel 3 puts the camera at (3 - 1) * 12 = 24.
        Assert.Equal(24, Find("Camera").transform.position.x);
        Assert.Equal("DRAG TO MOVE", Get<TextMesh>("DragText").text);
        // Dragging 480 pixels left moves the camera half a level, to x 30. The Camera trigger
        // contact with 4 then snaps it to level 4 at x 36 on release.
        Do("press 600 800", "wait 0.1", "move 120 800", "wait 0.1");
        Assert.Equal(30, Find("Camera").transform.position.x, 3);
        Do("enter Camera 4", "release", "wait 1");
        Assert.Equal(36, Find("Camera").transform.position.x);
        Assert.Equal(4, Get<MoveCamChar>("Camera").CharNumber);
        // Level 4 is not clickable, while level 3 opens because levels 1 and 2 are passed.
        Assert.Contains("not an interactable", Do("click 4"));
        Do("click 3", "wait 0.1");
        Assert.Equal("Level3", Scene);
        Launch("LevelSelect");
        Do("click BackButton", "wait 0.1");
        Assert.Equal("MainMenu", Scene);
        Launch("LevelSelect");
        Do("click CharacterButton", "wait 0.1", "click BackButton", "wait 0.1");
        Assert.Equal("LevelSelect", Scene);
    }

    [Fact]
    public void CarouselStartsAtLevelOneOnAFreshInstallAndStaysPutForALevelOutOfRange()
    {
        // Level 50 is still in range, 49 * 12 = 588. A fresh install saves WhichLevel as 1, and 51
        // leaves the camera at 0 with CharNumber 1.
        Launch("LevelSelect", ("WhichLevel", 50));
        Assert.Equal(588, Find("Camera").transform.position.x);
        Launch("LevelSelect");
        Assert.Equal(0, Find("Camera").transform.position.x);
        Assert.Equal(1, PlayerPrefs.GetInt("WhichLevel"));
        Launch("LevelSelect", ("WhichLevel", 51));
        Do("wait 0.5");
        Assert.Equal(0, Find("Camera").transform.position.x);
        Assert.Equal(1, Get<MoveCamChar>("Camera").CharNumber);
    }

    [Fact]
    public void ShopSwipesSnapsToTheFrontCharacterSellsItForDiamondsAndGoesBack()
    {
        // Passing Level4 opens the shop from the pass panel, so Back returns to Level4.
        Launch("Level4", ("DiamondTotal", 250));
        PassLevel();
        Do("click PassCharacterButton", "wait 0.1");
        Assert.Equal("Selected", Text("SelectText"));
        Do("press 800 900", "move 500 900", "wait 0.2", "release", "enter FrontTrigger Blues", "wait 3");
        // The ring's yaw is recovered from its quaternion as 2 * atan2(y, w) in degrees and must
        // round to 18 once character 2 is at the front.
        Assert.Equal(18, 2 * System.Math.Atan2(Find("Ring").transform.rotation.y, Find("Ring").transform.rotation.w) * 180 / System.Math.PI, 0);
        Assert.NotNull(Find("BuyWithIAPButton2"));
        Do("click BuyWithCoinsButton", "wait 0.1");
        Assert.Equal(1, PlayerPrefs.GetInt("UnlockedCharacter2"));
        Assert.Equal(2, PlayerPrefs.GetInt("CharacterSelected"));
        // After the pass and the purchase the total ends at 52, and the bought character becomes
        // both unlocked and selected.
        Assert.Equal(52, PlayerPrefs.GetInt("DiamondTotal"));
        Assert.Equal("Selected", Text("SelectText"));
        Do("click BackButton", "wait 0.1");
        Assert.Equal("Level4", Scene);
    }

    [Fact]
    public void ShopShowsOwnedSelectedAndLockedStatesAndGreysTheBuyButtonBelow200()
    {
        // With 199 diamonds the buy button is shown but not interactable, and clicking it is
        // refused; raising the total to 200 enables it after a frame.
        Launch("HoopSelect", ("DiamondTotal", 199), ("UnlockedCharacter3", 1));
        Do("enter FrontTrigger Blues", "tap 900 900", "wait 0.6");
        Assert.False(Get<Button>("BuyWithCoinsButton").interactable);
        Assert.Null(Find("SelectButton"));
        Assert.Contains("not an interactable", Do("click BuyWithCoinsButton"));
        PlayerPrefs.SetInt("DiamondTotal", 200);
        Do("wait 0.1");
        Assert.True(Get<Button>("BuyWithCoinsButton").interactable);
        // Character 3 is saved as unlocked, so it shows Select and no buy button, and selecting it
        // saves CharacterSelected 3.
        Do("enter FrontTrigger Circles", "tap 900 900", "wait 0.6");
        Assert.Equal("Select", Text("SelectText"));
        Assert.Null(Find("BuyWithCoinsButton"));
        Do("click SelectButton", "wait 0.1");
        Assert.Equal(3, PlayerPrefs.GetInt("CharacterSelected"));
        Assert.Equal("Selected", Text("SelectText"));
    }
}
