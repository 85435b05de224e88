/*
 * Tests editing the dress-up chick: face cards, edit mode, pose fixing, gestures and the size
 * buttons. Scene puts PinchInOut, EditStart and EventMotion on the root and the Animator on the
 * "newtiyoko" child. It fills every remaining GameObject field of EditStart with an off-screen
 * handle, and these handles also supply the three copies and Editcheck that PinchInOut and
 * StampManagement are then given. The tests send the chick's messages directly and drive touches
 * and time through EngineHost.
 */
using System.Linq;
using SVGImporter;
using UnityEngine;
using Xunit;

public class PoseTests : World
{
    GameObject chick, body;

    /// <summary>The chick as the dress-up scene holds it: the gesture controller (PinchInOut), the
    /// edit mode (EditStart) and the motions (EventMotion) on it, its Animator on a child, and the
    /// handles of it and its three copies kept off screen.</summary>
    void Scene() => EngineHost.Build(() =>
    {
        new GameObject("Main Camera", typeof(Camera)) { tag = "MainCamera" }.transform.position = new Vector3(0, 0, -10);
        chick = new GameObject("Tiyoko", typeof(BoxCollider2D), typeof(AudioSource), typeof(PinchInOut), typeof(EditStart), typeof(EventMotion));
        body = new GameObject("newtiyoko", typeof(Animator));
        body.transform.SetParent(chick.transform);
        new GameObject("Touchrange", typeof(SVGRenderer), typeof(TouchrangeFaed)).transform.SetParent(chick.transform);
        var edit = chick.GetComponent<EditStart>();
        edit.objtiyoko = chick;
        edit.newtiyoko = body;
        edit.Touchrange = chick.transform.Find("Touchrange").gameObject;
        edit.PoseFixed = new GameObject("PoseFixed", typeof(SVGRenderer), typeof(TabMove));
        // Only fields that are still null are filled, so the Touchrange and PoseFixed set above
        // keep their objects. Each handle sits at (50, 50), outside the view, so taps near the
        // origin miss it.
        foreach (var f in typeof(EditStart).GetFields().Where(f => f.FieldType == typeof(GameObject) && f.GetValue(edit) == null))
        {
            var go = new GameObject(f.Name, typeof(SVGRenderer), typeof(CircleCollider2D), typeof(TouchrangeFaed));
            go.transform.position = new Vector3(50, 50, 0);
            f.SetValue(edit, go);
        }
        var pinch = chick.GetComponent<PinchInOut>();
        pinch.tiyoko = pinch.pinch = chick;
        pinch.Movetiyoko = body;
        pinch.StampMG = new GameObject("StampMG", typeof(StampManagement));
        var stamps = pinch.StampMG.GetComponent<StampManagement>();
        stamps.objChiyoko = chick;
        (stamps.Pretiyoko1, stamps.Pretiyoko2, stamps.Pretiyoko3) = (edit.Pretiyoko1, edit.Pretiyoko2, edit.Pretiyoko3);
        foreach (var f in typeof(StampManagement).GetFields().Where(f => f.FieldType == typeof(SVGRenderer)))
            f.SetValue(stamps, pinch.StampMG.AddComponent<SVGRenderer>());
        pinch.DustSelector = new GameObject("DustSelector", typeof(DustSelector));
        stamps.StampCanvas = pinch.StampCanvas = new GameObject("StampCanvas");
        pinch.StampCanvas.SetActive(false);
        pinch.Editcheck = edit.Editcheck;
        pinch.audioSource = chick.GetComponent<AudioSource>();
        pinch.acs = "tiyoko";
        pinch.MyNumber = -1;
        var motion = chick.GetComponent<EventMotion>();
        motion.tiyokobj = body;
        motion.audioSource = pinch.audioSource;
        motion.StartMotion = new[] { "Start1" };
        motion.TapMotion = new[] { "Tap1" };
    });

    /// <summary>
    /// Opaque white with the given alpha, used to compare renderer colors.
    /// </summary>
    static Color Alpha(float a) => new Color(1, 1, 1, a);

    [Fact]
    public void AFaceCardChangesTheMouthOrEyeOfTheChickBeingEdited()
    {
        Scene();
        FacialChange card = null;
        EngineHost.Build(() =>
        {
            card = new GameObject("FaceCard", typeof(FacialChange)).GetComponent<FacialChange>();
            card.tiyokobj = chick;
            foreach (var f in typeof(FacialChange).GetFields().Where(f => f.FieldType == typeof(SVGRenderer)))
                f.SetValue(card, new GameObject(f.Name, typeof(SVGRenderer)).GetComponent<SVGRenderer>());
        });
        EngineHost.Frame();
        // With no copy being edited, the card changes the main chick: the smile is shown, the
        // plain mouth is hidden, and copy 1's mouth is untouched.
        card.type = "MouseSmile";
        card.Partschange();
        Assert.Equal(Alpha(1), card.MouseSmile.color);
        Assert.Equal(Alpha(0), card.Mouse.color);
        Assert.Equal(Alpha(1), card.Pre1Mouse.color);

        // Once copy 1 is being edited, the next card changes copy 1's right eye and leaves the
        // main chick's eye alone.
        chick.SendMessage("Pre1EditOn");
        card.type = "RighteyeClose";
        card.Partschange();
        Assert.Equal(Alpha(1), card.Pre1RighteyeClose.color);
        Assert.Equal(Alpha(0), card.Pre1Righteye.color);
        Assert.Equal(Alpha(1), card.Righteye.color);
        NoErrors();
    }

