/*
 * Builds the sticker screen by hand, with the sticker manager, picker, adder, three extra-chick
 * slots and a bin. The tests then place, reorder, flip and bin stickers and extra chicks, checking
 * the rank arrays StampManagement keeps. BuildScene fills the fields the tests read back (sm,
 * picker, adder, chick, bin). Many StampManagement, Stampselect and Stampchange fields are set by
 * reflection from their names, so a renamed field makes GetField return null and SetValue throw.
 * Piece and Touchrange give each movable piece a disabled PinchInOut and a child named Touchrange,
 * and the tests act on pieces by pointing at world positions read through Pos.
 */
using System;
using System.Linq;
using SVGImporter;
using UnityEngine;
using Xunit;

public class StickerTests : World
{
    /// <summary>
    /// These 23 part names match the 23-entry Type1, Type2 and Type3 arrays given to the picker.
    /// </summary>
    static readonly string[] SetParts = { "Accessorie", "Accessorie2", "BackAccessorie", "Backhair", "Bangs", "Body", "Face",
        "Leftarm", "Lefteye", "Leftfoot", "Leftknee", "Leftshoulder", "Leftitem", "Mouse", "Nose", "Rightarm", "Righteye",
        "Rightfoot", "Rightknee", "Rightshoulder", "Rightitem", "Center", "Bangsline" };

    /// <summary>
    /// These fields are set by BuildScene and read by every test.
    /// </summary>
    StampManagement sm;
    Stampselect picker;
    AddStamp adder;
    GameObject chick, bin;

    static GameObject Make(string name, GameObject parent, params Type[] types)
    {
        var go = new GameObject(name, types);
        if (parent != null) go.transform.SetParent(parent.transform);
        return go;
    }

    /// <summary>
    /// The child is always named Touchrange, and the slot setup and the rank checks find it by that
    /// name.
    /// </summary>
    static GameObject Touchrange(GameObject owner) => Make("Touchrange", owner, typeof(SVGRenderer), typeof(TouchrangeFaed));

    /// <summary>A piece on the canvas: its PinchInOut is switched off (it only takes messages and
    /// pointer events); the pinch on the main chick moves whatever is selected.</summary>
    PinchInOut Piece(GameObject go, GameObject mg)
    {
        var p = go.AddComponent<PinchInOut>();
        p.enabled = false;
        p.checke = 1;
        p.StampMG = mg;
        p.pinch = chick;
        p.tiyoko = chick;
        p.audioSource = go.AddComponent<AudioSource>();
        go.AddComponent<Rigidbody2D>();
        // This adds the Touchrange child that the Pretiyoko setup and the Touchrange list check
        // look up.
        Touchrange(go);
        return p;
    }

