/*
 * Drives the dress-up screen. Scene builds the chick and its parts, the dress-up canvas, a colour
 * picker template, a card template with a lock overlay, the random dresser and one Partsselect
 * tab, wiring their fields by reflection through Join. OpenTab makes the cards and lays them in a
 * row, and TapCard presses them by world position through EngineHost.Tap. The instance fields are
 * set by Scene and read by every helper, so Scene must run before the others in each world,
 * including after each Restart. Tests then check each part's SVG, the Auto and Unlock PlayerPrefs
 * keys, and where the selection markers sit.
 */
using System.Linq;
using SVGImporter;
using UnityEngine;
using UnityStandardAssets.ImageEffects;
using Xunit;

public class DressupTests : World
{
    /// <summary>
    /// Set by Scene on each build; after a Restart they refer to the new world only once Scene has
    /// run again.
    /// </summary>
    GameObject tiyoko, canvas, content, gameCheck, star, cam;

    /// <summary>Joins a component as the scene does: GameObject fields named after a part point at
    /// the chick's part, string arrays left unset are empty (as the engine serializes them), then the
    /// given fields.</summary>
    void Join(Component c, params (string name, object value)[] fields)
    {
        // Every public field of the component's runtime type is tried. A GameObject field named
        // like a chick part, such as Body or Lefteye, gets that child of tiyoko, and a null string
        // array becomes empty. tiyoko must already be set, or Find throws.
        foreach (var f in c.GetType().GetFields())
        {
            var part = tiyoko.transform.Find(f.Name);
            if (f.FieldType == typeof(GameObject) && part != null) f.SetValue(c, part.gameObject);
            if (f.FieldType == typeof(string[]) && f.GetValue(c) == null) f.SetValue(c, new string[0]);
        }
        // The given pairs are applied last, so they override the part wiring. A name that is not a
        // public field makes GetField return null and SetValue throw.
        foreach (var (name, value) in fields) c.GetType().GetField(name).SetValue(c, value);
    }

    /// <summary>
    /// Deactivates and returns the object, so an inactive template can be built inline.
    /// </summary>
    static GameObject Off(GameObject go) { go.SetActive(false); return go; }

