/*
 * Drives the claw game from start to finish. Static helpers register a stage prefab and build the
 * GameMaster scene inside EngineHost.Build, emptying null public arrays as the engine serializes
 * them. Each test presets PlayerPrefs and the random seed, advances frames or seconds through
 * EngineHost, then checks PlayerPrefs keys, counters and which objects are active. Several tests
 * call Restart between two builds and rely on what was stored in PlayerPrefs before it being read
 * after it. OpenNoseCards builds the dress-up Nose picker to check which cards are still locked,
 * and every test ends with NoErrors.
 */
using System;
using System.Linq;
using SVGImporter;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

public class ClawGameTests : World
{
    /// <summary>
    /// With worldPositionStays false, the child keeps its local position, rotation and scale as
    /// given, so later localPosition values are relative to the parent.
    /// </summary>
    static GameObject Go(string name, Transform parent = null, params Type[] types)
    {
        var go = new GameObject(name, types);
        if (parent != null) go.transform.SetParent(parent, false);
        return go;
    }

    /// <summary>Unity serializes a script's public arrays as empty, never null.</summary>
    static T Serialized<T>(T c) where T : Component
    {
        // GetFields on typeof(T) lists T's public instance fields, inherited ones included. A null
        // array field gets a zero-length array of its element type, while arrays already set and
        // non-array fields are left as they are. Arrays the test assigns after this call are
        // therefore kept.
        foreach (var f in typeof(T).GetFields().Where(f => f.FieldType.IsArray && f.GetValue(c) == null))
            f.SetValue(c, Array.CreateInstance(f.FieldType.GetElementType(), 0));
        return c;
    }

    /// <summary>The stage prefab "Game/Stage/Stage 1": its prizes at y 5, the UFO resting at (6.5, -18)
    /// with its suction (Sin) and arms under Center.</summary>
    static void RegisterStage(int prizes) => EngineHost.MakePrefab("Game/Stage/Stage 1", () =>
    {
        var stage = Go("Stage 1");
        var op = Serialized(stage.AddComponent<Stage2Operation>());
        op.UFO = Go("UFO", stage.transform, typeof(Animator));
        op.UFO.transform.localPosition = new Vector3(6.5f, -18);
        op.UFO.transform.localScale = new Vector3(0.025f, 0.025f, 1);
        op.Center = Go("Center", op.UFO.transform, typeof(Rigidbody2D));
        op.Sin = Go("Sin", op.Center.transform);
        // The trigger is 80 by 80 in the Sin object's space, and the UFO's 0.025 scale makes it 2
        // by 2 in the world.
        var sin = op.Sin.AddComponent<BoxCollider2D>();
        sin.size = new Vector2(80, 80);
        sin.isTrigger = true;
        op.Point = Go("Point", op.UFO.transform, typeof(PointEffector2D));
        op.Beam = Go("Beam", op.UFO.transform);
        op.RightFoot = Go("RightFoot", op.Center.transform, typeof(PolygonCollider2D));
        op.LeftFoot = Go("LeftFoot", op.Center.transform, typeof(PolygonCollider2D));
        op.RightBall = Go("RightBall", op.Center.transform, typeof(PolygonCollider2D), typeof(ArmCollider));
        op.LeftBall = Go("LeftBall", op.Center.transform, typeof(PolygonCollider2D), typeof(ArmCollider));
        op.RightBall.GetComponent<ArmCollider>().Stage = op.LeftBall.GetComponent<ArmCollider>().Stage = stage;
        op.Tiyoko = Go("Tiyoko", stage.transform);
        op.TiyokoAnimator = op.Tiyoko.AddComponent<Animator>();
        op.text = Go("text", stage.transform, typeof(SVGRenderer), typeof(TextPop));
        op.talkja = Go("talkja", op.text.transform, typeof(TextMesh));
        op.talken = Go("talken", op.text.transform, typeof(TextMesh));
        op.TutorialSprite = Go("TutorialSprite", stage.transform, typeof(SpriteRenderer), typeof(BoxCollider2D));
        op.TutorialSpriteMask = Go("TutorialSpriteMask", stage.transform);
        op.TutorialSpriteMaskTiyoko = Go("TutorialSpriteMaskTiyoko", stage.transform);
        op.Floor1 = Go("Floor1", stage.transform);
        op.Wall = Go("Wall", stage.transform, typeof(WallMove));
        op.TimeGraph = Go("TimeGraph", stage.transform, typeof(Image), typeof(CircleGauge));
        op.TimeWall = Go("TimeWall", stage.transform);
        op.ParticleBeam = Go("ParticleBeam", stage.transform).AddComponent<ParticleSystem>();
        op.ParticleConfetti = Go("ParticleConfetti", stage.transform).AddComponent<ParticleSystem>();
        // The assignment inside the brackets also sets RewardsNumber, so the count and the array
        // length match: with prizes 2, both are 2.
        op.RewardsItem = new GameObject[op.RewardsNumber = prizes];
        for (int i = 0; i < prizes; i++)
        {
            // Each prize starts inactive with its body not simulated, at local (0, 5). The first
            // test shows the game later activating it and giving it the x stored under DushItem0.
            var prize = op.RewardsItem[i] = Go("Prize", stage.transform, typeof(SVGRenderer), typeof(Rigidbody2D), typeof(UFOItem));
            prize.transform.localPosition = new Vector3(0, 5);
            prize.GetComponent<Rigidbody2D>().simulated = false;
            prize.GetComponent<UFOItem>().PartsIcon = Go("PartsIcon", prize.transform, typeof(SVGRenderer), typeof(ClassChange));
            prize.SetActive(false);
        }
        // This spans x from -3 to 3 and y from 0 to 10; the first test finds the placed prize's x
        // inside the same -3..3 span.
        op._rect = new Rect(-3, 0, 6, 10);
        op.TutorialMessageen = Enumerable.Range(0, 18).Select(i => "line " + i).ToArray();
        op.ClearMessageen = new[] { "clear", "bye" };
        op.ItemGetMessageen = new[] { "got it" };
        return stage;
    });

