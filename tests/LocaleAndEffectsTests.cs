/*
 * Checks that the welcome text, its font size and the flag image follow the UI culture or a forced
 * test language, and that panels, titles and buttons animate over time. Each test starts from
 * Launch, which resets every game static and loads the scene with the tutorial marked passed. The
 * Device helper then changes the culture and waits briefly so the scene can apply it before the
 * assertions run.
 */
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Play;

public class LocaleAndEffectsTests
{
    static void Device(string culture)
    {
        Launch("Tutorial");
        // The culture is set after Launch because Fresh resets CurrentUICulture to the invariant
        // culture, which would overwrite anything set earlier.
        CultureInfo.CurrentUICulture = new CultureInfo(culture);
        Do("wait 0.1");
    }

    [Fact]
    public void LabelsImageAndFontSizeFollowTheDeviceLanguageOrTheTestLanguage()
    {
        Device("de-DE");
        Assert.Equal("Willkommen zu", Text("WelcomePanelText"));
        Assert.Equal(40, Get<Text>("WelcomePanelText").fontSize);
        // With Testing on, TestLanguage takes over from the device culture, so Japanese replaces
        // the German chosen by de-DE.
        Get<Localise>("Localise").Testing = true;
        Get<Localise>("Localise").TestLanguage = Localise.State.ja;
        Do("wait 0.1");
        Assert.Equal("ようこそ", Text("WelcomePanelText"));
        Assert.Equal(50, Get<Text>("WelcomePanelText").fontSize);
        Launch("MainMenu");
        // The main menu's flag sprite name ends in the language code, fr here, once the new
        // culture is applied.
        CultureInfo.CurrentUICulture = new CultureInfo("fr-FR");
        Do("wait 0.1");
        Assert.Equal("CountryMessage_fr", Get<Image>("LanguageImage").sprite.name);
    }

    [Fact]
    public void LocaleIdentifierIsCutToSevenAndOnlyItsKnownForms()
    {
        Device("zh-CN");
        Assert.Equal("zh_Hans", Localise.LanguageID);
        Assert.Equal("欢迎来到", Text("WelcomePanelText"));
        Assert.Equal(50, Get<Text>("WelcomePanelText").fontSize);
        Device("zh-TW");
        Assert.Equal("歡迎來到", Text("WelcomePanelText"));
        Assert.Equal(8, Localise.WhichImage);
        // Only some regional forms are known: pt-BR gives Portuguese, while pt-PT and sw-KE fall
        // back to English with image 0.
        Device("pt-BR");
        Assert.Equal("Bem-vindo ao", Text("WelcomePanelText"));
        Assert.Equal(40, Get<Text>("WelcomePanelText").fontSize);
        Device("pt-PT");
        Assert.Equal("Welcome to", Text("WelcomePanelText"));
        Assert.Equal("en", Localise.Language);
        Assert.Equal(0, Localise.WhichImage);
        Device("sw-KE");
        Assert.Equal("Welcome to", Text("WelcomePanelText"));
        Assert.Equal(50, Get<Text>("WelcomePanelText").fontSize);
    }

    [Fact]
    public void PanelsAndTextsFadeInAndButtonsPulse()
    {
        Launch("Tutorial");
        // Five seconds in, the welcome panel is partway through its fade, so its alpha is checked
        // within a band to allow for frame timing.
        Do("wait 5");
        float half = Get<CanvasGroup>("WelcomePanel").alpha;
        Assert.InRange(half, 0.3f, 0.7f);
        Do("wait 1.2");
        Assert.Null(Find("WelcomePanel"));
        Do("wait 1");
        Assert.Equal(1, Get<CanvasGroup>("TutorialPart1Panel").alpha);
        Launch("Level1");
        Assert.True(Get<Text>("LevelTitle").color.a < 0.1f);
        Do("wait 2");
        Assert.Equal(1, Get<Text>("LevelTitle").color.a);
        Launch("MainMenu");
        // The play button's scale is sampled twice, 0.6 s apart. It passes 1.05 at the first
        // sample and is smaller at the second, so it shrinks again rather than only growing.
        Do("wait 0.6");
        float grown = Find("PlayButton").transform.localScale.x;
        Assert.True(grown > 1.05f);
        Do("wait 0.6");
        Assert.True(Find("PlayButton").transform.localScale.x < grown);
    }
}