    /// <summary>The dress-up screen: the chick, the dress-up canvas with its marker, the random
    /// dresser (every pool "07"), and one Partsselect tab whose cards copy a card template (with its
    /// lock overlay) that taps to dress and to open the colour picker.</summary>
    Partsselect Scene(string kind, string[] types, string[][] colors, string[] addTypes, string[][] addColors)
    {
        Partsselect tab = null;
        EngineHost.Build(() =>
        {
            // Tagged MainCamera and placed at z -10, facing +z. Its MotionBlur lets the tests
            // check that dressing turns blur off.
            cam = new GameObject("Main Camera", typeof(Camera), typeof(MotionBlur)) { tag = "MainCamera" };
            cam.transform.position = new Vector3(0, 0, -10);
            tiyoko = new GameObject("Tiyoko");
            // One child for each StartupScene.Parts name, each with an SVGRenderer for Svg to read
            // and a changeWorkSave given its part name.
            foreach (var p in StartupScene.Parts)
            {
                var o = new GameObject(p, typeof(SVGRenderer), typeof(changeWorkSave));
                o.transform.SetParent(tiyoko.transform);
                o.GetComponent<changeWorkSave>().parts = p;
            }
            star = Off(new GameObject("ShinyStar"));
            canvas = new GameObject("DressUpCanvas", typeof(SelectionMove));
            // Content is a Tabs object holding one child named after the tab's kind; the first
            // test finds the TabSelection marker under that child.
            var tabs = new GameObject("Tabs");
            new GameObject(kind).transform.SetParent(tabs.transform);
            Join(canvas.GetComponent<SelectionMove>(), ("OriginalSelection", Off(new GameObject("Selection"))), ("Content", tabs));
            gameCheck = Off(new GameObject("GameCheck", typeof(AuthorizationCheckMove)));

            // The colour picker template is an inactive ColorVariation whose Original is one
            // inactive swatch. The swatch's ButtomCS is set to send ColorChange to the swatch
            // itself, drawn through SVGImage rather than an SVG renderer.
            var picker = Off(new GameObject("ColorVariation", typeof(ColorVariation)));
            var swatch = new GameObject("Swatch", typeof(SpriteColorVariationChange), typeof(SVGImage), typeof(BoxCollider2D), typeof(ButtomCS));
            swatch.transform.SetParent(picker.transform);
            Join(swatch.GetComponent<SpriteColorVariationChange>(), ("objmaincamera", cam), ("DressUpCanvas", canvas));
            Join(swatch.GetComponent<ButtomCS>(), ("SVGON", false), ("SVGImageON", true), ("Obj", new[] { swatch }), ("Method", new[] { "ColorChange" }));
            Join(picker.GetComponent<ColorVariation>(), ("Original", Off(swatch)), ("parentObject", picker));

            var card = Off(new GameObject("Card", typeof(TypeChange), typeof(SVGRenderer), typeof(MeshFilter), typeof(MeshRenderer), typeof(Animator), typeof(BoxCollider2D), typeof(ButtomCS)));
            Join(card.GetComponent<TypeChange>(), ("objmaincamera", cam), ("DressUpCanvas", canvas), ("ETCCanvas", new GameObject("ETCCanvas")),
                ("OriginalColorVariation", picker), ("ShinyStar", star), ("GameCheck", gameCheck));
            // Obj and Method are parallel arrays, both aimed at the card. The tests then see
            // Partschange dress the chick and ColorVariationPrefab open the picker under
            // ETCCanvas.
            Join(card.GetComponent<ButtomCS>(), ("Obj", new[] { card, card }), ("Method", new[] { "Partschange", "ColorVariationPrefab" }));
            var locker = new GameObject("LockRenderer", typeof(SVGRenderer), typeof(MeshFilter), typeof(MeshRenderer), typeof(BoxCollider2D), typeof(ButtomCS));
            locker.transform.SetParent(card.transform);
            // At local z -1, the overlay lies in front of the card as seen from the camera at z
            // -10. A tap on a locked card reaches GameReminder, which the third test sees as
            // GameCheck turning active.
            locker.transform.localPosition = new Vector3(0, 0, -1);
            Join(locker.GetComponent<ButtomCS>(), ("Obj", new[] { card }), ("Method", new[] { "GameReminder" }));

            var random = new GameObject("Randam", typeof(Randam)).GetComponent<Randam>();
            Join(random, ("DressUpCanvas", canvas), ("objmaincamera", cam), ("ShinyStar", star));
            // Every Randam field starting with type becomes a pool holding only "07"; the fourth
            // test sees unlocked extras appended to these pools.
            foreach (var f in typeof(Randam).GetFields().Where(f => f.Name.StartsWith("type"))) f.SetValue(random, new[] { "07" });
            content = new GameObject("Content");
            // Scaled to 0.01. OpenTab places the cards by world position, so this scale changes
            // their size, not where taps land.
            content.transform.localScale = Vector3.one * 0.01f;
            tab = new GameObject("Tab" + kind, typeof(Partsselect)).GetComponent<Partsselect>();
            Join(tab, ("Original", card), ("parentObject", content), ("ScrollView", new GameObject("ScrollView", typeof(TabMove), typeof(SVGRenderer))),
                ("DressUpCanvas", canvas), ("TabContent", canvas), ("Randam", random.gameObject), ("Parts", kind), ("Type", types), ("ADDType", addTypes));
            // "00" formats the index with two digits, so colors[0] goes to Color00 and colors[1]
            // to Color01; the next line does the same for ADDColor.
            for (int i = 0; i < colors.Length; i++) typeof(Partsselect).GetField("Color" + i.ToString("00")).SetValue(tab, colors[i]);
            for (int i = 0; i < addColors.Length; i++) typeof(Partsselect).GetField("ADDColor" + i.ToString("00")).SetValue(tab, addColors[i]);
            // Every field starting with Tab except TabContent becomes the tab's own object;
            // TabContent stays the canvas given by Join above.
            foreach (var f in typeof(Partsselect).GetFields().Where(f => f.Name.StartsWith("Tab") && f.Name != "TabContent")) f.SetValue(tab, tab.gameObject);
        });
        // One frame lets the built objects start before the caller opens the tab.
        EngineHost.Frame();
        return tab;
    }

