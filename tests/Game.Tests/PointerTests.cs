/*
 * Checks pointer handling on a draggable piece and on a button, using the World Drag helper, which
 * moves from one world point to another. Camera places a main camera at z -10, looking at the
 * origin. The first test drops a Drag piece on a trigger tagged "Non" and expects it back where
 * that drag began. The second taps and then long-drags a ButtomCS that targets a panel.
 */
using UnityEngine;
using Xunit;

public class PointerTests : World
{
    static void Camera() => new GameObject("Main Camera", typeof(Camera)) { tag = "MainCamera" }.transform.position = new Vector3(0, 0, -10);

    [Fact]
    public void APieceDroppedOnTheBinGoesBackWhereItWasGrabbed()
    {
        GameObject piece = null;
        EngineHost.Build(() =>
        {
            Camera();
            piece = new GameObject("Piece", typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(Rigidbody2D));
            // Gives the Drag component six empty tile slots.
            piece.AddComponent<Drag>().tiles = new Sprite[6];
            piece.transform.position = new Vector3(2, 2, 0);
            // The bin is a trigger tagged "Non"; a drop on it sends the piece back.
            var bin = new GameObject("Bin", typeof(BoxCollider2D)) { tag = "Non" };
            bin.GetComponent<BoxCollider2D>().isTrigger = true;
            bin.transform.position = new Vector3(-2, -2, 0);
        });
        EngineHost.Frame();

        Drag(new Vector3(2, 2, 0), new Vector3(0, 3, 0));
        Assert.True(piece.transform.position == new Vector3(0, 3, 0));

        Drag(new Vector3(0, 3, 0), new Vector3(-2, -2, 0));
        // The second drag began at (0, 3), so that is where the piece returns.
        Assert.True(piece.transform.position == new Vector3(0, 3, 0));
        NoErrors();
    }

    [Fact]
    public void AButtonTapSendsItsMethodOnceAndALongDragSendsNothing()
    {
        GameObject target = null;
        EngineHost.Build(() =>
        {
            Camera();
            target = new GameObject("Panel", typeof(objectON), typeof(BoxCollider2D));
            target.transform.position = new Vector3(0, 4, 0);
            target.GetComponent<BoxCollider2D>().enabled = false;
            var button = new GameObject("Button", typeof(SVGImporter.SVGRenderer), typeof(BoxCollider2D)).AddComponent<ButtomCS>();
            button.Obj = new[] { target };
            button.Method = new[] { "ColliderChange" };
        });
        EngineHost.Frame();

        // A 0.1-unit move still counts as a tap, so ColliderChange is called on the panel and
        // enables its collider.
        Drag(Vector3.zero, new Vector3(0.1f, 0, 0));
        Assert.True(target.GetComponent<BoxCollider2D>().enabled);

        // A 2-unit drag sends nothing, so the collider keeps its state.
        Drag(Vector3.zero, new Vector3(2, 0, 0));
        Assert.True(target.GetComponent<BoxCollider2D>().enabled);
        NoErrors();
    }
}
