/*
 * Builds a feeding scene inside EngineHost and plays it through with simulated pointer input and
 * simulated time. BuildFeeding creates the camera, the chick with its Animator and EventMotion, a
 * trigger collider that acts as the mouth, and the food on a scaled canvas at its dish slot. It
 * then wires FoodDrag, FoodControl and Unrock to these objects, and it must run before DragFood or
 * AtDish, which read the fields it fills. The tests check animator flags, where the food ends up,
 * and what the rank-up unlocks, including after a Restart rebuilds the scene.
 */
using System.Linq;
using SVGImporter;
using UnityEngine;
using Xunit;

public class FeedingTests : World
{
    /// <summary>
    /// Filled by BuildFeeding so the helpers and assertions can reach scene objects after the build
    /// callback has returned.
    /// </summary>
    FoodDrag food;
    GameObject mouth, itemGet, chick, icons, stickers, items;

    void BuildFeeding()
    {
        EngineHost.Build(() =>
        {
            var cam = new GameObject("Main Camera", typeof(Camera)) { tag = "MainCamera" };
            cam.transform.position = new Vector3(0, 0, -10);
            cam.GetComponent<Camera>().orthographicSize = 25;
            chick = new GameObject("Tiyoko", typeof(Animator));
            var motion = chick.AddComponent<EventMotion>();
            motion.tiyokobj = chick;
            motion.StartMotion = new[] { "start" };
            mouth = new GameObject("EatCollider", typeof(CircleCollider2D));
            mouth.GetComponent<CircleCollider2D>().isTrigger = true;
            // The mouth is a trigger at (0, 4): a drag ending there feeds the chick, and a drop
            // anywhere else sends the food back.
            mouth.transform.position = new Vector3(0, 4, 0);

            // The food canvas puts the dish slot (150, -150) at (0, -18), where ReturnFoodUPEnd sends the food.
            var canvas = new GameObject("FoodCanvas");
            canvas.transform.position = new Vector3(-12, -6, 0);
            canvas.transform.localScale = new Vector3(0.08f, 0.08f, 1);
            var dish = new GameObject("DishImg", typeof(DishImg));
            var foodObj = new GameObject("Food", typeof(SVGRenderer), typeof(FoodChange), typeof(BoxCollider2D), typeof(Rigidbody2D), typeof(AudioSource));
            foreach (var g in new[] { dish, foodObj })
            {
                g.transform.SetParent(canvas.transform, false);
                g.GetComponent<RectTransform>().anchoredPosition = new Vector2(150, -150);
            }
            // The food's world scale is 40 × 0.08 = 3.2 units, because it sits under the canvas.
            foodObj.transform.localScale = new Vector3(40, 40, 1);
            itemGet = new GameObject("ItemGet", typeof(SVGRenderer), typeof(ItemGet));
            itemGet.SetActive(false);
            var slider = new GameObject("EXPSlider", typeof(EXPSliderAnime));

            food = foodObj.AddComponent<FoodDrag>();
            food.objchiyoko = chick; food.MainCamera = cam; food.EatCollider = mouth; food.EXPSlider = slider;
            food.DishImgs = dish; food.ItemGet = itemGet; food.FoodCanvas = canvas;
            food.chiyokoanimator = chick.GetComponent<Animator>();
            // One AudioSource serves all four sound slots.
            food.audioSourceDrag = food.audioSourceIn = food.audioSourceOut = food.audioSourceEat = foodObj.GetComponent<AudioSource>();
            food.can = true;

            var control = cam.AddComponent<FoodControl>();
            control.Food = foodObj; control.EXPSlider = slider; control.chiyokoanimator = food.chiyokoanimator;
            control.LikesAndDislikesMotion = new[] { "Like", "Dislike" };
            control.FoodName = "Onigiri";
            // With this value, the first test expects no rank-up after one feeding and a rank-up
            // after the second.
            control.NextEXP = 2;

            // Rank 1 unlocks a body and a sticker.
            var unrock = cam.AddComponent<Unrock>();
            // Every public Unrock field whose name starts with "Add" first gets a one-entry array,
            // so each unlock list has an entry at index 0. The next two lines then replace the
            // body and sticker lists and their texts.
            foreach (var f in typeof(Unrock).GetFields().Where(f => f.Name.StartsWith("Add")))
                f.SetValue(unrock, new[] { "" });
            unrock.AddBody = new[] { "Body03" }; unrock.AddBodyText = new[] { "" };
            unrock.AddStamp = new[] { "Cake" }; unrock.AddStampText = new[] { "Yummy" };
            icons = unrock.DressUpCanvas = new GameObject("DressUpCanvas");
            unrock.IconBody = new GameObject("IconBody");
            unrock.IconBody.transform.SetParent(icons.transform);
            var body = unrock.IconBody.AddComponent<Partsselect>();
            // The body picker starts with only "Body01", so finding "Body03" later shows that the
            // unlock added it.
            body.Parts = "Body"; body.Type = new[] { "Body01" };
            stickers = unrock.StampCanvas = new GameObject("StampCanvas");
            unrock.StampMG = new GameObject("StampMG");
            unrock.StampMG.transform.SetParent(stickers.transform);
            var addStamp = unrock.StampMG.AddComponent<AddStamp>();
            // The sticker adder starts empty; after the rank-up it must hold exactly "Cake".
            addStamp.ADStamp = new string[0]; addStamp.ADStampText = new string[0];
            // Both canvases stay inactive, which is why the assertions search them with
            // GetComponentInChildren(true).
            icons.SetActive(false); stickers.SetActive(false);
            unrock.OriginalItem = new GameObject("NewItem", typeof(SVGRenderer), typeof(NewItem));
            new GameObject("Particle System").transform.SetParent(unrock.OriginalItem.transform);
            unrock.OriginalItem.transform.Find("Particle System").gameObject.SetActive(false);
            // The "NewItem" template and its "Particle System" child start inactive; the test
            // counts the objects under "Item" to see the pop-ups for unlocked items.
            unrock.OriginalItem.SetActive(false);
            items = unrock.Item = new GameObject("Item");
        });
        EngineHost.Frame();
    }

