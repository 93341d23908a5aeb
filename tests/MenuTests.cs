/*
 * Covers the main menu scene at build index 0. It checks first-start defaults and level-button
 * keys, achievement reports and their retry, ads, and moves between the menu, world select and
 * level panels. It also covers the world locks, the exit prompt, the cash and info panels,
 * coin-funded unlocks, links, music and the debug reset. Tests set prefs directly before tapping
 * to put the menu in a chosen state, then read panels, animator flags, played animation names and
 * prefs.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Game
{
    [Fact]
    public void MenuStartSetsDefaultsFillsLevelButtonsAndShowsAnAd()
    {
        // Champion needs every level's key; a report that fails is tried again at the next start.
        for (int level = 1; level <= 20; level++) PlayerPrefs.SetInt(Scenes.Key(level).ToString(), 1);
        // With reports failing, the first start leaves Champion unset. The second start, with
        // reports working, reports Champion and stores it as 1.
        Social.reportsFail = true;
        Load(0);
        Assert.False(PlayerPrefs.HasKey("Champion"));
        Social.reportsFail = false;
        // The interstitial count is read before the second load, so only that start's request is
        // counted; it arrives within 2 s.
        int ads = AdMobFinal.admob_AdsInstance.interstitialRequests;
        Load(0);
        // The first start sets ca to 200, sets the level-key prefs asserted below, and creates sk,
        // which the music test uses as the music switch.
        Assert.Equal(200, Pref("ca"));
        Assert.Equal(1, Pref("16"));
        Assert.Equal(1, Pref("279841"));
        Assert.Equal(1, Pref("12117361"));
        Assert.True(PlayerPrefs.HasKey("sk"));
        Assert.Equal("200", Named("Cash").GetComponent<Text>().text);
        var button = Named("Level 18").GetComponent<KeysAndAchievements>();
        Assert.Equal(18, button.levelindex);
        // Each level button holds its index and its key; level 18's key is asserted as 61 to the
        // fourth.
        Assert.Equal(61 * 61 * 61 * 61, button.levelkey);
        Assert.Contains("ACHIEVEMENT_ID_CHAMPION", Social.reported);
        Assert.Equal(1, Pref("Champion"));
        Host.Run(2f);
        Assert.Equal(ads + 1, AdMobFinal.admob_AdsInstance.interstitialRequests);

        // The starting coins come once only.
        PlayerPrefs.SetInt("ca", 50);
        // The restart keeps the 50 set in ca rather than giving 200 again.
        Load(0);
        Assert.Equal("50", Named("Cash").GetComponent<Text>().text);
        NoErrors();
    }

    [Fact]
    public void LevelButtonLoadsOnlyAnUnlockedLevel()
    {
        Load(0);
        // Level 2 is locked in fresh progress, so its tap leaves the menu in place, while level 9
        // loads.
        Scenes.Tap("Level 2");
        Host.Frame();
        Assert.NotNull(Find<MenuManager>());
        Scenes.Tap("Level 9");
        Host.Frame();
        Assert.Equal(9f, GameObject.FindGameObjectWithTag("currentLevel").transform.position.x);
    }

    [Fact]
    public void StartJungleAndBackMoveBetweenMenuWorldSelectAndLevels()
    {
        Load(0);
        MenuManager menu = Find<MenuManager>();
        Assert.Equal("1.0", Named("Version").GetComponent<Text>().text);
        int ads = AdMobFinal.admob_AdsInstance.interstitialRequests;
        // Start requests one interstitial. Within a second it hides itself, brings the camera
        // within 3 units of cmTransform and plays the world-select panel.
        Scenes.Tap("Start");
        Host.Run(1f);
        Assert.Equal(ads + 1, AdMobFinal.admob_AdsInstance.interstitialRequests);
        Assert.False(Named("Start").activeSelf);
        // The camera eases toward world select until the panels play, 0.2 s after the tap.
        Assert.True(Vector3.Distance(Camera.main.transform.position, menu.cmTransform.position) < 3f);
        Assert.True(menu.ButtonOneAnimator.GetBool("Transt"));
        Assert.Equal("WorldSelectPannel", menu.backPannel.lastPlayed);

        // Jungle plays the level panel, hides the coal levels and raises BackAds to 1. Back
        // reverses the panel and raises BackAds again, and a second Back returns to the start
        // screen and the camera's original spot.
        Scenes.Tap("Jungle");
        Host.Frame();
        Assert.Equal("ExprHorzPannel", menu.exprHorzPannel.lastPlayed);
        Assert.False(Named("Coal Levels").activeSelf);
        Assert.Equal(1, Pref("BackAds"));

        Scenes.Tap("Back");
        Assert.Equal("ExprHorzPannelReverse", menu.exprHorzPannel.lastPlayed);
        Assert.Equal("WorldSelectPannel", menu.backPannel.lastPlayed);
        Assert.Equal(2, Pref("BackAds"));
        Scenes.Tap("Back");
        Host.Run(1f);
        Assert.True(Named("Start").activeSelf);
        Assert.True(Vector3.Distance(Camera.main.transform.position, menu.cameraOriginalTransform.position) < 0.2f);
        NoErrors();
    }

    [Fact]
    public void CoalAndDesertOpenOnlyWhenUnlocked()
    {
        Load(0);
        TweenPosition popup = Find<MenuManager>().TweenInsufficient;
        // Locked Coal with too few coins slides the insufficient popup to its to position over the
        // cash background. The cross slides it back to from.
        Scenes.Tap("Coal");
        Assert.True(Named("Cash Panel BG").activeSelf);
        Assert.Equal(popup.to, popup.transform.localPosition);
        Scenes.Tap("Insufficient Cross");
        Assert.False(Named("Cash Panel BG").activeSelf);
        Assert.Equal(popup.from, popup.transform.localPosition);

        // Locked Coal with enough coins for the unlock shows nothing; locked Desert always shows the popup.
        PlayerPrefs.SetInt("ca", 15000);
        Scenes.Tap("Coal");
        Assert.False(Named("Cash Panel BG").activeSelf);
        Assert.False(Find<MenuManager>().levelselect);
        Scenes.Tap("Desert");
        Assert.True(Named("Cash Panel BG").activeSelf);
        Scenes.Tap("Insufficient Cross");

        // Once wtwo or wthree is set, each world opens its own level list and hides the others,
        // and Desert also sets desertSelect.
        PlayerPrefs.SetInt("wtwo", 1);
        Scenes.Tap("Coal");
        Assert.True(Named("Coal Levels").activeSelf);
        Assert.False(Named("Jungle Levels").activeSelf);
        PlayerPrefs.SetInt("wthree", 1);
        Scenes.Tap("Desert");
        Assert.True(Named("Desert Levels").activeSelf);
        Assert.False(Named("Coal Levels").activeSelf);
        Assert.True(Find<MenuManager>().desertSelect);
    }

    [Fact]
    public void EscapeOpensTheExitPromptOnlyWhileStartIsShown()
    {
        Load(0);
        MenuManager menu = Find<MenuManager>();
        // Escape on the start screen raises ExiTbutton and hides Jungle, and No undoes both. After
        // Start, Escape does nothing, but the Exit button still opens the prompt.
        Host.Press(KeyCode.Escape);
        Host.Frame();
        Assert.True(menu.exitAnim.GetBool("ExiTbutton"));
        Assert.False(Named("Jungle").activeSelf);
        Scenes.Tap("No");
        Assert.False(menu.exitAnim.GetBool("ExiTbutton"));
        Assert.True(Named("Jungle").activeSelf);
        Assert.False(Named("Cash Panel BG").activeSelf);

        Scenes.Tap("Start");
        Host.Frame();
        Host.Press(KeyCode.Escape);
        Host.Frame();
        Assert.False(menu.exitAnim.GetBool("ExiTbutton"));
        Scenes.Tap("Exit");
        Assert.True(menu.exitAnim.GetBool("ExiTbutton"));
    }

    [Fact]
    public void CashPanelAndGameInfoOpenAndClose()
    {
        Load(0);
        MenuManager menu = Find<MenuManager>();
        Scenes.Tap("Start");
        Host.Run(1f);
        Scenes.Tap("Jungle");
        Host.Frame();
        // The cash button reverses both level panels and raises CaspPanAnim. Cash Back reverses
        // this and hides the cash background.
        Scenes.Tap("Cash Button");
        Host.Frame();
        Assert.True(menu.UIPannel.GetComponent<Animator>().GetBool("CaspPanAnim"));
        Assert.Equal("ExprHorzPannelReverse", menu.exprHorzPannel.lastPlayed);
        Assert.Equal("LevelSelectTopPannelAnimReverse", menu.topPannel.lastPlayed);
        Scenes.Tap("Cash Back");
        Host.Frame();
        Assert.False(menu.UIPannel.GetComponent<Animator>().GetBool("CaspPanAnim"));
        Assert.Equal("ExprHorzPannel", menu.exprHorzPannel.lastPlayed);
        Assert.False(Named("Cash Panel BG").activeSelf);

        // Info sets the info flag and hides Desert until Info Back clears the flag.
        Scenes.Tap("Info");
        Assert.True(menu._gameInfo.GetBool("info"));
        Assert.False(Named("Desert").activeSelf);
        Scenes.Tap("Info Back");
        Assert.False(menu._gameInfo.GetBool("info"));
        Assert.True(Named("Desert").activeSelf);
    }

    [Fact]
    public void ShopShowsNothingBoughtWithoutAPurchase()
    {
        // Without a purchase, the shop keeps the unlock-all item and hides both owned markers.
        Load(0);
        Host.Run(1f);
        Assert.True(Named("Unlock All Modes Item").activeSelf);
        Assert.False(Named("Double Cash Owned").activeSelf);
        Assert.False(Named("Full Game Owned").activeSelf);
    }

    [Fact]
    public void WorldUnlocksSpendCoins()
    {
        Load(0);
        PlayerPrefs.SetInt("ca", 50000);
        // World two costs 15000: 50000 leaves 35000, which the store text shows, and sets Daring.
        Scenes.Tap("Unlock World Two");
        Assert.Equal(1, Pref("wtwo"));
        Assert.Equal(35000, Pref("ca"));
        Assert.False(Named("World Two Lock").activeSelf);
        Assert.True(Named("World Two Open").activeSelf);
        Assert.Equal("35000", Named("Store Cash").GetComponent<Text>().text);
        Assert.Equal(1, Pref("Daring"));
        Social.reportsFail = true;
        // World three costs 30000, taking 35000 to 5000, and sets wthree with wthrees 0. With
        // reports failing, the achievement is still recorded as reported but ExpertRider stays
        // unset.
        Scenes.Tap("Unlock World Three");
        Assert.False(PlayerPrefs.HasKey("ExpertRider"));
        Assert.Equal(1, Pref("wthree"));
        Assert.Equal(0, Pref("wthrees"));
        Assert.Equal(5000, Pref("ca"));
        Assert.True(Named("World Three Open").activeSelf);
        Assert.Contains("YOUR_ACHIEVEMENT_ID_2", Social.reported);
    }

    [Fact]
    public void WorldUnlocksWithTooFewCoinsShowThePopup()
    {
        Load(0);
        // One coin short of each price, at 14999 and 29999, nothing is unlocked or spent and the
        // popup shows.
        PlayerPrefs.SetInt("ca", 14999);
        Scenes.Tap("Unlock World Two");
        Assert.False(PlayerPrefs.HasKey("wtwo"));
        Assert.True(Named("Cash Panel BG").activeSelf);
        Scenes.Tap("Insufficient Cross");
        PlayerPrefs.SetInt("ca", 29999);
        Scenes.Tap("Unlock World Three");
        Assert.False(PlayerPrefs.HasKey("wthree"));
        Assert.Equal(29999, Pref("ca"));
        Assert.True(Named("Cash Panel BG").activeSelf);
    }

    [Fact]
    public void AchievementsAndLinks()
    {
        for (int level = 1; level <= 20; level++) PlayerPrefs.SetInt(Scenes.Key(level).ToString(), 1);
        Load(0);
        var log = new System.IO.StringWriter();
        System.IO.TextWriter console = System.Console.Out;
        // Console output is captured only around the tap, where the achievements list is written,
        // and the previous writer is restored before asserting.
        System.Console.SetOut(log);
        Scenes.Tap("Achievements");
        System.Console.SetOut(console);
        Assert.Contains("Achievements: ACHIEVEMENT_ID_CHAMPION", log.ToString());
        // Promo One is tapped before s1Link is set, so only Promo Two uses that link. The four
        // opened URLs are checked in tap order.
        Scenes.Tap("Promo One");
        Sprite_Saver._Instance.s1Link = "https://promo.example/game";
        Scenes.Tap("Promo Two");
        Scenes.Tap("More Games");
        Scenes.Tap("Privacy Policy");
        Assert.Equal(4, Application.openedURLs.Count);
        Assert.Contains("details?id=", Application.openedURLs[0]);
        Assert.Equal("https://promo.example/game", Application.openedURLs[1]);
        Assert.Contains("developer?id=", Application.openedURLs[2]);
        Assert.EndsWith("privacy-policy.html", Application.openedURLs[3]);
    }

    [Fact]
    public void MusicFollowsTheSettingAndTheExitQuits()
    {
        Load(0);
        AudioSource music = Named("Music").GetComponent<AudioSource>();
        Assert.True(music.enabled);
        // Music follows sk each frame, and 1 turns it off. With sk back at 0 but timeScale 0, it
        // stays off.
        PlayerPrefs.SetInt("sk", 1);
        Host.Frame();
        Assert.False(music.enabled);
        PlayerPrefs.SetInt("sk", 0);
        Time.timeScale = 0;
        Host.Frame();
        Assert.False(music.enabled);

        // The flag is cleared first, so only the Yes tap can set it.
        Application.quitRequested = false;
        Scenes.Tap("Yes");
        Assert.True(Application.quitRequested);

        // Saving first puts ca in the prefs file. The DummyScript object then removes ca and
        // leaves that file empty after one frame.
        PlayerPrefs.Save();
        new GameObject("Debug Reset").AddComponent<DummyScript>();
        Host.Frame();
        Assert.False(PlayerPrefs.HasKey("ca"));
        Assert.Equal("", System.IO.File.ReadAllText(System.Environment.GetEnvironmentVariable("PLAYERPREFS")));
    }
}
