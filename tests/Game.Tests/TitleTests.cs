/*
 * Tests for the title screen. Each test builds a small scene inside EngineHost.Build, then drives
 * it with frames, timed runs and pointer input, and checks animator flags, PlayerPrefs and which
 * objects still exist. The base class World resets EngineHost into a data folder of its own before
 * each test. Each test ends with NoErrors, so an error logged along the way fails the test.
 */
using System.Linq;
using SVGImporter;
using UnityEngine;
using Xunit;

public class TitleTests : World
{
    [Fact]
    public void ATapThenJapaneseSavesTheLanguageFinishesTheTitleAndActivatesTheScene()
    {
        // The registered scene's factory creates an object named Loaded, so the later
        // GameObject.Find calls can tell whether the scene has been activated yet.
        EngineHost.RegisterScene("Next", () => new GameObject("Loaded"));
        EngineHost.RegisterAsset("MUSIC/SE/HP", new AudioClip());
        // These locals are assigned inside the Build callback so the assertions after it can reach
        // the built objects.
        LoadAsync load = null;
        GameObject ja = null;
        EngineHost.Build(() =>
        {
            new GameObject("Main Camera", typeof(Camera)) { tag = "MainCamera" }.transform.position = new Vector3(0, 0, -10);
            load = new GameObject("Title").AddComponent<LoadAsync>();
            load.SceneName = "Next";
            load.TextObject = new GameObject("TextObject", typeof(Animator));
            load.TextObj = new GameObject("TextObj");
            // TextObj starts 20 units below zero; after the first tap it is expected back at
            // Vector2.zero.
            load.TextObj.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -20);
            ja = new GameObject("Textja", typeof(SVGRenderer), typeof(BoxCollider2D), typeof(ButtomCS));
            ja.transform.SetParent(load.TextObj.transform);
            // The Japanese button's ButtomCS is wired to call Startja on the title object.
            ja.GetComponent<ButtomCS>().Obj = new[] { load.gameObject };
            ja.GetComponent<ButtomCS>().Method = new[] { "Startja" };
            load.Textja = ja;
            load.Texten = new GameObject("Texten", typeof(BoxCollider2D));
            load.Texten.transform.SetParent(load.TextObj.transform);
            // Texten sits 2 units to the side, so a tap at ja's position lands on ja and not on
            // Texten.
            load.Texten.transform.localPosition = new Vector3(2, 0);
            load.LoadWall = new GameObject("LoadWall", typeof(SVGRenderer)).GetComponent<SVGRenderer>();
        });
        EngineHost.Frames(5);
        // After five frames the title text animator must already have its start flag set.
        Assert.True(load.TextObject.GetComponent<Animator>().GetBool("start"));

        EngineHost.Tap(new Vector3(0, 3));
        EngineHost.Run(0.5f);
        Assert.Equal(Vector2.zero, load.TextObj.GetComponent<RectTransform>().anchoredPosition);