    /// <summary>The claw-game scene: GameOperation (tagged GameMaster) with its UI, the curtain and
    /// fireworks, a wall the arms stop at, and the Nose picker that hands GameMaster its extra items.</summary>
    static GameOperation BuildGame(int prizes = 1)
    {
        RegisterStage(prizes);
        // Set inside the Build callback and returned after it, so the caller gets the
        // GameOperation of the scene just built.
        GameOperation game = null;
        EngineHost.Build(() =>
        {
            var master = Go("GameMaster", null, typeof(Curtain));
            master.tag = "GameMaster";
            game = Serialized(master.AddComponent<GameOperation>());
            game.StageType = 2;
            game.NewGameVer = 2;
            // Both values are in seconds, as the third test's timings show: a stage older than an
            // hour is rerolled, and 65 minutes since dt3 gives two 30-minute refills.
            game.ChangeTime = 3600;
            game.ChocolateTime = 1800;
            game.Countdown = true;
            game.UI = Go("UI", null, typeof(GameUI));
            game.UI.tag = "Selection";
            game.UI.GetComponent<RectTransform>().anchoredPosition = new Vector2(-380, 0);
            game.UIDrop = Go("UIDrop", game.UI.transform, typeof(BoxCollider2D));
            game.TimeGauge = Go("TimeGauge", null, typeof(Image), typeof(CircleGauge));
            game.TimeGraph = Go("TimeGraph", null, typeof(Image), typeof(CircleGauge));
            // Each named GameOperation field gets a new child of UI with the same name. GetField
            // returns null for a name that is not a public field, and SetValue would then throw.
            foreach (var f in new[] { "PopUp", "MOVIE", "Continue", "GameButtm", "Dish", "WarningHukidashi", "LongHukidashi", "TimeGaugeWall", "ADPoints", "ADPointsWall", "GetWall" })
                typeof(GameOperation).GetField(f).SetValue(game, Go(f, game.UI.transform));
            game.StageClearObj = Go("StageClearObj");
            game.PerfectClearObj = Go("PerfectClearObj");
            // Both clear banners start inactive, so activeSelf tells the tests whether the game
            // showed them.
            game.StageClearObj.SetActive(false);
            game.PerfectClearObj.SetActive(false);
            game.TimesText = Go("TimesText", null, typeof(Text));
            game.MoveButtom = Go("MoveButtom", null, typeof(CircleCollider2D));
            game.MOVIEButtom = Go("MOVIEButtom", null, typeof(BoxCollider2D), typeof(SVGRenderer));
            game.DescriptionButton = Go("DescriptionButton", null, typeof(BoxCollider2D));
            game.UIHIDEButtom = Go("UIHIDEButtom", null, typeof(BoxCollider2D));
            foreach (var go in new[] { game.MoveButtom, game.MOVIEButtom, game.DescriptionButton, game.UIHIDEButtom })
                go.transform.position = new Vector3(100, 100);
            game.ADPoint1 = Go("ADPoint1", null, typeof(SVGRenderer)).GetComponent<SVGRenderer>();
            game.ADPoint2 = Go("ADPoint2", null, typeof(SVGRenderer)).GetComponent<SVGRenderer>();
            game.ADPoint3 = Go("ADPoint3", null, typeof(SVGRenderer)).GetComponent<SVGRenderer>();

            var curtain = master.GetComponent<Curtain>();
            curtain.CurtainLeft = Go("CurtainLeft");
            curtain.CurtainRight = Go("CurtainRight");
            // This is the firework template with MasterParticle set; the last test expects a copy
            // with MasterParticle false to appear on a perfect clear.
            var fire = Serialized(Go("FireFlower", null, typeof(FireFlowerAnimation)).GetComponent<FireFlowerAnimation>());
            fire.MasterParticle = true;
            fire.Fire = Go("Fire", fire.transform);
            fire.Flower = Go("Flower", fire.transform);
            fire.svgRenderer = fire.gameObject.AddComponent<SVGRenderer>();
            fire.RandamHorizontal = fire.RandamVertical = fire.RandamSize = new[] { 1f, 2f };
            fire.RandamTime = new[] { 0.5f, 1f };
            curtain.FireFlower = fire.gameObject;

            // The wall is tagged CraneWall, 1 wide and 60 tall at x -16, so its right face is at x
            // -15.5. With it, the first test's UFO stays between x -12 and -8; the second test
            // destroys it.
            Go("CraneWall", null, typeof(BoxCollider2D)).tag = "CraneWall";
            GameObject.Find("CraneWall").transform.position = new Vector3(-16, 0);
            GameObject.Find("CraneWall").GetComponent<BoxCollider2D>().size = new Vector2(1, 60);

            var picker = Serialized(Go("NosePicker", null, typeof(Partsselect)).GetComponent<Partsselect>());
            picker.GameMode = true;
            picker.GameMaster = master;
            picker.Parts = "Nose";
            // ADDType pairs with ADDColor00 and ADDColor01 by index. Part, type and colour make
            // the two prize names, Noseonigiri1red and Noseonigiri2blue, that the tests expect.
            picker.ADDType = new[] { "onigiri1", "onigiri2" };
            picker.ADDColor00 = new[] { "red" };
            picker.ADDColor01 = new[] { "blue" };
        });
        return game;
    }