    /// <summary>A tap on the tab builds its cards; they are laid out in a row, as the scroll
    /// view's layout would.</summary>
    void OpenTab(Partsselect tab)
    {
        // Partschange, sent as a message, makes one card per type and per extra under content.
        // After two frames the cards are placed 1.5 apart from x -3: the first at -3, the second
        // at -1.5.
        tab.SendMessage("Partschange");
        EngineHost.Frames(2);
        for (int i = 0; i < content.transform.childCount; i++) content.transform.GetChild(i).position = new Vector3(i * 1.5f - 3, 0, 0);
    }

    /// <summary>
    /// Taps the card found by its type name, then plays 0.3 seconds for the response.
    /// </summary>
    void TapCard(string type) { EngineHost.Tap(content.transform.Find(type).position); EngineHost.Run(0.3f); }

    /// <summary>
    /// Gives the name of the part's vector graphic, or null while it has none, as for the undressed
    /// eye in the third test.
    /// </summary>
    string Svg(string part) => tiyoko.transform.Find(part).GetComponent<SVGRenderer>().vectorGraphics?.name;

    /// <summary>
    /// The first child of ETCCanvas, which is the picker opened by the last card tap; the first
    /// test shows that a one-colour card opens none.
    /// </summary>
    Transform Picker() => GameObject.Find("ETCCanvas").transform.GetChild(0);

    /// <summary>A new world with a tab of one item in two colours: its card, then the second swatch.</summary>
    void PickSecondColour(string kind, string type)
    {
        // Restart followed by Scene replaces every field. The tapped card dresses with its first
        // colour, and the second swatch switches to Snow.
        Restart();
        OpenTab(Scene(kind, new[] { type }, new[] { new[] { "Cocoa", "Snow" } }, new string[0], new string[0][]));
        TapCard(type);
        EngineHost.Tap(Picker().GetComponentsInChildren<SVGImage>()[1].transform.position);
        EngineHost.Run(0.3f);
    }

    [Fact]
    public void ATabBuildsItsCardsAndATapDressesTheChickAndMovesTheMarkers()
    {
        OpenTab(Scene("Body", new[] { "Body01", "Body02" }, new[] { new[] { "Pink", "Blue" }, new[] { "Mint" } }, new string[0], new string[0][]));
        // Two types give two cards, and the TabSelection marker goes under the Tabs child named
        // Body.
        Assert.Equal(2, content.transform.childCount);
        Assert.Equal("Body", GameObject.FindWithTag("TabSelection").transform.parent.name);

        TapCard("Body02");
        // Body02 has the single colour Mint. The graphic is SVG/ plus part, type and colour,
        // BodyAuto saves type and colour, and no picker opens under ETCCanvas.
        Assert.Equal("SVG/BodyBody02Mint", Svg("Body"));
        Assert.Equal("Body02Mint", PlayerPrefs.GetString("BodyAuto"));
        Assert.Equal("Body02", GameObject.FindWithTag("Selection").transform.parent.name);
        Assert.Equal(0, GameObject.Find("ETCCanvas").transform.childCount);
        Assert.False(cam.GetComponent<MotionBlur>().enabled);

        var icons = new GameObject("TabiconAnimation", typeof(TabiconAnimation)).GetComponent<TabiconAnimation>();
        // Each GameObject field of TabiconAnimation gets an icon with an Animator, whose history
        // the asserts read in order.
        foreach (var f in typeof(TabiconAnimation).GetFields().Where(f => f.FieldType == typeof(GameObject)))
            f.SetValue(icons, new GameObject(f.Name, typeof(Animator), typeof(AnimatorOnTabicon)));
        icons.Animationstartcheck("Face");
        icons.Animationendcheck();
        icons.Animationendcheck();
        Assert.Equal(new[] { "start" }, icons.IconBody.GetComponent<Animator>().history);
        Assert.Equal(new[] { "end", "start" }, icons.IconFace.GetComponent<Animator>().history);
        NoErrors();
    }