    /// <summary>The sticker screen as the scene holds it, with the picker built (MakePrefabs).</summary>
    void BuildScene()
    {
        EngineHost.Build(() =>
        {
            // Camera.main finds this camera through the MainCamera tag. It sits at z -10, looking
            // along +z at the pieces on z 0.
            new GameObject("Main Camera", typeof(Camera)) { tag = "MainCamera" }.transform.position = new Vector3(0, 0, -10);
            var canvas = Make("StampCanvas", null);
            var mg = Make("StampMG", null);
            chick = Make("Tiyoko", null, typeof(Animator), typeof(AudioSource));
            // The main chick starts at (-2, 2). A drag on empty space later moves it by the drag
            // distance.
            chick.transform.position = new Vector3(-2, 2, 0);
            chick.AddComponent<BoxCollider2D>();
            bin = Make("DustBoximage", canvas, typeof(SVGRenderer), typeof(AudioSource));
            bin.AddComponent<DustBoxFead>().audioSource = bin.GetComponent<AudioSource>();
            var ui = Make("UIHideButtom", null, typeof(AudioSource));
            ui.AddComponent<UIDown>().DustBoximage = bin;
            var dust = Make("DustSelector", null);
            // This trigger at (0, 4) is the bin's drop point, so the tests bin a piece by dragging
            // it to (0, 4, 0). It starts inactive.
            dust.transform.position = new Vector3(0, 4, 0);
            dust.AddComponent<BoxCollider2D>().isTrigger = true;
            var ds = dust.AddComponent<DustSelector>();
            ds.StampMG = mg; ds.DustBoximage = bin; ds.tiyoko = chick;
            dust.SetActive(false);

            var pinch = chick.AddComponent<PinchInOut>();
            pinch.tiyoko = pinch.Movetiyoko = pinch.pinch = chick;
            pinch.MyNumber = -1; pinch.checke = 1;
            pinch.StampMG = mg; pinch.DustSelector = dust; pinch.DustBoximage = bin; pinch.UIHideButtom = ui;
            pinch.StampCanvas = pinch.Editcheck = canvas;
            pinch.audioSource = chick.GetComponent<AudioSource>();

            sm = mg.AddComponent<StampManagement>();
            // Every public SVGRenderer field except SVGStamp gets a fresh renderer on its own
            // object, named after the field.
            foreach (var f in typeof(StampManagement).GetFields().Where(f => f.FieldType == typeof(SVGRenderer) && f.Name != "SVGStamp"))
                f.SetValue(sm, Make(f.Name, null, typeof(SVGRenderer)).GetComponent<SVGRenderer>());
            sm.PrefabsStamp = new GameObject[0]; sm.Touchrange = new GameObject[0];
            sm.Layernumber = new int[0]; sm.MyNumberList = new int[0];
            sm.objChiyoko = sm.pinch = chick;
            // MyNumber -1 belongs to the chick's pinch and -2 to the manager. The tests send -3
            // and -4 with TiyokoPrefab to add extra chicks 1 and 2.
            sm.MyNumber = -2;
            sm.TiyokoTouchrange = Touchrange(chick);
            sm.StampCanvas = canvas;
            sm.parentObject = Make("StampParent", null);
            sm.OriginalStamp = Make("OriginalStamp", null, typeof(SVGRenderer), typeof(MeshFilter), typeof(MeshRenderer));
            sm.OriginalStamp.AddComponent<MYSETchange>().Part = "Stamp";
            sm.OriginalStamp.transform.localScale = new Vector3(0.3f, 0.3f, 1);
            // Both originals get a disabled PinchInOut and a Touchrange through Piece before they
            // are deactivated.
            Piece(sm.OriginalStamp, mg);
            sm.OriginalText = Make("OriginalText", null, typeof(MeshRenderer), typeof(TextMesh));
            Make("outline", sm.OriginalText, typeof(MeshRenderer));
            sm.OriginalText.transform.localScale = new Vector3(0.3f, 0.3f, 1);
            Piece(sm.OriginalText, mg);
            sm.OriginalStamp.SetActive(false);
            sm.OriginalText.SetActive(false);
            // The layer and flip buttons are assigned by field name and placed under the canvas.
            foreach (var n in new[] { "Layerupbuttom", "Layerdownbuttom", "Flipbuttom" })
                typeof(StampManagement).GetField(n).SetValue(sm, Make(n, canvas, typeof(SVGRenderer), typeof(ButtomCS)));

            picker = Make("Picker", null).AddComponent<Stampselect>();
            // PickerList under the canvas holds the icons, and the adder is given this same list.
            picker.parentObject = Make("PickerList", canvas);
            picker.Original = Make("Icon", null, typeof(SVGRenderer), typeof(MeshFilter), typeof(MeshRenderer));
            picker.Original.AddComponent<Stampchangesend>().objStampManagement = mg;
            Make("LockRenderer", picker.Original, typeof(SVGRenderer), typeof(MeshFilter), typeof(MeshRenderer));
            picker.Original.SetActive(false);
            picker.Tutorial = Make("Tutorial", null, typeof(Tutorialing));
            picker.Tutorial.GetComponent<Tutorialing>().enabled = false;
            picker.SETOriginal = Make("SETOriginal", null, typeof(SVGRenderer), typeof(MYSETchange), typeof(SVGColorChange));
            picker.SETOriginal.SetActive(false);
            picker.Tiyoko1 = canvas;
            picker.StampType = new[] { "Heart" };
            picker.ADDStampType = new string[0];
            picker.Part = SetParts;
            picker.Type1 = new string[23]; picker.Type2 = new string[23]; picker.Type3 = new string[23];

            adder = mg.AddComponent<AddStamp>();
            adder.ADStamp = new string[0]; adder.ADStampText = new string[0];
            adder.parentObject = picker.parentObject;
            adder.OriginalStamp = Make("NewIcon", null, typeof(SVGRenderer), typeof(Stampchangesend));
            adder.OriginalStamp.AddComponent<MYSETchange>().Part = "Stamp";
            adder.OriginalStamp.GetComponent<Stampchangesend>().objStampManagement = mg;
            Make("Text", adder.OriginalStamp, typeof(TextMesh), typeof(StampText));
            adder.OriginalStamp.SetActive(false);

            // For each n, Piece has to run before the Touchrange lookup, because it creates that
            // child. With n = 2 the names are Pretiyoko2, Pretiyoko2Touchrange, Tiyokoparent2,
            // parentTiyoko2 and Tiyoko2Button. The same SET parent is given to both the manager
            // and the picker.
            for (int n = 1; n <= 3; n++)
            {
                var pre = Make("Pretiyoko" + n, null, typeof(BoxCollider2D), typeof(SlotSave));
                Piece(pre, mg);
                typeof(StampManagement).GetField("Pretiyoko" + n).SetValue(sm, pre);
                typeof(StampManagement).GetField("Pretiyoko" + n + "Touchrange").SetValue(sm, pre.transform.Find("Touchrange").gameObject);
                pre.SetActive(false);
                var parent = Make("SET" + n, canvas);
                typeof(StampManagement).GetField("Tiyokoparent" + n).SetValue(sm, parent);
                typeof(Stampselect).GetField("parentTiyoko" + n).SetValue(picker, parent);
                typeof(StampManagement).GetField("Tiyoko" + n + "Button").SetValue(sm, Make("Tiyoko" + n + "Button", canvas, typeof(SVGRenderer), typeof(ButtomCS)));
            }
        });
        EngineHost.Frame();
        // MakePrefabs is sent after the first frame, and two more frames pass before a test
        // starts. The tests then find icons in PickerList by name.
        picker.SendMessage("MakePrefabs");
        EngineHost.Frames(2);
    }