    void DragFood(Vector3 to)
    {
        // Presses at the food's current screen point, moves to the target's screen point and holds
        // for three frames, then releases. A frame runs after each step so each input is handled
        // before the next one.
        EngineHost.PointerDown(EngineHost.ScreenOf(food.transform.position)); EngineHost.Frame();
        EngineHost.PointerMove(EngineHost.ScreenOf(to)); EngineHost.Frames(3);
        EngineHost.PointerUp(); EngineHost.Frame();
    }

    /// <summary>
    /// Compares against the dish slot set in BuildFeeding; Unity's Vector2 equality tolerates tiny
    /// float differences.
    /// </summary>
    bool AtDish() => food.GetComponent<RectTransform>().anchoredPosition == new Vector2(150, -150);

    [Fact]
    public void TheChickEatsTheFoodComesBackAndARankUpOffersTheNewItemsAgainAfterARestart()
    {
        BuildFeeding();
        var animator = chick.GetComponent<Animator>();

        DragFood(mouth.transform.position);
        // Either preference motion is accepted, as long as the eating flag is also set.
        Assert.True(animator.GetBool("Like") || animator.GetBool("Dislike"));
        Assert.True(animator.GetBool("Eating"));
        EngineHost.Run(5.5f + 2.6f);
        // After eating and returning, the food is back on its dish and draggable again, fully
        // opaque, and showing the graphic named after FoodName.
        Assert.True(AtDish() && food.can);
        Assert.Equal(1f, food.GetComponent<SVGRenderer>().color.a);
        Assert.Equal("Stamp/Onigiri", food.GetComponent<SVGRenderer>().vectorGraphics.name);
        // One feeding unlocks nothing.
        Assert.Equal(0, items.transform.childCount);

        DragFood(mouth.transform.position);
        EngineHost.Run(5.5f + 4.5f);
        // The second feeding brings the rank-up. The item pop-up is shown, "NewType" holds a
        // single 0, the body and sticker lists gain their entries, and two item objects are
        // present.
        Assert.True(itemGet.activeSelf);
        Assert.Equal(new[] { 0 }, PlayerPrefsX.GetIntArray("NewType"));
        Assert.Contains("Body03", icons.GetComponentInChildren<Partsselect>(true).Type);
        Assert.Equal(new[] { "Cake" }, stickers.GetComponentInChildren<AddStamp>(true).ADStamp);
        Assert.Equal(2, items.transform.childCount);

        // Tapping dismisses the pop-up. A second later the items are gone, the food and the
        // chick's motions are at rest, and Unrock.o is back to 0.
        EngineHost.Tap(Vector3.zero);
        EngineHost.Run(1f);
        Assert.False(itemGet.activeSelf);
        Assert.Equal(0, items.transform.childCount);
        Assert.True(AtDish() && food.can);
        Assert.True(chick.GetComponent<EventMotion>().Can);
        Assert.Equal(0, food.MainCamera.GetComponent<Unrock>().o);
        NoErrors();

        // A restart offers the unlocked items again, without pop-ups.
        Restart();
        // The rebuilt scene starts again from "Body01" and an empty sticker list, so finding the
        // unlocks shows they were loaded from saved data. No item objects means no pop-ups
        // appeared.
        BuildFeeding();
        Assert.Contains("Body03", icons.GetComponentInChildren<Partsselect>(true).Type);
        Assert.Equal(new[] { "Cake" }, stickers.GetComponentInChildren<AddStamp>(true).ADStamp);
        Assert.Equal(new[] { 0 }, PlayerPrefsX.GetIntArray("NewType"));
        Assert.Equal(0, items.transform.childCount);
        NoErrors();
    }

    [Fact]
    public void AStickerUnlockedWithAnEmptyTextKeepsItsTextAtItsIndex()
    {
        BuildFeeding();
        var unrock = food.MainCamera.GetComponent<Unrock>();
        // An empty text is given for the sticker so the test can check it is stored as an empty
        // entry beside "Cake" rather than dropped.
        unrock.AddStampText = new[] { "" };
        // Calls the index 0 unlock directly, without any feeding.
        unrock.FoodUnrock(0);
        var adder = stickers.GetComponentInChildren<AddStamp>(true);
        Assert.Equal(new[] { "Cake" }, adder.ADStamp);
        Assert.Equal(new[] { "" }, adder.ADStampText);
        NoErrors();
    }

    [Fact]
    public void AFoodDroppedOutsideTheMouthGoesBackToItsDish()
    {
        BuildFeeding();
        // (8, -5) lies away from the mouth at (0, 4), so this drop misses it.
        DragFood(new Vector3(8, -5, 0));
        // The collider is off right after the drop and on again once the food is back on its dish.
        Assert.False(food.GetComponent<BoxCollider2D>().enabled);
        EngineHost.Run(0.7f);
        Assert.True(AtDish() && food.can && food.GetComponent<BoxCollider2D>().enabled);
        // A missed drop starts no eating motion.
        Assert.False(chick.GetComponent<Animator>().GetBool("Eating"));
        NoErrors();
    }
}
