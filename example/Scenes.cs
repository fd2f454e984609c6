// The host's part: builds each scene of the build list in code, as the editor's scenes would hold
// it, and wires each script's Inspector fields and button clicks. Art is blank placeholders.
using System.Reflection;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// Each builder creates its objects and wires the fields that need a parent, a starting state or a
/// click. Fill then gives every public UI field still null a plain object, so anything set before
/// Fill is kept.
/// </summary>
public static class Scenes
{
    /// <summary>The ring's characters in MoveCam's order; HoopCharacters and the sprites number them from 1.</summary>
    public static readonly string[] Characters = { "1Standard", "Blues", "Circles", "Diamonds", "Donut1", "Dragon", "Final", "GlowRing",
        "Greek", "LifeGuard", "Pattern1", "Pattern2", "Pattern3", "RainBow", "RingOfFire", "Spikey", "Stripey1", "Tattoo", "Tyre", "Wooden" };

    /// <summary>
    /// The order here is the order of flag.CountryMessage. Index 0 gets the sprite
    /// "CountryMessage_en" and index 10 "CountryMessage_ja", so the array has 11 sprites.
    /// </summary>
    static readonly string[] Languages = { "en", "de", "fr", "it", "es", "pt_BR", "ru", "zh_Hans", "zh_Hant", "ko", "ja" };

    /// <summary>
    /// Registers 53 scene builders in all: MainMenu, Level1 to Level50, LevelSelect, Tutorial and
    /// HoopSelect.
    /// </summary>
    public static void Register()
    {
        Engine.AddScene("MainMenu", MainMenu);
        for (int n = 1; n <= 50; n++)
        {
            // A for loop has one shared variable. Without this per-pass copy, every Level builder
            // would capture n and see 51 once the loop ends.
            int level = n;
            Engine.AddScene("Level" + level, () => Level(level));
        }
        Engine.AddScene("LevelSelect", LevelSelect);
        Engine.AddScene("Tutorial", Tutorial);
        Engine.AddScene("HoopSelect", HoopSelect);
    }

    static void MainMenu()
    {
        // Common runs first, so every scene gets its Localise object before its other objects, and
        // the canvas is made before anything is parented to it.
        GameObject canvas = Common();
        var menu = Add<MainMenuManager>("MainMenuManager");
        // The panel is made inactive and assigned before Fill. Fill skips fields that are not
        // null, so this hidden panel is the one kept.
        menu.SettingsPanel = Make("SettingsPanel", canvas, false);
        Fill(menu, canvas);
        var shares = Add<Shares>("Shares");
        // Shares gets the same panel object, so both scripts act on one settings panel.
        shares.SettingsPanel = menu.SettingsPanel;
        shares.SoundsOn = Art("SoundsOn");
        shares.SoundsOff = Art("SoundsOff");
        // The Image goes on the button's own object, so the sound sprites are shown on the button
        // that toggles them.
        shares.SoundsButton = ButtonOn("SoundsButton", menu.SettingsPanel, shares.SoundsButtonClick).gameObject.AddComponent<Image>();
        ButtonOn("RateButton", menu.SettingsPanel, shares.RateButton);
        ButtonOn("FacebookButton", menu.SettingsPanel, shares.GoToFacebookPage);
        ButtonOn("TwitterButton", menu.SettingsPanel, shares.GoToTwitterPage);
        // The label is a child of the tutorial button, so it sits inside the button.
        Label("TutorialLabel", ButtonOn("TutorialButton", menu.SettingsPanel, shares.PlayTutorial).gameObject, GetText.State.Tutorial);
        ButtonOn("CloseSettingsButton", menu.SettingsPanel, menu.CloseSettingsPanel);
        ButtonOn("SettingsButton", canvas, menu.OpenSettingsPanel);
        Pulse(ButtonOn("PlayButton", canvas, menu.GoToLevelSelect).gameObject.AddComponent<GrowTut>());
        ButtonOn("CharacterButton", canvas, menu.GoToCharMenu);
        var boards = Add<LeaderBoardsiOS>("LeaderBoards");
        ButtonOn("LeaderboardButton", canvas, boards.LeaderBaordScore);
        Add<LoopMusic>("Music").gameObject.tag = "Music";
        var flag = Add<ChangeImage>("LanguageImage", canvas);
        flag.gameObject.AddComponent<Image>();
        flag.CountryMessage = System.Array.ConvertAll(Languages, code => Art("CountryMessage_" + code));
        var shooter = Add<ShootBallMenu>("MenuShooter");
        // ShootBallMenu copies this ball and sets the copy's Rigidbody velocity, so the body needs
        // its Rigidbody. The Collider lets the copies collide.
        shooter.Ball = Body("MenuBall", new Vector3(0, 1, 2));
    }