    static Vector3 Pos(GameObject go) => go.transform.position;

    [Fact]
    public void PlaceReorderAndBinStickers_TheRanksStayConsistentAndTheRestCanBeTouched()
    {
        BuildScene();
        // Cancellation and CancellationText add a Star icon, whose Text child reads New!, to the
        // shared list next to Heart from StampType.
        adder.Cancellation("Star");
        adder.CancellationText("New!");
        adder.StampSet();
        var list = picker.parentObject.transform;
        Assert.Equal("New!", list.Find("Star").Find("Text").GetComponent<TextMesh>().text);
        list.Find("Heart").SendMessage("StampON");
        list.Find("Star").SendMessage("StampON");
        sm.SendMessage("TextON");
        EngineHost.Run(1f);
        // PrefabsStamp keeps placement order: Heart, then Star, then the piece placed by TextON.
        GameObject heart = sm.PrefabsStamp[0], star = sm.PrefabsStamp[1], text = sm.PrefabsStamp[2];
        Assert.Equal(new[] { "Heart", "Star", "Text" }, sm.PrefabsStamp.Select(s => s.name));
        // Ranks after three placements are Heart 3, Star 2 and Text 0, with the main chick at 4.
        Assert.Equal(new[] { 3, 2, 0 }, sm.Layernumber);
        Assert.Equal(4, sm.Tiyokonumber);

        // Move the front two apart (a touch brings Star forward), then touch Heart and send it back twice.
        Drag(Pos(text), new Vector3(-1.2f, -2, 0));
        Drag(Pos(star), new Vector3(1.2f, -2, 0));
        Assert.Equal(-1.2f, Pos(text).x, 3);
        // After the two drags the ranks are Heart 3, Star 0 and Text 1, and two LayerDown messages
        // on the tapped Heart leave them unchanged.
        Assert.Equal(new[] { 3, 0, 1 }, sm.Layernumber);
        EngineHost.Tap(Pos(heart));
        sm.SendMessage("LayerDown");
        sm.SendMessage("LayerDown");
        Assert.Equal(new[] { 3, 0, 1 }, sm.Layernumber);
        sm.SendMessage("StampFlip");
        EngineHost.Run(0.5f);
        // StampFlip turns the selected Heart to y 180 within 0.5 s.
        Assert.Equal(180f, heart.transform.eulerAngles.y, 3);

        // With the layers locked, take Heart up (the bin shows) and drop it in the bin.
        sm.SendMessage("LayerLockChange");
        // The first drag lifts Heart to the origin, and the second drops it on the trigger at (0,
        // 4).
        Drag(Pos(heart), Vector3.zero);
        Drag(Vector3.zero, new Vector3(0, 4, 0));
        EngineHost.Frame();
        // Unity's == overload makes a destroyed object compare equal to null.
        Assert.True(heart == null);
        Assert.Equal(1, bin.GetComponent<AudioSource>().playCount);
        // Removing Heart closes the gap: the list and ranks shrink to Star 0 and Text 1, and the
        // chick number falls from 4 to 3. Touchrange keeps the same order as PrefabsStamp.
        Assert.Equal(new[] { star, text }, sm.PrefabsStamp);
        Assert.Equal(new[] { 0, 1 }, sm.Layernumber);
        Assert.Equal(3, sm.Tiyokonumber);
        Assert.Equal(sm.PrefabsStamp.Select(s => s.transform.Find("Touchrange").gameObject), sm.Touchrange);

        // With the lock off, a tap reorders the pieces. Tapping Text gives Star 2 and Text 0, and
        // tapping Star then gives Star 0 and Text 1.
        sm.SendMessage("LayerLockChange");
        EngineHost.Tap(Pos(text));
        Assert.Equal(new[] { 2, 0 }, sm.Layernumber);
        EngineHost.Tap(Pos(star));
        Assert.Equal(new[] { 0, 1 }, sm.Layernumber);
        NoErrors();
    }