    /// <summary>The dress-up Nose picker, as the main scene holds it, opened on its tab.</summary>
    static GameObject OpenNoseCards()
    {
        // Both are set in the Build callback and read after it.
        Partsselect picker = null;
        Randam randam = null;
        EngineHost.Build(() =>
        {
            // The card template carries a LockRenderer child and stays inactive. Cards made from
            // it are named by type, which is how the first test finds them under parentObject.
            var card = Go("Card", null, typeof(TypeChange), typeof(SVGRenderer), typeof(MeshFilter), typeof(MeshRenderer), typeof(Animator));
            Go("LockRenderer", card.transform, typeof(SVGRenderer), typeof(MeshFilter), typeof(MeshRenderer));
            card.SetActive(false);
            var canvas = Go("DressUpCanvas", null, typeof(SelectionMove)).GetComponent<SelectionMove>();
            canvas.OriginalSelection = Go("Selection");
            canvas.Content = Go("Content");
            Go("Nose", canvas.Content.transform);
            picker = Serialized(Go("NosePicker", null, typeof(Partsselect)).GetComponent<Partsselect>());
            // Every public GameObject field starting with Tab points at the picker's own object;
            // the next line then overrides TabContent with the canvas.
            foreach (var f in typeof(Partsselect).GetFields().Where(f => f.Name.StartsWith("Tab") && f.FieldType == typeof(GameObject)))
                f.SetValue(picker, picker.gameObject);
            picker.TabContent = picker.DressUpCanvas = canvas.gameObject;
            picker.ScrollView = Go("ScrollView", null, typeof(TabMove), typeof(SVGRenderer));
            picker.Original = card;
            picker.parentObject = Go("Cards");
            randam = Serialized(Go("Randam", null, typeof(Randam)).GetComponent<Randam>());
            picker.Randam = randam.gameObject;
            picker.Parts = "Nose";
            picker.ADDType = new[] { "onigiri1", "onigiri2" };
            picker.ADDColor00 = new[] { "red" };
            picker.ADDColor01 = new[] { "blue" };
        });
        // One frame lets the built objects start, Partschange then makes the cards, and three more
        // frames pass before the Randam pool is read.
        EngineHost.Frame();
        picker.Partschange();
        EngineHost.Frames(3);
        Assert.Single(randam.typeNose); // the unlocked one joins the random outfits
        // Returns the cards' parent; a card whose item is unlocked has no LockRenderer child.
        return picker.parentObject;
    }