    [Fact]
    public void ThePickerShowsTheItemsColoursAndASwatchRecoloursBothEyesTheArmsKneesAndCenterOrTheBangsline()
    {
        OpenTab(Scene("Eye", new[] { "Eye01" }, new[] { new[] { "Pink", "Blue" } }, new string[0], new string[0][]));
        // The card dresses with its first colour, Pink, and the picker lists one swatch per colour
        // in the order given.
        TapCard("Eye01");
        Assert.Equal("SVG/LefteyeEye01Pink", Svg("Lefteye"));
        var swatches = Picker().GetComponentsInChildren<SVGImage>();
        Assert.Equal(new[] { "Icon/Color/Pink", "Icon/Color/Blue" }, swatches.Select(s => s.vectorGraphics.name));

        // The second swatch recolours both eyes and saves RighteyeAuto, while the Selection marker
        // stays on the Eye01 card.
        EngineHost.Tap(swatches[1].transform.position);
        EngineHost.Run(0.3f);
        Assert.Equal("SVG/LefteyeEye01Blue", Svg("Lefteye"));
        Assert.Equal("SVG/RighteyeEye01Blue", Svg("Righteye"));
        Assert.Equal("Eye01Blue", PlayerPrefs.GetString("RighteyeAuto"));
        Assert.Equal("Eye01", GameObject.FindWithTag("Selection").transform.parent.name);
        NoErrors();

        PickSecondColour("Arm", "Skin05");
        // For the Arm tab, one swatch recolours all five parts: both arms, both knees and Center.
        Assert.All(new[] { "Leftarm", "Rightarm", "Leftknee", "Rightknee", "Center" }, p => Assert.Equal("SVG/" + p + "Skin05Snow", Svg(p)));
        PickSecondColour("Bangsline", "Line02");
        Assert.Equal("SVG/BangslineLine02Snow", Svg("Bangsline"));
        NoErrors();
    }

    [Fact]
    public void ALockedExtraCardOpensOnceItsUnlockKeyIsSetAndItsPickerShowsOnlyUnlockedColours()
    {
        var tab = Scene("Eye", new[] { "Eye01" }, new[] { new[] { "Pink" } }, new[] { "Eye09" }, new[] { new[] { "Silver", "Gold", "Ruby" } });
        OpenTab(tab);
        // Eye09 is an extra with no unlock key, so the tap opens GameCheck and leaves the left eye
        // undressed.
        TapCard("Eye09");
        Assert.True(gameCheck.activeSelf);
        Assert.Null(Svg("Lefteye"));

        // Unlock keys are Unlock plus part, type and colour. With Gold and Ruby unlocked,
        // reopening the tab rebuilds Eye09 without its lock overlay.
        PlayerPrefs.SetInt("UnlockEyeEye09Gold", 1);
        PlayerPrefs.SetInt("UnlockEyeEye09Ruby", 1);
        OpenTab(tab);
        Assert.Null(content.transform.Find("Eye09").Find("LockRenderer"));
        TapCard("Eye09");
        // Silver stays locked, so the card dresses with Gold, its first unlocked colour, and the
        // picker offers only Gold and Ruby.
        Assert.Equal("SVG/LefteyeEye09Gold", Svg("Lefteye"));
        Assert.Equal(new[] { "Gold", "Ruby" }, Picker().GetComponentsInChildren<SpriteColorVariationChange>().Select(s => s.Color));
        NoErrors();
    }

    [Fact]
    public void ARandomOutfitGivesEveryPartATypeFromItsPoolAndOnlyUnlockedExtrasJoinThePool()
    {
        PlayerPrefs.SetInt("UnlockBodyBody09Gold", 1);
        PlayerPrefs.SetInt("UnlockAccessorieHalo07Gold", 1);
        Scene("Body", new[] { "Body01" }, new[] { new[] { "Pink" } }, new[] { "Body09" }, new[] { new[] { "Silver", "Gold" } });
        var random = Object.FindObjectOfType<Randam>();
        // This second tab is joined after Scene, so tiyoko's parts are wired. After one frame,
        // each pool holds "07" followed by its unlocked extra as type plus colour: only Gold of
        // Body09's two colours.
        Join(new GameObject("TabAccessorie2", typeof(Partsselect)).GetComponent<Partsselect>(),
            ("Randam", random.gameObject), ("Parts", "Accessorie2"), ("ADDType", new[] { "Halo07" }), ("ADDColor00", new[] { "Silver", "Gold" }));
        EngineHost.Frame();
        Assert.Equal(new[] { "07", "Body09Gold" }, random.typeBody);
        Assert.Equal(new[] { "07", "Halo07Gold" }, random.typeAccessorie2);

        UnityEngine.Random.InitState(3); // this seed draws both extras
        random.SendMessage("RandamChange");
        EngineHost.Run(0.2f);
        // Every other part gets its pool's single entry, so the graphic is SVG/ plus the part name
        // plus 07.
        foreach (var p in StartupScene.Parts.Where(p => p != "Body" && p != "Accessorie2"))
            Assert.Equal("SVG/" + p + "07", Svg(p));
        Assert.Equal("SVG/BodyBody09Gold", Svg("Body"));
        Assert.Equal("SVG/Accessorie2Halo07Gold", Svg("Accessorie2"));
        // The random outfit is saved too: WallAuto holds 07, and the canvas records ArmType 07.
        Assert.Equal("07", PlayerPrefs.GetString("WallAuto"));
        Assert.Equal("07", canvas.GetComponent<SelectionMove>().ArmType);
        Assert.False(cam.GetComponent<MotionBlur>().enabled);
        NoErrors();
    }