    [Fact]
    public void ExtraChicks_DeletingOrClearingKeepsTheMainChickRankAndBrightensThePreview()
    {
        BuildScene();
        // BuildScene adds no Accessorie2 child to SET1 by hand, so this lookup depends on
        // MakePrefabs. Adding chick 1 with -3 dims that part to red 0.6 and sets the main chick's
        // number to 15.
        var accessorie2 = sm.Tiyokoparent1.transform.Find("Accessorie2").GetComponent<SVGRenderer>();
        sm.SendMessage("TiyokoPrefab", -3);
        EngineHost.Run(1f);
        Assert.Equal(0.6f, accessorie2.color.r, 3);
        Assert.Equal(15, sm.Tiyokonumber);

        // Chick 1 goes behind the main chick and is binned: the main chick stays at the front,
        // chick 1 goes off and the next drag on empty space moves the main chick.
        sm.SendMessage("LayerDown");
        // After LayerDown the main chick holds 0 and chick 1 holds 15.
        Assert.Equal(new[] { 0, 15 }, new[] { sm.Tiyokonumber, sm.Pretiyoko1number });
        sm.SendMessage("LayerLockChange");
        Drag(Pos(sm.Pretiyoko1), Vector3.zero);
        Drag(Vector3.zero, new Vector3(0, 4, 0));
        EngineHost.Frame();
        // Binning chick 1 sets its number to -1, restores red to 1 and deactivates it.
        Assert.Equal(new[] { 0, -1 }, new[] { sm.Tiyokonumber, sm.Pretiyoko1number });
        Assert.Equal(1f, accessorie2.color.r, 3);
        Assert.False(sm.Pretiyoko1.activeSelf);
        // A one-unit drag to the right on empty space moves the main chick from (-2, 2) to (-1,
        // 2).
        Drag(new Vector3(3, -2, 0), new Vector3(4, -2, 0));
        Assert.Equal(new Vector3(-1, 2, 0), Pos(chick));

        // Fourteen ranks in front of the main chick: moving it up takes the sticker's place,
        // not that of the absent chick 1.
        for (int k = 0; k < 14; k++) sm.SendMessage("StampON", "Heart");
        EngineHost.Run(1f);
        EngineHost.Tap(Pos(chick));
        sm.SendMessage("LayerUp");
        Assert.Equal(new[] { 13, -1, 28 }, new[] { sm.Tiyokonumber, sm.Pretiyoko1number, sm.Layernumber[0] });

        var accessorie2b = sm.Tiyokoparent2.transform.Find("Accessorie2").GetComponent<SVGRenderer>();
        // -4 adds chick 2 and dims SET2's Accessorie2. Reset restores it, removes every object
        // tagged prefabsStamp, sets i and the chick number to 0, and sets chick 2 to -1.
        sm.SendMessage("TiyokoPrefab", -4);
        Assert.Equal(0.6f, accessorie2b.color.r, 3);
        sm.SendMessage("Reset");
        EngineHost.Frame();
        Assert.Equal(1f, accessorie2b.color.r, 3);
        Assert.Empty(GameObject.FindGameObjectsWithTag("prefabsStamp"));
        Assert.Equal(new[] { 0, 0, -1 }, new[] { sm.i, sm.Tiyokonumber, sm.Pretiyoko2number });
        // The same chick is added again after the clear, as the first time.
        sm.SendMessage("TiyokoPrefab", -4);
        EngineHost.Run(1f);
        Assert.True(sm.Pretiyoko2.GetComponent<BoxCollider2D>().isTrigger);
        NoErrors();
    }