    [Fact]
    public void EditModeShowsTheHandlesAndThePoseFixStopsTheAnimatorAndTheTapMotion()
    {
        Scene();
        EngineHost.Frame();
        var edit = chick.GetComponent<EditStart>();
        var audio = chick.GetComponent<AudioSource>();
        // Cantrue enables the tap motion; the tap then sets "Tap1" and plays one sound.
        chick.SendMessage("Cantrue");
        EngineHost.Tap(chick.transform.position);
        Assert.True(body.GetComponent<Animator>().GetBool("Tap1"));
        Assert.Equal(1, audio.playCount);

        // The first EditChange disables the body handle's collider and sets checke to 1. The
        // second restores the collider, shows the foot handle and sets checke back to 0.
        chick.SendMessage("EditChange");
        Assert.False(edit.Form.GetComponent<CircleCollider2D>().enabled);
        Assert.Equal(1, chick.GetComponent<PinchInOut>().checke);
        chick.SendMessage("EditChange");
        Assert.True(edit.Form.GetComponent<CircleCollider2D>().enabled);
        Assert.True(edit.LeftfootIK.GetComponent<SVGRenderer>().enabled);
        Assert.Equal(0, chick.GetComponent<PinchInOut>().checke);

        // PoseFixe stops the Animator, and a tap two seconds later still plays no second sound.
        edit.PoseFixe();
        Assert.False(body.GetComponent<Animator>().enabled);
        EngineHost.Run(2f);
        EngineHost.Tap(chick.transform.position);
        Assert.Equal(1, audio.playCount);
        NoErrors();
    }

    [Fact]
    public void ADragAPinchAndATwistMoveScaleAndRotateTheChick()
    {
        Scene();
        EngineHost.Frame();
        chick.SendMessage("EditChange");
        // The mouse at x 0.25 and touch 1 at x -0.25 start half a unit apart on a horizontal line.
        EngineHost.PointerDown(EngineHost.ScreenOf(new Vector3(0.25f, 0, 0)));
        EngineHost.Touch(1, EngineHost.ScreenOf(new Vector3(-0.25f, 0, 0)), TouchPhase.Began);
        EngineHost.Frame();
        // Only the mouse moves, to (-0.25, 1). The gap grows from 0.5 to 1 and the line between
        // the fingers turns vertical, matching scale 2 and 90 degrees; the chick also ends at
        // (-0.5, 1).
        EngineHost.PointerMove(EngineHost.ScreenOf(new Vector3(-0.25f, 1, 0)));
        EngineHost.Frame();
        Assert.Equal(-0.5f, chick.transform.position.x, 3);
        Assert.Equal(1, chick.transform.position.y, 3);
        Assert.Equal(2, chick.transform.localScale.x, 3);
        Assert.Equal(90, chick.transform.eulerAngles.z, 1);
        NoErrors();
    }

    [Fact]
    public void TheBigAndResetButtonsScaleTheChickAndRestoreIt()
    {
        Scene();
        tiyokoTransform button = null;
        EngineHost.Build(() => (button = new GameObject("Big", typeof(tiyokoTransform)).GetComponent<tiyokoTransform>()).tiyoko = chick);
        EngineHost.Frame();
        // Stampsize is sent, and its 0.6-second wait runs, before the buttons are pressed.
        chick.SendMessage("Stampsize");
        EngineHost.Run(0.6f);
        button.work = "Big";
        // Big brings the scale to 1.8 after 0.2 seconds.
        button.Trans();
        EngineHost.Run(0.2f);
        Assert.Equal(1.8f, chick.transform.localScale.x, 3);
        chick.transform.position = new Vector3(2, 1, 0);
        button.work = "Reset";
        // Reset, pressed after the chick is moved to (2, 1), sets the scale to 1.7 and the
        // position to (0, -4.8).
        button.Trans();
        EngineHost.Run(0.6f);
        Assert.Equal(1.7f, chick.transform.localScale.x, 3);
        Assert.Equal(new Vector3(0, -4.8f, 0), chick.transform.position);
        NoErrors();
    }

    [Fact]
    public void EditModeOnACopyClearsThatCopysTouchRangeNotTheMainChicks()
    {
        Scene();
        EngineHost.Frame();
        var edit = chick.GetComponent<EditStart>();
        chick.SendMessage("EditChange");
        // Copy 2 is put into edit while edit mode is on, and both touch ranges are made opaque
        // white before edit mode is left.
        chick.SendMessage("Pre2EditOn");
        edit.Touchrange.GetComponent<SVGRenderer>().color = edit.Pre2Touchrange.GetComponent<SVGRenderer>().color = Color.white;
        chick.SendMessage("EditChange");
        // Leaving edit mode clears only copy 2's touch range, and copy 2's body handle keeps its
        // collider on.
        Assert.Equal(0, edit.Pre2Touchrange.GetComponent<SVGRenderer>().color.a);
        Assert.Equal(1, edit.Touchrange.GetComponent<SVGRenderer>().color.a);
        Assert.True(edit.Pre2Form.GetComponent<CircleCollider2D>().enabled);
        NoErrors();
    }
}