    static void Tutorial()
    {
        GameObject canvas = Common();
        // The tutorial gives three hoops, and every level gives four.
        GameManager gm = Manager(3);
        gm.isTutorialMode = true;
        // ShootBall fires on release only when both tutorial flags are false. Until a script
        // clears them, the player's presses throw nothing, and the first throw comes through
        // ShootHoop1.
        gm.TutorialCantShoot = true;
        gm.TutorialShootHoop = true;
        var ui = gm.gameObject.AddComponent<UIManager>();
        var tut = gm.gameObject.AddComponent<TutorialManager>();
        // The welcome panel fades from alpha 1 to 0 over 2 seconds. Part 1 below fades from 0 to 1
        // over 1 second.
        tut.WelcomePanel = Panel("WelcomePanel", canvas, 1, 0, 2, GetText.State.Welcome);
        tut.WelcomePanel.GetComponent<FadeCanvasGroup>().FadeOut = true;
        tut.TutorialPart1Panel = Panel("TutorialPart1Panel", canvas, 0, 1, 1, GetText.State.TapHold);
        tut.TutorialPart2Panel = Make("TutorialPart2Panel", canvas, false);
        Label("LiftFinger", tut.TutorialPart2Panel, GetText.State.LiftFinger);
        tut.TutorialPart3Panel = Make("TutorialPart3Panel", canvas, false);
        Label("LimitedHoops", tut.TutorialPart3Panel, GetText.State.LimitedHoops);
        Label("TapContinue3", tut.TutorialPart3Panel, GetText.State.TapContinue);
        tut.TutorialPart4Panel = Make("TutorialPart4Panel", canvas, false);
        Label("GetOverPoles", tut.TutorialPart4Panel, GetText.State.GetOverPoles);
        Label("TapContinue4", tut.TutorialPart4Panel, GetText.State.TapContinue);
        tut.TooSoon = Label("TooSoon", canvas, GetText.State.TooSoon).gameObject;
        tut.TooSoon.SetActive(false);
        // Passing null skips the label, so this section holds only the fade and the hoop counter
        // added next.
        tut.HoopCounterSection = Panel("HoopCounterSection", canvas, 0, 1, 1, null);
        ui.HoopsLeftText = Add<Text>("HoopsLeftText", tut.HoopCounterSection);
        tut.WinPanel = Make("WinPanel", canvas, false);
        Label("WellDoneReady", tut.WinPanel, GetText.State.WellDoneReady);
        tut.FailedPanel = Make("FailedPanel", canvas, false);
        Label("BadLuckTryAgain", tut.FailedPanel, GetText.State.BadLuckTryAgain);
        // The tutorial never shows the level panels, but UIManager writes to them every frame.
        Fill(ui, Make("LevelPanels", canvas, false));
        tut.TheCam = Cam(gm).gameObject;
        // The tag and Collider let a thrown hoop trigger ActivationPole.OnTriggerEnter on this
        // pole.
        Target<ActivationPole>("Pole1", "ActivationPole", new Vector3(0, 0, 20));
    }