    [Fact]
    public void CheckFillsTheLowestFreeSlotAndTheStickerIsDraggedIn()
    {
        BuildScene();
        // The icon texture is registered as "Iconstamp" + type, which here gives IconstampHeart.
        var tex = new Texture2D(4, 4);
        EngineHost.RegisterAsset("IconstampHeart", tex);
        Stampchange slots = null;
        EngineHost.Build(() =>
        {
            slots = Make("StampList", null, typeof(UnityEngine.UI.Image)).AddComponent<Stampchange>();
            slots.type = "Heart";
            slots.UI = Make("UI", null, typeof(Animator), typeof(AnimatorOnUI));
            slots.objSave = Make("objSave", null, typeof(StampSave));
            slots.LayerSelectobj = sm.gameObject;
            // n.ToString("00") gives two-digit names, so n = 2 sets Stampobj02 and IconStampobj02.
            // Every icon starts with its button off.
            for (int n = 1; n <= 10; n++)
            {
                var sticker = Make("Stamp" + n, null, typeof(SVGRenderer), typeof(PinchInOut));
                sticker.AddComponent<MYSETchange>().Part = "Stamp";
                sticker.GetComponent<PinchInOut>().enabled = false;
                sticker.SetActive(false);
                var icon = Make("Icon" + n, null, typeof(UnityEngine.UI.Image), typeof(Stampchange), typeof(ButtomCS));
                icon.GetComponent<Stampchange>().type = "Heart";
                icon.GetComponent<ButtomCS>().ON = false;
                typeof(Stampchange).GetField("Stampobj" + n.ToString("00")).SetValue(slots, sticker);
                typeof(Stampchange).GetField("IconStampobj" + n.ToString("00")).SetValue(slots, icon);
            }
        });
        EngineHost.Frame();

        // Three checks fill slots 1 to 3, and false02 then frees slot 2 and writes S2 as 0.
        slots.check(); slots.check(); slots.check();
        slots.false02();
        Assert.Equal(0, PlayerPrefs.GetInt("S2"));
        // The pointer is held at world (0, -4) before the next check. That check takes slot 2, the
        // lowest free one, and sets SS to 2 and S2 back to 1. It turns icon 2 on with the
        // registered texture, parks Stampobj02 at x -200 and leaves S4 false.
        EngineHost.PointerDown(EngineHost.ScreenOf(new Vector3(0, -4, 0)));
        slots.check();
        Assert.Equal(new[] { true, true, true, false }, new[] { slots.S1, slots.S2, slots.S3, slots.S4 });
        Assert.Equal(2, slots.SS);
        Assert.Equal(1, PlayerPrefs.GetInt("S2"));
        Assert.True(slots.IconStampobj02.GetComponent<ButtomCS>().ON);
        Assert.Same(tex, slots.IconStampobj02.GetComponent<UnityEngine.UI.Image>().sprite.texture);
        Assert.Equal(-200f, Pos(slots.Stampobj02).x);

        // Moving the pointer to (1, 1), then Draging, release and DragEnd bring sticker 2 to (1,
        // 1). Sticker 4 stays inactive.
        EngineHost.PointerMove(EngineHost.ScreenOf(new Vector3(1, 1, 0)));
        slots.Draging();
        EngineHost.PointerUp();
        slots.DragEnd();
        Assert.Equal(1f, Pos(slots.Stampobj02).x, 3);
        Assert.Equal(1f, Pos(slots.Stampobj02).y, 3);
        Assert.False(slots.Stampobj04.activeSelf);
        NoErrors();
    }
}