        // Tapping ja saves the language right away, before any time passes.
        EngineHost.Tap(ja.transform.position);
        Assert.Equal("ja", PlayerPrefs.GetString("Language"));
        EngineHost.Run(0.7f);
        // After 0.7 s the load wall is fully opaque but the next scene is not active yet; after
        // another 0.5 s it is active and the title objects are gone.
        Assert.Equal(1f, load.LoadWall.color.a);
        Assert.Null(GameObject.Find("Loaded"));
        EngineHost.Run(0.5f);
        Assert.NotNull(GameObject.Find("Loaded"));
        Assert.Null(GameObject.Find("Title"));
        Assert.Null(GameObject.Find("LoadWall"));
        Assert.Null(GameObject.Find("Textja"));
        NoErrors();
    }

    [Fact]
    public void AReleaseBelowThePressIsUntouchAndAnUpwardSwipeStartsTheTitle()
    {
        FrickON frick = null;
        EngineHost.Build(() =>
        {
            frick = new GameObject("FrickON").AddComponent<FrickON>();
            frick.Startobj = new GameObject("Startobj", typeof(Animator), typeof(AnimatorOnStartobj));
            frick.HideHK = new GameObject("HideHK", typeof(HideHK));
            frick.HideHK.GetComponent<HideHK>().objHideHK = new GameObject("Band");
            frick.ニュートラルnon = new GameObject("ニュートラルnon", typeof(breakNutoral));
            // One Anime object fills four fields, so all four share a single Animator.
            frick.ニュートラルチヨコ = frick.TabToggle = frick.Screenshot = frick.UI = new GameObject("Anime", typeof(Animator), typeof(AnimatorOnStartobj));
            frick.tiyokoObj = new GameObject("Tiyoko", typeof(tiyokomove), typeof(StampManagement), typeof(EventMotion));
            var motion = frick.tiyokoObj.GetComponent<EventMotion>();
            motion.tiyokobj = new GameObject("nyuTiyoko", typeof(Animator));
            motion.StartMotion = motion.RandumMotion = new[] { "Idle" };
            frick.tiyokoObj2 = new GameObject("Tiyoko2", typeof(tiyokomove2));
        });
        EngineHost.Frame();
        var start = frick.Startobj.GetComponent<Animator>();

        // The pointer moves from screen y 1200 to 600, so the release is below the press; that
        // must set untouch and not start.
        EngineHost.PointerDown(new Vector2(540, 1200)); EngineHost.Frame();
        EngineHost.PointerMove(new Vector2(540, 600)); EngineHost.PointerUp(); EngineHost.Frame();
        Assert.True(start.GetBool("untouch"));
        Assert.False(start.GetBool("start"));

        // The reverse move, from 600 up to 1200, is the upward swipe that sets start and
        // Startcheck.
        EngineHost.PointerDown(new Vector2(540, 600)); EngineHost.Frame();
        EngineHost.PointerMove(new Vector2(540, 1200)); EngineHost.PointerUp(); EngineHost.Frame();
        Assert.True(start.GetBool("start"));
        Assert.True(frick.tiyokoObj.GetComponent<EventMotion>().Startcheck);
        EngineHost.Run(1.1f);
        // Unity's overloaded == treats a destroyed object as null, so this checks that FrickON was
        // destroyed; Assert.Null would not see that.
        Assert.True(frick == null);
        NoErrors();
    }

    /// <summary>A title chick as the scene holds it: Randam over its part objects, each pool one item.</summary>
    static Randam Chick(string name, GameObject camera)
    {
        var randam = new GameObject(name).AddComponent<Randam>();
        randam.TitleTiyoko = true;
        randam.objmaincamera = camera;
        // Every part except Wall becomes a child holding changeWorkSave and is stored in the
        // Randam field of the same name by reflection. Each name in StartupScene.Parts must
        // therefore match a public field of Randam.
        foreach (var part in StartupScene.Parts.Where(p => p != "Wall"))
        {
            var obj = new GameObject(part, typeof(SVGRenderer), typeof(changeWorkSave));
            obj.transform.SetParent(randam.transform);
            obj.GetComponent<changeWorkSave>().parts = part;
            typeof(Randam).GetField(part).SetValue(randam, obj);
        }
        foreach (var field in typeof(Randam).GetFields())
            if (field.FieldType == typeof(string[])) field.SetValue(randam, new[] { "01" });
        return randam;
    }

    [Fact]
    public void TheTitleChickStartsAParadeOfDressedCopiesAndChangingWalls()
    {
        Randam mint = null;
        EngineHost.Build(() =>
        {
            var camera = new GameObject("Main Camera", typeof(Camera), typeof(TitlePrehubs)) { tag = "MainCamera" };
            var parade = camera.GetComponent<TitlePrehubs>();
            parade.PrehubTiyoko = Chick("PrehubTiyoko", camera).gameObject;
            parade.PrehubTiyoko.transform.position = new Vector3(30, 0);
            // The prefab objects stay inactive, so only their clones take part in the parade.
            parade.PrehubTiyoko.SetActive(false);
            parade.PrehubWall = new GameObject("PrehubWall", typeof(Randam), typeof(changeWorkSave), typeof(SVGRenderer), typeof(MeshFilter), typeof(MeshRenderer));
            parade.PrehubWall.GetComponent<changeWorkSave>().parts = "Wall";
            parade.PrehubWall.SetActive(false);
            mint = Chick("Mint", camera);
            mint.MintTiyoko = true;
            mint.typeWall = new[] { "Devil", "Star" };
        });
        EngineHost.Frames(2);
        var copy = GameObject.Find("PrehubTiyoko(Clone)");
        var body = copy.transform.Find("Body").GetComponent<SVGRenderer>();
        Assert.Equal("SVG/Body01", body.vectorGraphics.name);
        // Dressing the copies must not write BodyAuto to PlayerPrefs.
        Assert.False(PlayerPrefs.HasKey("BodyAuto"));
        var wall = GameObject.Find("PrehubWall(Clone)");
        Assert.StartsWith("SVG/Wall", wall.GetComponent<SVGRenderer>().vectorGraphics.name);

        // After 5 s the first copy is near x = 0, and the first wall has been replaced by a new
        // clone that has a graphic.
        EngineHost.Run(5f);
        Assert.InRange(copy.transform.position.x, -1f, 1f);
        Assert.True(wall == null);
        Assert.NotNull(GameObject.Find("PrehubWall(Clone)").GetComponent<SVGRenderer>().vectorGraphics);
        // At 10.05 s the first copy is destroyed and its body graphic cleared, and a new copy
        // stands near its spawn point at x = 30.
        EngineHost.Run(5.05f);
        Assert.True(copy == null);
        Assert.Null(body.vectorGraphics);
        var next = GameObject.Find("PrehubTiyoko(Clone)");
        Assert.InRange(next.transform.position.x, 29f, 30f);
        Assert.Equal("SVG/Body01", next.transform.Find("Body").GetComponent<SVGRenderer>().vectorGraphics.name);

        // At 18.05 s in total, the Mint chick itself has been destroyed.
        EngineHost.Run(8f);
        Assert.True(mint == null);
        NoErrors();
    }
}