    /// <summary>
    /// Every level number builds the same layout: four hoops, two poles, two diamonds and one wind
    /// zone. Only the title text differs, so Level7 shows "Level 7".
    /// </summary>
    static void Level(int number)
    {
        GameObject canvas = Common();
        GameManager gm = Manager(4);
        gm.DiamondsFor2Stars = 1;
        var ui = gm.gameObject.AddComponent<UIManager>();
        // StarGotColor is (1, 0.8, 0, 1), and Faded is white at alpha 0.4.
        ui.StarGotColor = new Color(1, 0.8f, 0, 1);
        ui.Faded = new Color(1, 1, 1, 0.4f);
        var rewards = Add<RewardAdsManager>("RewardAdsManager");
        var gift = Add<GiveFreeChar>("GiveFreeChar");
        Cam(gm);
        // The two poles sit 4 units apart across x and 10 units apart in depth, at z 20 and z 30.
        Target<ActivationPole>("Pole1", "ActivationPole", new Vector3(-2, 0, 20));
        Target<ActivationPole>("Pole2", "ActivationPole", new Vector3(2, 0, 30));
        // Each diamond needs its Collider for Diamond.OnTriggerEnter. That handler raises the
        // level's count and destroys the diamond.
        Target<Diamond>("Diamond1", "Diamond", new Vector3(0, 3, 25));
        Target<Diamond>("Diamond2", "Diamond", new Vector3(0, 4, 35));
        // The zone has a Collider, sits at (0, 2, 15) and holds the force (3, 0).
        var wind = Add<WindComponent>("WindZone");
        wind.gameObject.AddComponent<Collider>();
        wind.transform.position = new Vector3(0, 2, 15);
        wind.Force = new Vector2(3, 0);
        var title = Add<FadeUITextIn>("LevelTitle", canvas);
        // The fade script is given the title's own Text, so it fades the very label that shows the
        // level number, over 2 seconds.
        title.sprite = title.gameObject.AddComponent<Text>();
        title.sprite.text = "Level " + number;
        title.duration = 2;

        ui.HoopsCircle = Make("HoopsCircle", canvas);
        // HoopsLeftText is a child of HoopsCircle. UIManager holds both the Text and its
        // GameObject.
        ui.HoopsLeftText = Add<Text>("HoopsLeftText", ui.HoopsCircle);
        ui.HoopsLeftTextObj = ui.HoopsLeftText.gameObject;
        ui.DiamondImage = Make("DiamondImage", canvas);
        ui.DiamondCounter = Add<Text>("DiamondCounter", canvas);
        ui.DiamondsScoreText = ui.DiamondCounter.gameObject;
        ui.InGameRestartButton = ButtonOn("RestartButton", canvas, ui.RestartScene).gameObject;
        ui.InGameAddHoopButton = ButtonOn("AddHoopButton", canvas, ui.GetExtraBallButton).gameObject;

        // The chained assignment stores the panel in UIManager and in a local variable. The
        // buttons below are then added under it.
        GameObject pass = ui.LevelPassedPanel = Make("LevelPassedPanel", canvas, false);
        Label("LevelComplete", pass, GetText.State.LevelComplete);
        ui.LevelPassedDiamondsPlus = Add<Text>("LevelPassedDiamondsPlus", pass);
        ui.Star1 = Add<Image>("Star1", pass);
        ui.Star2 = Add<Image>("Star2", pass);
        ui.Star3 = Add<Image>("Star3", pass);
        ButtonOn("NextButton", pass, ui.NextScene);
        ButtonOn("PassRestartButton", pass, ui.RestartScene);
        ButtonOn("PassLevelSelectButton", pass, ui.LevelSelectMenu);
        ButtonOn("PassCharacterButton", pass, ui.GoToCharacterScreens);
        // Offer makes each reward button inactive. The two 50 and 100 offers are made once for the
        // pass panel and once for the fail panel.
        rewards.Reward50Pass = Offer("Reward50Pass", pass, rewards.GiveMe50Diamonds);
        rewards.Reward100Pass = Offer("Reward100Pass", pass, rewards.GiveMe100Diamonds);

        GameObject fail = ui.LevelFailedPanel = Make("LevelFailedPanel", canvas, false);
        Label("LevelFailed", fail, GetText.State.LevelFailed);
        Label("KeepTrying", fail, GetText.State.KeepTrying);
        ui.LevelFailedDiamondsPlus = Add<Text>("LevelFailedDiamondsPlus", fail);
        ButtonOn("FailRestartButton", fail, ui.RestartScene);
        ButtonOn("FailLevelSelectButton", fail, ui.LevelSelectMenu);
        // The skip label is a child of the skip button.
        Label("SkipLabel", ButtonOn("SkipButton", fail, ui.SkipPanelFromGameOver).gameObject, GetText.State.Skip);
        rewards.ExtraHoopButton = ButtonOn("ExtraHoopButton", fail, ui.GetExtraFromGameOver).gameObject;
        // The extra-hoop button pulses between scale 1 and 1.1 in x and y.
        Pulse(rewards.ExtraHoopButton.AddComponent<GrowGacha>());
        rewards.Reward50Fail = Offer("Reward50Fail", fail, rewards.GiveMe50Diamonds);
        rewards.Reward100Fail = Offer("Reward100Fail", fail, rewards.GiveMe100Diamonds);

        ui.ExtraBallPanel = Make("ExtraBallPanel", canvas, false);
        Label("VideoRestart", ui.ExtraBallPanel, GetText.State.VideoRestart);
        ButtonOn("ExtraBallYesButton", ui.ExtraBallPanel, rewards.WatchVideoAndRestart);
        ButtonOn("ExtraBallNoButton", ui.ExtraBallPanel, ui.CloseExtraHoopMenu);
        ui.ExtraBallPanelGameOver = Make("ExtraBallPanelGameOver", canvas, false);
        Label("VideoRestartGameOver", ui.ExtraBallPanelGameOver, GetText.State.VideoRestart);
        ButtonOn("GameOverYesButton", ui.ExtraBallPanelGameOver, rewards.WatchVideoAndRestart);
        ButtonOn("GameOverNoButton", ui.ExtraBallPanelGameOver, ui.CloseExtraHoopMenuGameOver);

        ui.SkipPanel = Make("SkipPanel", canvas, false);
        Label("SkipThisLevel", ui.SkipPanel, GetText.State.SkipThisLevel);
        Label("SkipsRequired", ui.SkipPanel, GetText.State.SkipsRequired);
        ui.SkipTokenTotal = Add<Text>("SkipTokenTotal", ui.SkipPanel);
        ui.SkipYesButton = ButtonOn("SkipYesButton", ui.SkipPanel, ui.YesPleaseSkip);
        // The tick image is a child of the skip Yes button.
        ui.YesTick = Add<Image>("YesTick", ui.SkipYesButton.gameObject);
        ButtonOn("SkipNoButton", ui.SkipPanel, ui.CloseSkiPanelGameOver);
        rewards.GetSkipsButton = ButtonOn("GetSkipsButton", ui.SkipPanel, rewards.GetSkipToken).gameObject;
        Label("GetAToken", rewards.GetSkipsButton, GetText.State.GetAToken);
        // Fill runs after all explicit wiring, so only fields still null get plain objects under
        // the pass panel. Rewards' ShowGiven objects are set only here, which the loops below rely
        // on: they hide all four and move the two Fail ones under the fail panel.
        Fill(ui, pass);
        Fill(rewards, pass);
        foreach (GameObject given in new[] { rewards.ShowGiven50, rewards.ShowGiven100, rewards.ShowGiven50Fail, rewards.ShowGiven100Fail })
            given.SetActive(false);
        foreach (GameObject given in new[] { rewards.ShowGiven50Fail, rewards.ShowGiven100Fail })
            given.transform.parent = fail.transform;

        // HoopSelection has 21 entries, numbered like HoopCharacters. Max(i, 1) - 1 gives
        // Characters[0] to both index 0 and index 1, and i = 5 gets "HoopSelection_Donut1".
        gift.HoopSelection = new Sprite[21];
        for (int i = 0; i <= 20; i++) gift.HoopSelection[i] = Art("HoopSelection_" + Characters[System.Math.Max(i, 1) - 1]);
        // Called once per panel, with suffixes "" and "Fail", so each panel gets its own gift
        // objects. The out parameters write straight into the gift fields.
        Gift(gift, pass, "", out gift.GiftBoxButton, out gift.AwardedHoopObj, out gift.AwardedHoopImage, out gift.SkipContainer, out gift.NextGiftText, out gift.NextGiftTimer);
        Gift(gift, fail, "Fail", out gift.GiftBoxButtonFail, out gift.AwardedHoopObjFail, out gift.AwardedHoopImageFail, out gift.SkipContainerFail, out gift.NextGiftTextFail, out gift.NextGiftTimerFail);
    }