    /// <summary>Runs frames and gives the UFO's leftmost x on the way.</summary>
    static float RunTracking(GameObject ufo, float seconds)
    {
        // min starts at the current x, so a UFO that never moves left returns its starting x. The
        // loop relies on each EngineHost.Frame advancing Time.time and stops at the first frame
        // where Time.time reaches end.
        float min = ufo.transform.position.x, end = Time.time + seconds;
        while (Time.time < end) { EngineHost.Frame(); min = Math.Min(min, ufo.transform.position.x); }
        return min;
    }

    [Fact]
    public void ANewPlayerSeesTheTutorialThenAClawCycleCatchesThePrizeWhichUnlocksItsCard()
    {
        UnityEngine.Random.InitState(16); // ONDushItem draws the prize's x: pinned near 0, where the sweep reaches the wall
        var game = BuildGame();
        // Five frames let GameOperation place the stage and its prize before the checks.
        EngineHost.Frames(5);
        var stage = game.Stage.GetComponent<Stage2Operation>();
        var prize = stage.RewardsItem[0];
        // The prize name is part, type and colour: one of the two made from the picker's ADD
        // lists. The prize shows SVG/ plus that name, and its x matches DushItem0.
        var item = PlayerPrefs.GetString("SetRewardsItem0");
        Assert.Contains(item, new[] { "Noseonigiri1red", "Noseonigiri2blue" });
        Assert.True(prize.activeSelf);
        Assert.Equal("SVG/" + item, prize.GetComponent<SVGRenderer>().vectorGraphics.name);
        Assert.Equal("Icon/IconNose", prize.transform.Find("PartsIcon").GetComponent<SVGRenderer>().vectorGraphics.name);
        Assert.Equal(PlayerPrefs.GetFloat("DushItem0"), prize.transform.localPosition.x);
        Assert.InRange(prize.transform.localPosition.x, -3f, 3f);

        // A hundred seconds is long enough for the tutorial to end and store UFOGameTutorial as
        // "1".
        EngineHost.Run(100);
        Assert.Equal("1", PlayerPrefs.GetString("UFOGameTutorial"));
        // PointBuy leaves CRPoint at 3, and the finished cycle below takes it to 2, one credit per
        // cycle.
        game.PointBuy();
        Assert.Equal(3, game.CRPoint);
        game.Move();
        EngineHost.Frames(50);
        game.Stop();
        // These 32 seconds of frames cover the sweep, the catch and the return, while leftmost
        // keeps the smallest UFO x seen.
        float leftmost = RunTracking(stage.UFO, 32);

        Assert.InRange(leftmost, -12f, -8f); // the arm met the wall before x -13
        // Catching the prize stores its Unlock key, resets the reward slot to "Non" and adds the
        // prize to GetItemList.
        Assert.True(PlayerPrefs.HasKey("Unlock" + item));
        Assert.Equal("Non", PlayerPrefs.GetString("SetRewardsItem0"));
        Assert.Equal(new[] { prize }, game.GetItemList);
        Assert.Equal(2, game.CRPoint);
        Assert.True(game.GameCan); // the cycle ran to its end
        Assert.True(game.StageClearObj.activeSelf);
        Assert.False(game.PerfectClearObj.activeSelf);
        NoErrors();

        // Restart starts a fresh world, yet the unlock stored in PlayerPrefs still reaches the
        // dress-up picker built next.
        Restart();
        var cards = OpenNoseCards();
        // Skips the four letters of "Nose" and keeps the eight of the type: "Noseonigiri1red"
        // gives "onigiri1".
        var type = item.Substring(4, 8);
        Assert.Null(cards.transform.Find(type).Find("LockRenderer"));
        // The other card keeps its LockRenderer, so only the won item was unlocked.
        Assert.NotNull(cards.transform.Find(type == "onigiri1" ? "onigiri2" : "onigiri1").Find("LockRenderer"));
        NoErrors();
    }

