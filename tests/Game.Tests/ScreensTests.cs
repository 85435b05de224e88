/*
 * Drives the sticker-screen switch, the claw game and its ad, the sticker list toggle, the
 * dress-up tutorial, the event greeting and the credits popup through EngineHost. Each test builds
 * its scene objects by hand and then calls the screen methods directly. Go and At are shorthands
 * for making an object with given components and reading its anchored UI position. Chick, Credits
 * and BuildTutorial assemble the chick, the credit button and the tutorial that several tests
 * reuse. Time moves only through EngineHost.Frame, Frames and Run, so every check on a tween or
 * coroutine comes after enough simulated seconds.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using SVGImporter;
using Xunit;

public class ScreensTests : World
{
    static GameObject Go(string name, params System.Type[] types) => new GameObject(name, types);
    /// <summary>
    /// Positions are read from the RectTransform's anchoredPosition, so every expected vector below
    /// is in UI units, not world units.
    /// </summary>
    static Vector2 At(GameObject go) => go.GetComponent<RectTransform>().anchoredPosition;

    [Fact]
    public void ScreensSwitchTheThemeImageChangesAndTheClawGameLoadsAndReloadsAfterAnAd()
    {
        // view is assigned inside the Build callback, so it is declared first and read only after
        // Build and a frame have run.
        ChangeView view = null;
        int loads = 0;
        // The UFO scene is a builder that counts its loads. Each load adds a GameMaster with
        // GameOperation and a SceneLoad pointing back at UFO, which the ad step later finds.
        EngineHost.RegisterScene("UFO", () =>
        {
            loads++;
            Go("GameMaster", typeof(GameOperation)).AddComponent<SceneLoad>().SceneName = "UFO";
        });
        // The texture is 4x4, and that width is what the theme check reads back from the Image
        // sprite after Mintchange.
        EngineHost.RegisterAsset("AccessorieMint", new Texture2D(4, 4));
        EngineHost.Build(() =>
        {
            view = Go("ChangeView").AddComponent<ChangeView>();
            view.TopMenuCanvas = Go("TopMenuCanvas");
            view.StampCanvas = Go("StampCanvas");
            var select = view.StampCanvas.AddComponent<Stampselect>();
            // Both sticker type lists are empty and the three Type arrays hold 23 entries each, so
            // the Stampselect on StampCanvas has nothing to list.
            select.StampType = select.ADDStampType = new string[0];
            select.Type1 = new string[23]; select.Type2 = new string[23]; select.Type3 = new string[23];
            select.Tiyoko1 = Go("Tiyoko1");
            select.Tiyoko1.SetActive(false);
            view.StampCanvas.SetActive(false);
            view.CreditButton = Go("CreditButton");
            view.StampUiobj = Go("StampUiobj");
            // StampUiobj starts lowered at y -530. GOStamp is expected to raise it to 0, and
            // StampToTitle to put it back.
            view.StampUiobj.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -530);
            view.StampTabobj = Go("StampTabobj");
            view.StampPanel = Go("StampPanel");
            view.StampControlWall = Go("StampControlWall", typeof(SVGRenderer));
            view.MusicMute = Go("MusicMute", typeof(TabMove), typeof(SVGRenderer));
            view.Tutorial = Go("Tutorial", typeof(BoxCollider2D));
            // The tutorial collider starts disabled so that the test can see ToGameChange switch
            // it on.
            view.Tutorial.GetComponent<BoxCollider2D>().enabled = false;
            view.objchiyoko = Go("Tiyoko");
            view.objchiyoko.AddComponent<SceneLoad>().SceneName = "UFO";
        });
        EngineHost.Frame();

        view.GOStamp();
        // After each screen switch the test waits 0.3 s before reading positions, and the expected
        // values are the end points. For example, the credit button ends at x 200 on the sticker
        // screen and at x -40 back on the title.
        EngineHost.Run(0.3f);
        Assert.True(view.StampCanvas.activeSelf);
        Assert.False(view.TopMenuCanvas.activeSelf);
        Assert.Equal(new Vector2(0, 0), At(view.StampUiobj));
        Assert.Equal(new Vector2(-100, 560), At(view.StampTabobj));
        Assert.Equal(new Vector2(200, 560), At(view.CreditButton));

        // StampPanelCgange is called just before leaving, and PanelON is expected to be false once
        // the title is shown again.
        view.StampPanelCgange();
        view.StampToTitle();
        EngineHost.Run(0.3f);
        Assert.True(view.TopMenuCanvas.activeSelf);
        Assert.False(view.StampCanvas.activeSelf);
        Assert.Equal(new Vector2(0, -530), At(view.StampUiobj));
        Assert.Equal(new Vector2(60, 0), At(view.StampControlWall));
        Assert.Equal(new Vector2(-40, 560), At(view.CreditButton));
        Assert.False(view.PanelON);

        // Mintchange should swap the Image sprite to the registered AccessorieMint texture and
        // leave Handheld.indicatorShown false.
        var theme = Go("Theme", typeof(UnityEngine.UI.Image)).AddComponent<changeAccessorieSave>();
        theme.activityIndicator = Go("activityIndicator", typeof(ActivityIndicator));
        theme.Mintchange();
        Assert.Equal(4, theme.GetComponent<UnityEngine.UI.Image>().sprite.texture.width);
        Assert.False(Handheld.indicatorShown);

        // ToGameChange enables the tutorial collider at once. The UFO scene is only active after
        // the next frame, with exactly one load counted.
        view.ToGameChange();
        Assert.True(view.Tutorial.GetComponent<BoxCollider2D>().enabled);
        EngineHost.Frame();
        Assert.Equal("UFO", SceneManager.GetActiveScene().name);
        Assert.Equal(1, loads);
        // A stage-change ad that is watched to the end reloads the claw game.
        UnityEngine.Advertisements.Advertisement.SetReady("rewardedVideo", UnityEngine.Advertisements.ShowResult.Finished);
        // This GameOperation is the one the UFO builder created. A Finished ad result gives a
        // second load and saves StageChange as 1.
        Object.FindObjectOfType<GameOperation>().StageChangeShowRewardedAd();
        EngineHost.Frame();
        Assert.Equal(2, loads);
        Assert.Equal(1, PlayerPrefs.GetInt("StageChange"));
        NoErrors();
    }

    [Fact]
    public void TheStickerListTogglesUpThenDownWithOneScrollBoolSet()
    {
        Updown list = null;
        EngineHost.Build(() =>
        {
            list = Go("Listtoggle").AddComponent<Updown>();
            list.objStampView = Go("StampScrollView", typeof(Animator));
            // Updown is given a chick whose PinchInOut carries a StampMG with a StampManagement.
            list.tiyoko = Chick();
            list.tiyoko.GetComponent<PinchInOut>().StampMG = Go("StampMG", typeof(StampManagement));
        });
        EngineHost.Frame();
        var animator = list.objStampView.GetComponent<Animator>();

        // change alternates the two bools. The first call sets Scrollup, the second sets
        // Scrolldown and clears Scrollup, and the third flips back, so only one of them is true at
        // a time.
        list.change();
        Assert.True(animator.GetBool("Scrollup"));
        list.change();
        Assert.True(animator.GetBool("Scrolldown") && !animator.GetBool("Scrollup"));
        list.change();
        Assert.True(animator.GetBool("Scrollup") && !animator.GetBool("Scrolldown"));
        NoErrors();
    }

    static GameObject Chick()
    {
        // The Tiyoko object moves through EventMotion, while PinchInOut, EditStart and EventMotion
        // all point at the separate nyuTiyoko body. Idle is the only start and random motion, and
        // MyNumber -1 is the same number the sticker tests give the main chick.
        var body = Go("nyuTiyoko", typeof(Animator));
        var chick = Go("Tiyoko", typeof(Animator), typeof(PinchInOut), typeof(EditStart));
        var motion = chick.AddComponent<EventMotion>();
        motion.tiyokobj = body;
        motion.StartMotion = motion.RandumMotion = new[] { "Idle" };
        chick.GetComponent<PinchInOut>().Movetiyoko = body;
        chick.GetComponent<PinchInOut>().MyNumber = -1;
        chick.GetComponent<EditStart>().newtiyoko = body;
        return chick;
    }

    /// <summary>The credit button: StartPopup with its own button and the credits it opens.</summary>
    static GameObject Credits(GameObject chick)
    {
        // The only Information object here is this registered prefab. After Popup, the credits
        // test expects a Credit object parented to WallMove.
        EngineHost.MakePrefab("DressUp/Information", () => Go("Information"));
        var button = Go("CreditButton", typeof(ButtomCS));
        var popup = button.AddComponent<StartPopup>();
        popup.tiyokoObject = chick;
        popup.ToDressUpButtom = Go("ToDressUpButtom", typeof(ButtomCS));
        popup.ToStampButtom = Go("ToStampButtom", typeof(ButtomCS));
        popup.ToPhotoButtom = Go("ToPhotoButtom", typeof(ButtomCS));
        popup.ScreenshotButton = Go("ScreenshotButton", typeof(ButtomCS));
        popup.UIHIDEButtom = Go("UIHIDEButtom", typeof(ButtomCS));
        var credit = button.AddComponent<AnimeOnCredit>();
        credit.CreditCanvas = Go("CreditCanvas");
        credit.Image = Go("Overlay").AddComponent<UnityEngine.UI.Image>();
        // Overlay and WallMove are children of CreditCanvas, so hiding the canvas also hides them.
        credit.Image.transform.SetParent(credit.CreditCanvas.transform);
        credit.WallMove = Go("WallMove");
        credit.WallMove.transform.SetParent(credit.CreditCanvas.transform);
        credit.CreditCanvas.SetActive(false);
        credit.TiyokoObj = chick;
        // The credit component shares the popup's dress-up and sticker buttons. The buttons Popup
        // switches off are therefore the same objects CreditOFF must switch on again.
        credit.ToDressUpButtom = popup.ToDressUpButtom;
        credit.ToStampButtom = popup.ToStampButtom;
        return button;
    }

    /// <summary>
    /// A null eventName leaves EventsON false. Any name turns the event greeting on, and the
    /// greeting test finds that name saved as a PlayerPrefs key.
    /// </summary>
    static Tutorialing BuildTutorial(string eventName = null)
    {
        Tutorialing tutorial = null;
        EngineHost.Build(() =>
        {
            tutorial = Go("Tutorial", typeof(BoxCollider2D)).AddComponent<Tutorialing>();
            tutorial.objTiyoko = Chick();
            tutorial.nyuTiyoko = tutorial.objTiyoko.GetComponent<EventMotion>().tiyokobj;
            tutorial.EventsON = eventName != null;
            tutorial.EventsName = eventName;
            tutorial.CreditButton = Credits(tutorial.objTiyoko);
            tutorial.text = Go("Text", typeof(TextPop), typeof(SVGRenderer));
            tutorial.talkja = Go("talkja", typeof(TextMesh));
            tutorial.talken = Go("talken", typeof(TextMesh));
            tutorial.StampMG = Go("StampMG", typeof(StampManagement));
            tutorial.ScreenshotButton = Go("ScreenshotButton", typeof(BoxCollider2D));
            tutorial.TutorialMark = Go("TutorialMark", typeof(TutorialMarkOn), typeof(SVGRenderer));
            tutorial.TabAccessorie = Go("TabAccessorie");
            tutorial.Content = Go("Content");
            Go("Hair03").transform.SetParent(tutorial.Content.transform);
            tutorial.SETUpButton = Go("SETUpButton");
            tutorial.TutorialDark = Go("TutorialDark", typeof(SVGRenderer));
            tutorial.DresssupTypeScrollView = Go("DresssupTypeScrollView", typeof(UnityEngine.UI.ScrollRect));
            tutorial.DresssupPartTab = Go("DresssupPartTab", typeof(UnityEngine.UI.ScrollRect));
            tutorial.DresssupScrollbarHorizontal = Go("DresssupScrollbarHorizontal", typeof(UnityEngine.UI.Scrollbar));
            tutorial.PoseFixed = Go("PoseFixed", typeof(TabMove), typeof(SVGRenderer));
            // Japanese has four lines and English five, so the two language runs end on different
            // texts.
            tutorial.TutorialMessage1ja = new[] { "ja0", "ja1", "ja2", "ja3" };
            tutorial.TutorialMessage1en = new[] { "en0", "en1", "en2", "en3", "en4" };
        });
        EngineHost.Frames(2);
        return tutorial;
    }

    [Fact]
    public void TheDressUpTutorialRunsOnceInJapaneseIsRememberedAndRunsAgainInEnglish()
    {
        // The TitleTutorial keys for both languages are set first, and the dress-up tutorial is
        // then started by an explicit call.
        PlayerPrefs.SetString("TitleTutorial", "1");
        PlayerPrefs.SetString("TitleTutorial en", "1");
        PlayerPrefs.SetString("Language", "ja");
        var tutorial = BuildTutorial();
        tutorial.DressupTutorial();
        EngineHost.Run(1.5f);
        Assert.Equal("ja0", tutorial.talkja.GetComponent<TextMesh>().text);
        // While it talks, the chick's EventMotion.Can is false. After 31.5 s in all, the last line
        // ja3 is shown, Can is true again and DressUpTutorial is saved.
        Assert.False(tutorial.objTiyoko.GetComponent<EventMotion>().Can);
        EngineHost.Run(30f);
        Assert.Equal("ja3", tutorial.talkja.GetComponent<TextMesh>().text);
        Assert.True(tutorial.objTiyoko.GetComponent<EventMotion>().Can);
        Assert.True(PlayerPrefs.HasKey("DressUpTutorial"));

        // A second call with DressUpTutorial already saved leaves Can true.
        tutorial.DressupTutorial();
        EngineHost.Run(1.5f);
        Assert.True(tutorial.objTiyoko.GetComponent<EventMotion>().Can);

        Restart();
        PlayerPrefs.SetString("Language", "en");
        tutorial = BuildTutorial();
        tutorial.DressupTutorial();
        EngineHost.Run(32f);
        // The English run ends with en3 and en4 joined by "\r\n" on talken, and it saves its own
        // key, "DressUpTutorial en".
        Assert.Equal("en3\r\nen4", tutorial.talken.GetComponent<TextMesh>().text);
        Assert.True(PlayerPrefs.HasKey("DressUpTutorial en"));
        NoErrors();
    }

    [Fact]
    public void TheEventGreetingHandsTheChickBackAndGreetsOncePerEventName()
    {
        PlayerPrefs.SetString("TitleTutorial", "1");
        PlayerPrefs.SetString("Language", "ja");
        var tutorial = BuildTutorial("Halloween");
        // After 2.5 s the greeting has handed the chick back (Startcheck true), opened the credits
        // and saved Halloween as a key.
        EngineHost.Run(2.5f);
        Assert.True(tutorial.objTiyoko.GetComponent<EventMotion>().Startcheck);
        Assert.True(tutorial.CreditButton.GetComponent<AnimeOnCredit>().CreditCanvas.activeSelf);
        Assert.True(PlayerPrefs.HasKey("Halloween"));

        Restart();
        // After Restart the same event name finds its saved key, and the credits stay closed.
        tutorial = BuildTutorial("Halloween");
        EngineHost.Run(2.5f);
        Assert.False(tutorial.CreditButton.GetComponent<AnimeOnCredit>().CreditCanvas.activeSelf);
        NoErrors();
    }

    [Fact]
    public void PopupOpensTheCreditsOverTheOverlayAndCreditOFFClosesThem()
    {
        GameObject button = null;
        EngineHost.Build(() => button = Credits(Chick()));
        EngineHost.Frame();
        var credit = button.GetComponent<AnimeOnCredit>();

        button.GetComponent<StartPopup>().Popup();
        EngineHost.Run(0.4f);
        Assert.True(credit.CreditCanvas.activeSelf);
        // Within 0.4 s the popup slides WallMove to y -1920 and fades the overlay to alpha 0.5.
        // CreditOFF returns both to 0.
        Assert.Equal(new Vector2(0, -1920), At(credit.WallMove));
        Assert.Equal(0.5f, credit.Image.color.a, 3);
        Assert.Same(credit.WallMove.transform, credit.Credit.transform.parent);
        Assert.False(button.GetComponent<ButtomCS>().ON);
        Assert.False(button.GetComponent<StartPopup>().ToStampButtom.GetComponent<ButtomCS>().ON);
        Assert.False(button.GetComponent<StartPopup>().tiyokoObject.GetComponent<EventMotion>().Can);

        credit.CreditOFF();
        EngineHost.Run(0.4f);
        Assert.False(credit.CreditCanvas.activeSelf);
        Assert.Equal(new Vector2(0, 0), At(credit.WallMove));
        Assert.Equal(0f, credit.Image.color.a, 3);
        // Unity's == overload reports a destroyed object as null, so the destroyed Credit is
        // checked with == rather than Assert.Null.
        Assert.True(credit.Credit == null);
        Assert.True(credit.TiyokoObj.GetComponent<EventMotion>().Can);
        Assert.True(credit.ToDressUpButtom.GetComponent<ButtomCS>().ON);
        Assert.True(credit.ToStampButtom.GetComponent<ButtomCS>().ON);
        NoErrors();
    }
}