    static void LevelSelect()
    {
        GameObject canvas = Common();
        var cam = Add<MoveCamChar>("Camera");
        // The camera starts at (0, 9.03, -13.9), and closestObject starts at the same point.
        cam.transform.position = cam.closestObject = new Vector3(0, 9.03f, -13.9f);
        cam.Player = cam.gameObject;
        cam.Canvas = canvas;
        // TheHoops is given an empty array rather than null. Fill does not handle array fields.
        cam.TheHoops = new GameObject[0];
        Fill(cam, canvas);
        cam.gameObject.AddComponent<Collider>();
        for (int n = 1; n <= 50; n++)
        {
            var marker = Add<LevelSelect>(n.ToString());
            // Markers lie 12 units apart along x: level 1 at x = 0, level 50 at x = 588. Each name
            // is its level number, which CheckMe parses.
            marker.transform.position = new Vector3(12 * (n - 1), 0, 0);
            marker.gameObject.AddComponent<Collider>();
            marker.gameObject.AddComponent<WhichLNum>().TheCam = cam.gameObject;
            var check = marker.gameObject.AddComponent<CheckMe>();
            // A click on the marker runs CheckMe.SelectLevel. CheckMe.Start sets this Button's
            // interactable from the Passed key of the level before.
            marker.gameObject.AddComponent<Button>().onClick.AddListener(check.SelectLevel);
        }
        Add<TextMesh>("DragText").gameObject.AddComponent<GetText3D>().WhichMessage = GetText3D.State.DragMove;
        ButtonOn("BackButton", canvas, cam.BackToMainMenu);
        ButtonOn("CharacterButton", canvas, cam.GoToCharacterSelect);
    }