    [Fact]
    public void AClawCycleWhoseArmsMeetNoWallSweepsToXMinus13AndReturnsControl()
    {
        // Same seed as the first test, so the prize draw matches; the tutorial is marked done
        // beforehand.
        UnityEngine.Random.InitState(16);
        PlayerPrefs.SetString("UFOGameTutorial", "1");
        var game = BuildGame();
        EngineHost.Frames(5);
        // With the wall gone, the leftmost x reaches -13 to three decimals, against -12 to -8 with
        // the wall.
        Object.Destroy(GameObject.Find("CraneWall"));
        game.PointBuy();
        game.Move();
        EngineHost.Frames(150); // charged to a height of 15, above the prize at 5
        game.Stop();
        Assert.Equal(-13f, RunTracking(game.Stage.GetComponent<Stage2Operation>().UFO, 36), 3);
        Assert.True(game.GameCan); // the cycle ran to its end
        NoErrors();
    }

    /// <summary>
    /// Stores a time the given number of minutes in the past as DateTime.ToBinary text, which keeps
    /// the local-time kind: 65 stores now minus 65 minutes.
    /// </summary>
    static void SetAgo(string key, double minutes) => PlayerPrefs.SetString(key, DateTime.Now.AddMinutes(-minutes).ToBinary().ToString());

