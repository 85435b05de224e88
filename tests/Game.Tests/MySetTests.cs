/*
 * Covers saving the chick's outfit to a numbered slot and putting an outfit on the extra chicks.
 * Chick builds a SlotSave root with one child per StartupScene.Parts entry, each holding an
 * SVGRenderer and a changeWorkSave tagged with that part, and Shows reads back the graphic name a
 * part displays. The first test changes parts by SendMessage, saves them under slot "2", loads the
 * slot picture, restores the slot over a later change, and deletes the slot. The second test wires
 * a StampManagement through reflection with three hidden copies, their buttons and previews, then
 * spawns a copy and resets it.
 */
using System.IO;
using SVGImporter;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MySetTests : World
{
    /// <summary>A chick: SlotSave with its part objects (changeWorkSave on an SVG renderer).</summary>
    static GameObject Chick(string name)
    {
        var chick = new GameObject(name, typeof(SlotSave));
        foreach (var part in StartupScene.Parts)
        {
            var obj = new GameObject(part, typeof(SVGRenderer), typeof(changeWorkSave));
            obj.transform.SetParent(chick.transform);
            obj.GetComponent<changeWorkSave>().parts = part;
        }
        return chick;
    }

    static string Shows(GameObject chick, string part) => chick.transform.Find(part).GetComponent<SVGRenderer>().vectorGraphics.name;

    [Fact]
    public void SaveToASlotLoadItBackAndDeleteIt()
    {
        GameObject tiyoko = null, slot = null, picture = null;
        EngineHost.Build(() =>
        {
            tiyoko = Chick("Tiyoko");
            var myset = new GameObject("MYSET", typeof(MYSETSlot));
            myset.GetComponent<MYSETSlot>().Part = StartupScene.Parts;
            // The slot object is named "2"; the saved keys checked below end in that number.
            slot = new GameObject("2", typeof(SlotChange));
            slot.GetComponent<SlotChange>().Tiyoko = tiyoko;
            slot.GetComponent<SlotChange>().MYSET = myset;
            picture = new GameObject("Picture", typeof(Image), typeof(ChangeSlotSprite));
        });
        EngineHost.Frame();
        // The message reaches the changeWorkSave on the part child and switches that part to the
        // named choice.
        tiyoko.transform.Find("Body").SendMessage("change", "Body02Pink");
        tiyoko.transform.Find("Wall").SendMessage("change", "Devil");

        slot.GetComponent<SlotChange>().SlotTime();
        // Each part is stored under its part name plus the slot number; for example, "Body" in
        // slot 2 gives "Body2".
        Assert.Equal("Body02Pink", PlayerPrefs.GetString("Body2"));
        Assert.Equal("Devil", PlayerPrefs.GetString("Wall2"));
        picture.GetComponent<ChangeSlotSprite>().ChangeSprite(2);
        EngineHost.Frame();
        // The picture loaded for slot 2 is as wide as the screen.
        Assert.Equal(Screen.width, picture.GetComponent<Image>().sprite.texture.width);

        tiyoko.transform.Find("Body").SendMessage("change", "Body07Mint");
        // The later "Body07Mint" choice is not saved to slot 2, so loading the slot must bring
        // back "Body02Pink".
        tiyoko.SendMessage("slotchangeLoad", 2);
        tiyoko.SendMessage("Loadonly");
        // The displayed name is "SVG/" plus the part plus the choice: "SVG/" + "Body" +
        // "Body02Pink".
        Assert.Equal("SVG/BodyBody02Pink", Shows(tiyoko, "Body"));
        // The "BodyAuto" key keeps the unsaved choice even after the slot load.
        Assert.Equal("Body07Mint", PlayerPrefs.GetString("BodyAuto"));

        slot.GetComponent<SlotChange>().DelTime();
        Assert.False(PlayerPrefs.HasKey("Body2"));
        Assert.False(PlayerPrefs.HasKey("Wall2"));
        // Deleting the slot also removes its picture file "2.png" from the persistent data folder.
        Assert.False(File.Exists(Path.Combine(Application.persistentDataPath, "2.png")));
        NoErrors();
    }

    static GameObject Touchrange(GameObject owner)
    {
        // A touch-range child with an SVGRenderer and a TouchrangeFaed, parented to the given
        // owner.
        var range = new GameObject("Touchrange", typeof(SVGRenderer), typeof(TouchrangeFaed));
        range.transform.SetParent(owner.transform);
        return range;
    }

    [Fact]
    public void AnExtraChickWearsItsPresetAndLeavesTheChicksOwnOutfitAlone()
    {
        StampManagement mg = null;
        EngineHost.Build(() =>
        {
            new GameObject("Main Camera", typeof(Camera)) { tag = "MainCamera" };
            new GameObject("Startcheck", typeof(Startcheck));
            mg = new GameObject("StampManagement", typeof(StampManagement)).GetComponent<StampManagement>();
            // Each public SVGRenderer field gets its own renderer object, and each field ending in
            // "buttom" gets a button object; both are named after the field.
            foreach (var f in typeof(StampManagement).GetFields())
            {
                if (f.FieldType == typeof(SVGRenderer)) f.SetValue(mg, new GameObject(f.Name, typeof(SVGRenderer)).GetComponent<SVGRenderer>());
                else if (f.Name.EndsWith("buttom")) f.SetValue(mg, new GameObject(f.Name, typeof(SVGRenderer), typeof(ButtomCS)));
            }
            mg.objChiyoko = Chick("Tiyoko");
            Touchrange(mg.objChiyoko);
            mg.StampCanvas = new GameObject("StampCanvas");
            mg.StampCanvas.SetActive(false);
            mg.pinch = new GameObject("pinch", typeof(PinchInOut));
            mg.pinch.GetComponent<PinchInOut>().Movetiyoko = mg.pinch;
            mg.pinch.GetComponent<PinchInOut>().MyNumber = -1;
            // The copies Pretiyoko1 to Pretiyoko3 are built alike and assigned by name through
            // reflection. Each has physics, a PinchInOut that moves the copy itself, and a touch
            // range, and each starts hidden. Each also comes with a button Tiyoko{n}Button set off
            // and a preview parent whose parts carry SVGColorChange.
            for (int n = 1; n <= 3; n++)
            {
                var pre = Chick("Pretiyoko" + n);
                pre.AddComponent<Rigidbody2D>();
                pre.AddComponent<BoxCollider2D>();
                pre.AddComponent<PinchInOut>().Movetiyoko = pre;
                typeof(StampManagement).GetField("Pretiyoko" + n).SetValue(mg, pre);
                typeof(StampManagement).GetField("Pretiyoko" + n + "Touchrange").SetValue(mg, Touchrange(pre));
                pre.SetActive(false);
                var button = new GameObject("Tiyoko" + n + "Button", typeof(ButtomCS));
                button.GetComponent<ButtomCS>().ON = false;
                typeof(StampManagement).GetField("Tiyoko" + n + "Button").SetValue(mg, button);
                var preview = new GameObject("Tiyokoparent" + n);
                foreach (var part in StartupScene.Parts)
                    new GameObject(part, typeof(SVGRenderer), typeof(SVGColorChange)).transform.SetParent(preview.transform);
                typeof(StampManagement).GetField("Tiyokoparent" + n).SetValue(mg, preview);
            }
        });
        EngineHost.Frame();

        // Spawns a copy and waits a second. The first copy must show the preset's body and wall,
        // while "BodyAuto" still holds the chick's own body.
        mg.TiyokoPrefab(-3);
        EngineHost.Run(1f);
        Assert.Equal("SVG/BodyBody02Pink", Shows(mg.Pretiyoko1, "Body"));
        Assert.Equal("SVG/WallDevil", Shows(mg.Pretiyoko1, "Wall"));
        Assert.Equal("Body07Mint", PlayerPrefs.GetString("BodyAuto"));

        // Reset hides the first copy again and switches its button back on.
        mg.Reset();
        EngineHost.Frame();
        Assert.False(mg.Pretiyoko1.activeSelf);
        Assert.True(mg.Tiyoko1Button.GetComponent<ButtomCS>().ON);
        NoErrors();
    }
}