    static void HoopSelect()
    {
        GameObject canvas = Common();
        var shop = Add<MoveCam>("MoveCam");
        // The characters below are children of Ring, so turning Ring turns them all together.
        shop.Player = Make("Ring");
        shop.Canvas = canvas;
        for (int i = 0; i < 20; i++)
        {
            // Each character is named after its Characters entry. HowsHitMeChar reports that name
            // when the character's collider enters the front trigger.
            GameObject character = Make(Characters[i], shop.Player);
            character.AddComponent<Collider>();
            // Character i + 1 faces the front when the ring is turned by i * 18 degrees.
            character.transform.position = Quaternion.Euler(0, -18 * i, 0) * new Vector3(0, 0, -5);
        }
        // The front trigger stays at the origin. Character 1 sits at (0, 0, -5) on the ring.
        Add<HowsHitMeChar>("FrontTrigger").gameObject.AddComponent<Collider>();
        shop.Selected = new Color(0.2f, 0.8f, 0.2f);
        shop.NotSelected = new Color(0.5f, 0.5f, 0.5f);
        shop.WhiteCol = Color.white;
        shop.FadedText = new Color(1, 1, 1, 0.4f);
        shop.WhiteColDiamond = Color.white;
        shop.PurchasePanel = Make("PurchasePanel", canvas);
        shop.SelectButton = ButtonOn("SelectButton", shop.PurchasePanel, shop.SelectThisCharacter).gameObject;
        shop.SelectButton.AddComponent<Image>();
        shop.SelectText = Add<Text>("SelectText", shop.SelectButton);
        shop.BuyWithCoinsButton = ButtonOn("BuyWithCoinsButton", shop.PurchasePanel, shop.BuyWithCoins).gameObject;
        shop.CoinsPrice = Add<Text>("CoinsPrice", shop.BuyWithCoinsButton);
        // The coin price text starts at 200.
        shop.CoinsPrice.text = "200";
        shop.CoinsImage = Add<Image>("CoinsImage", shop.BuyWithCoinsButton);
        // Buy-all and the per-character buttons are store purchases, which no script here handles.
        shop.BuyAllButton = Add<Button>("BuyAllButton", canvas).gameObject;
        Label("BuyAll", shop.BuyAllButton, GetText.State.BuyAll);
        // Fill gives MoveCam's remaining fields objects under the purchase panel.
        // DiamondsCollected, set only by Fill, is then moved to the canvas so it is not a child of
        // the purchase panel.
        Fill(shop, shop.PurchasePanel);
        shop.DiamondsCollected.transform.parent = canvas.transform;
        ButtonOn("BackButton", canvas, shop.BackToWhereICameFrom);
    }