    [Fact]
    public void TheStageChangesAfterMoreThanAnHourAndATokenRefillIsNotCreditedTwiceAcrossARestart()
    {
        PlayerPrefs.SetString("UFOGameTutorial", "1");
        PlayerPrefs.SetInt("StageType", 1);
        PlayerPrefs.SetString("SetRewardsItem0", "Non");
        PlayerPrefs.SetInt("ADPoint", 0);
        PlayerPrefs.SetInt("UnlockNoseonigiri1red", 1);
        PlayerPrefs.SetFloat("OldGameVer", 2); // no version change: only the 65 minutes reroll the stage
        SetAgo("dt1", 65);
        SetAgo("dt3", 1);
        var game = BuildGame();
        EngineHost.Frames(5);
        Assert.Equal(3, game.ADPoint);
        // With onigiri1red already unlocked, the rerolled stage offers the one locked item left,
        // and its colour and part lists hold just that item's values.
        Assert.Equal("Noseonigiri2blue", PlayerPrefs.GetString("SetRewardsItem0"));
        Assert.Equal(new[] { "blue" }, game.RewardsColor);
        Assert.Equal(new[] { "Nose" }, game.RewardsParts);
        Assert.False(game.StageClearObj.activeSelf);

        Restart();
        PlayerPrefs.SetInt("ADPoint", 0);
        SetAgo("dt3", 65); // two refills of 30 minutes are due
        game = BuildGame();
        EngineHost.Frames(5);
        // 65 minutes over 30-minute refills gives two, so 0 becomes 2.
        Assert.Equal(2, game.ADPoint);
        // A further restart with dt3 left as the previous build stored it must not credit the same
        // two refills again.
        Restart();
        game = BuildGame();
        EngineHost.Frames(5);
        Assert.Equal(2, game.ADPoint); // NewGameVer 2, stored, kept the stage across both restarts
        NoErrors();
    }

    [Fact]
    public void AStageWithOneOfTwoPrizesWonIsClearedAfterARestartWhenTheOtherIsCaught()
    {
        PlayerPrefs.SetString("UFOGameTutorial", "1");
        // Each call builds a two-prize stage, lets a second pass, moves prize n onto the Sin
        // trigger's position, then plays 30 seconds.
        GameOperation CatchPrize(int n)
        {
            var game = BuildGame(2);
            EngineHost.Run(1);
            var stage = game.Stage.GetComponent<Stage2Operation>();
            stage.RewardsItem[n].transform.position = stage.Sin.transform.position;
            EngineHost.Run(30);
            return game;
        }
        // Winning one of two prizes shows no clear banner.
        Assert.False(CatchPrize(0).StageClearObj.activeSelf);
        Restart();
        Assert.True(CatchPrize(1).PerfectClearObj.activeSelf); // the last prize, and the last locked item
        NoErrors();
    }

    [Fact]
    public void AFinishedRewardedAdAddsATokenWhileASkippedOneDoesNot()
    {
        PlayerPrefs.SetString("UFOGameTutorial", "1");
        var game = BuildGame();
        EngineHost.Frames(5);
        game.PointBuy();
        game.PointBuy();
        Assert.Equal(1, game.ADPoint);
        game.ShowRewardedAd();
        Advertisement.SetReady("rewardedVideo", ShowResult.Skipped);
        game.ShowRewardedAd();
        EngineHost.Run(4);
        // Neither the call made before any SetReady nor the skipped ad adds a token.
        Assert.Equal(1, game.ADPoint);
        Advertisement.SetReady("rewardedVideo", ShowResult.Finished);
        game.ShowRewardedAd();
        EngineHost.Run(4);
        // A finished ad adds one token and stores it, so 1 becomes 2 under ADPoint.
        Assert.Equal(2, PlayerPrefs.GetInt("ADPoint"));
        NoErrors();
    }

    [Fact]
    public void WithEveryPrizeUnlockedANewStageOpensOnThePerfectClearWithFireworks()
    {
        PlayerPrefs.SetString("UFOGameTutorial", "1");
        // Both possible prizes are unlocked, so the new stage has no reward items.
        PlayerPrefs.SetInt("UnlockNoseonigiri1red", 1);
        PlayerPrefs.SetInt("UnlockNoseonigiri2blue", 1);
        var game = BuildGame();
        EngineHost.Run(3);
        Assert.Empty(game.RewardsItem);
        Assert.True(game.PerfectClearObj.activeSelf);
        Assert.False(game.Stage.GetComponent<Stage2Operation>().UFO.activeSelf);
        Assert.Equal(-750, GameObject.Find("CurtainLeft").GetComponent<RectTransform>().anchoredPosition.x, 3);
        // A firework copy with MasterParticle false exists besides the template built in
        // BuildGame.
        Assert.Contains(Object.FindObjectsOfType<FireFlowerAnimation>(), f => !f.MasterParticle);
        NoErrors();
    }
}