    [Fact]
    public void APresetChangesEveryPartAndTheLuckySetPreviewsCarryTheSavedSets()
    {
        // With no types, Scene only supplies the chick, camera and canvas for the preset.
        Scene("Body", new string[0], new string[0][], new string[0], new string[0][]);
        var preset = new GameObject("Preset", typeof(TypeAllChange)).GetComponent<TypeAllChange>();
        Join(preset, ("objmaincamera", cam), ("DressUpCanvas", canvas), ("ShinyStar", star));
        // Setting every type field of TypeAllChange to 05 dresses each part as SVG/ plus the part
        // name plus 05.
        foreach (var f in typeof(TypeAllChange).GetFields().Where(f => f.Name.StartsWith("type"))) f.SetValue(preset, "05");
        preset.SendMessage("PartsAllchange");
        EngineHost.Run(0.3f);
        Assert.All(StartupScene.Parts, p => Assert.Equal("SVG/" + p + "05", Svg(p)));
        Assert.Equal("05", canvas.GetComponent<SelectionMove>().WallType);

        // Saved sets are keyed by part plus set number: Body2 is Body in set 2, and Accessorie23
        // is Accessorie2 in set 3.
        PlayerPrefs.SetString("Body2", "Body02Pink");
        PlayerPrefs.SetString("Accessorie23", "RibbonBigMint");
        var select = new GameObject("Stampselect", typeof(Stampselect)).GetComponent<Stampselect>();
        var set = Off(new GameObject("SET", typeof(MYSETchange), typeof(SVGRenderer), typeof(MeshFilter), typeof(MeshRenderer)));
        // Part lists 23 names, and each Type array holds 23 slots, one per name.
        Join(select, ("SETOriginal", set), ("Tiyoko1", new GameObject("Tiyoko1")), ("parentTiyoko1", new GameObject("Set1")),
            ("parentTiyoko2", new GameObject("Set2")), ("parentTiyoko3", new GameObject("Set3")),
            ("Part", new[] { "Accessorie", "Accessorie2", "BackAccessorie", "Backhair", "Bangs", "Body", "Face", "Leftarm", "Lefteye", "Leftfoot", "Leftknee",
                "Leftshoulder", "Leftitem", "Mouse", "Nose", "Rightarm", "Righteye", "Rightfoot", "Rightknee", "Rightshoulder", "Rightitem", "Center", "Bangsline" }),
            ("Type1", new string[23]), ("Type2", new string[23]), ("Type3", new string[23]));
        select.SendMessage("SETLoad");
        EngineHost.Frames(2);
        // SETLoad fills the three set previews. Set 3's Accessorie2 child shows
        // SVG/AccessorieRibbonBigMint, without the 2, and set 1 gets one child per listed part.
        Assert.Equal("SVG/BodyBody02Pink", select.parentTiyoko2.transform.Find("Body").GetComponent<SVGRenderer>().vectorGraphics.name);
        Assert.Equal("SVG/AccessorieRibbonBigMint", select.parentTiyoko3.transform.Find("Accessorie2").GetComponent<SVGRenderer>().vectorGraphics.name);
        Assert.Equal(23, select.parentTiyoko1.transform.childCount);
        NoErrors();
    }
}