    // Every scene: its Localise object and a canvas for the UI.
    static GameObject Common()
    {
        Add<Localise>("Localise");
        return Make("Canvas");
    }

    static GameManager Manager(int hoops)
    {
        // HoopCharacters is numbered from 1 to 20, like the saved character number. Entry 0 is the
        // same object as entry 1, so the number 0 also gives the first character's hoop.
        var gm = Add<GameManager>("GameManager");
        gm.HoopsThisLevel = hoops;
        gm.HoopCharacters = new GameObject[21];
        for (int i = 1; i <= 20; i++)
        {
            gm.HoopCharacters[i] = Engine.Prefab(Characters[i - 1]);
            gm.HoopCharacters[i].AddComponent<Collider>();
            // ShootBall copies these and sets the copy's Rigidbody velocity, so each needs a
            // Rigidbody. The Collider lets poles and diamonds be triggered.
            gm.HoopCharacters[i].AddComponent<Rigidbody>();
        }
        gm.HoopCharacters[0] = gm.HoopCharacters[1];
        return gm;
    }

    static ShootBall Cam(GameManager gm)
    {
        var shooter = Add<ShootBall>("Camera");
        // Hoops are thrown from this position, since ShootBall copies the hoop at the camera's
        // transform.
        shooter.transform.position = new Vector3(0, 2, -10);
        shooter.TheGameManager = gm;
        return shooter;
    }

    /// <summary>
    /// The new() constraint is required by Add. The Collider lets the target's trigger handler run.
    /// </summary>
    static void Target<T>(string name, string tag, Vector3 position) where T : Component, new()
    {
        var target = Add<T>(name);
        target.gameObject.tag = tag;
        target.transform.position = position;
        target.gameObject.AddComponent<Collider>();
    }

    static GameObject Body(string name, Vector3 position)
    {
        GameObject body = Make(name);
        body.transform.position = position;
        body.AddComponent<Collider>();
        body.AddComponent<Rigidbody>();
        return body;
    }

    /// <summary>
    /// The fade starts at alpha from and ranges from from to to. It is disabled, so the panel holds
    /// that alpha until a script enables the fade. A null message adds no label; otherwise the
    /// label is named name + "Text".
    /// </summary>
    static GameObject Panel(string name, GameObject parent, float from, float to, float duration, GetText.State? message)
    {
        GameObject panel = Make(name, parent);
        var fade = panel.AddComponent<FadeCanvasGroup>();
        fade.sprite = panel.AddComponent<CanvasGroup>();
        fade.sprite.alpha = from;
        fade.minimum = from;
        fade.maximum = to;
        fade.duration = duration;
        fade.enabled = false;
        if (message != null) Label(name + "Text", panel, message.Value);
        return panel;
    }

    static GameObject Offer(string name, GameObject parent, UnityAction claim)
    {
        GameObject offer = ButtonOn(name, parent, claim).gameObject;
        offer.SetActive(false);
        return offer;
    }

    /// <summary>
    /// The gift box pulses, and the awarded-hoop and skip containers start hidden. The next-gift
    /// text and timer are left active.
    /// </summary>
    static void Gift(GiveFreeChar gift, GameObject panel, string suffix, out GameObject box, out GameObject awarded, out Image awardedImage,
        out GameObject skips, out GameObject nextText, out GameObject nextTimer)
    {
        box = ButtonOn("GiftBoxButton" + suffix, panel, gift.GetFreeCharacter).gameObject;
        Pulse(box.AddComponent<GrowTut>());
        awarded = Make("AwardedHoopObj" + suffix, panel, false);
        awardedImage = Add<Image>("AwardedHoopImage" + suffix, awarded);
        skips = Make("SkipContainer" + suffix, panel, false);
        nextText = Label("NextGiftText" + suffix, panel, GetText.State.NextGift).gameObject;
        nextTimer = Add<Text>("NextGiftTimer" + suffix, panel).gameObject;
    }

    /// <summary>
    /// GrowTut and GrowGacha are separate types with the same fields, so each has its own overload.
    /// Both pulse between scale 1 and 1.1 in x and y, with z kept at 1.
    /// </summary>
    static void Pulse(GrowTut grow)
    {
        grow.targetScale = new Vector3(1.1f, 1.1f, 1);
        grow.StartScale = Vector3.one;
    }

    static void Pulse(GrowGacha grow)
    {
        grow.targetScale = new Vector3(1.1f, 1.1f, 1);
        grow.StartScale = Vector3.one;
    }

    /// <summary>
    /// A sprite carries only its name, and Host.Show prints that name as image=.
    /// </summary>
    static Sprite Art(string name) => new Sprite { name = name };

    /// <summary>
    /// By default an object is a root and active. Passing false for active hides the object from
    /// the start.
    /// </summary>
    static GameObject Make(string name, GameObject parent = null, bool active = true)
    {
        var made = new GameObject(name);
        if (parent != null) made.transform.parent = parent.transform;
        made.SetActive(active);
        return made;
    }

    static T Add<T>(string name, GameObject parent = null) where T : Component, new() => Make(name, parent).AddComponent<T>();

    static Text Label(string name, GameObject parent, GetText.State message)
    {
        var text = Add<Text>(name, parent);
        // GetText picks the label's message, and GetSize is added beside it. The label's text is
        // not set here.
        text.gameObject.AddComponent<GetText>().WhichMessage = message;
        text.gameObject.AddComponent<GetSize>();
        return text;
    }

    static Button ButtonOn(string name, GameObject parent, UnityAction click)
    {
        var button = Add<Button>(name, parent);
        // Listeners are kept in the order they are added. Each button here gets exactly one.
        button.onClick.AddListener(click);
        return button;
    }

    // Gives each unset UI field of a script a plain object named after the field.
    static void Fill(MonoBehaviour script, GameObject parent)
    {
        // GetFields with no flags returns public fields only. Private fields are left alone.
        foreach (FieldInfo field in script.GetType().GetFields())
        {
            // A field already set, such as MainMenuManager's SettingsPanel, is skipped. Only the
            // five listed types are filled, so arrays, colors and sprites stay as they are.
            if (field.GetValue(script) != null) continue;
            // Each object is named after its field, so rewards' ShowGiven50 field gets an object
            // called "ShowGiven50" under the given parent.
            if (field.FieldType == typeof(GameObject)) field.SetValue(script, Make(field.Name, parent));
            if (field.FieldType == typeof(Text)) field.SetValue(script, Add<Text>(field.Name, parent));
            if (field.FieldType == typeof(Image)) field.SetValue(script, Add<Image>(field.Name, parent));
            if (field.FieldType == typeof(Button)) field.SetValue(script, Add<Button>(field.Name, parent));
            if (field.FieldType == typeof(CanvasGroup)) field.SetValue(script, Add<CanvasGroup>(field.Name, parent));
        }
    }
}
