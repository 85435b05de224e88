/*
 * Checks the photo features: the effect buttons, the screenshot-and-develop sequence, and the
 * camera flash and zoom. Effects pairs each button type with the image-effect component it should
 * switch on the camera; "Transparent" has none and is checked only through its mark and the wall.
 * The first test builds one Effectserect per type plus OFF, each referencing every button and mark
 * through reflected fields, then presses them all and then OFF. The second test points the data
 * path into an Android-style folder tree and follows one screenshot from file to developed photo.
 * The third checks the flash fade twice and the camera zoom.
 */
using System.IO;
using System.Linq;
using SVGImporter;
using UnityEngine;
using UnityStandardAssets.ImageEffects;
using Xunit;

public class PhotoTests : World
{
    /// <summary>
    /// This order fixes the buttons and marks arrays, so index n in both belongs to Effects[n].
    /// </summary>
    static readonly (string type, System.Type effect)[] Effects =
    {
        ("Color", typeof(ColorCorrectionCurves)), ("Fisheye", typeof(Fisheye)), ("Gray", typeof(Grayscale)),
        ("Bloom", typeof(Bloom)), ("Sepia", typeof(SepiaTone)), ("Twirl", typeof(Twirl)),
        ("Vignette", typeof(VignetteAndChromaticAberration)), ("Frost", typeof(FrostEffect)), ("Old", typeof(Old)),
        ("ColorPalette", typeof(ColorPalette)), ("CRT", typeof(CRT)), ("Gauss", typeof(Gauss)),
        ("Transparent", null), ("Dot", typeof(Mosaic)),
    };

    [Fact]
    public void EachEffectButtonSwitchesItsEffectTheSliderSetsItAndOFFClearsAll()
    {
        GameObject camera = null, canvas = null, wall = null;
        Effectserect off = null;
        var buttons = new Effectserect[Effects.Length];
        var marks = new GameObject[Effects.Length];
        EngineHost.Build(() =>
        {
            camera = new GameObject("Main Camera", typeof(Camera), typeof(EffectControl)) { tag = "MainCamera" };
            canvas = new GameObject("ETCCanvas");
            wall = new GameObject("Wall", typeof(SVGRenderer));
            var slider = new GameObject("EffectSlider");
            slider.SetActive(false);
            off = new GameObject("OFF").AddComponent<Effectserect>();
            for (int n = 0; n < Effects.Length; n++)
            {
                // Each effect starts disabled, so finding it enabled afterwards shows its button
                // turned it on. The cast is needed because AddComponent(Type) returns a Component.
                if (Effects[n].effect != null) ((Behaviour)camera.AddComponent(Effects[n].effect)).enabled = false;
                buttons[n] = new GameObject(Effects[n].type).AddComponent<Effectserect>();
                marks[n] = new GameObject("Mark" + Effects[n].type);
            }
            foreach (var b in new[] { off }.Concat(buttons))
            {
                // The type string comes from the object name, so OFF gets "OFF" and each effect
                // button gets its Effects entry.
                b.type = b.gameObject.name;
                b.objmaincamera = camera;
                b.ETCCanvas = canvas;
                b.OriginalEffectSlider = slider;
                b.Wall = wall;
                for (int n = 0; n < Effects.Length; n++)
                {
                    // Field names are "obj" or "Mark" plus the type, for example "objSepia" and
                    // "MarkSepia". If a type lacks either field, GetField returns null and this
                    // line throws.
                    typeof(Effectserect).GetField("obj" + Effects[n].type).SetValue(b, buttons[n].gameObject);
                    typeof(Effectserect).GetField("Mark" + Effects[n].type).SetValue(b, marks[n]);
                }
            }
        });
        EngineHost.Frame();

        // Pressing every button in turn must leave all the effects on together.
        foreach (var b in buttons) b.Effectcange();
        for (int n = 0; n < Effects.Length; n++)
        {
            if (Effects[n].effect != null) Assert.True(((Behaviour)camera.GetComponent(Effects[n].effect)).enabled, Effects[n].type);
            Assert.True(marks[n].activeSelf, Effects[n].type);
        }
        // With the effects on, the wall's alpha is 0.
        Assert.Equal(0f, wall.GetComponent<SVGRenderer>().color.a);
        Assert.Equal(10, canvas.transform.childCount);
        camera.SendMessage("redSlider", 1f);
        // A slider value of 1 gives a Mosaic size of 50.
        Assert.Equal(50f, camera.GetComponent<Mosaic>().size);

        // OFF turns every effect and mark off and makes the wall opaque again.
        off.Effectcange();
        for (int n = 0; n < Effects.Length; n++)
        {
            if (Effects[n].effect != null) Assert.False(((Behaviour)camera.GetComponent(Effects[n].effect)).enabled, Effects[n].type);
            Assert.False(marks[n].activeSelf, Effects[n].type);
        }
        Assert.Equal(1f, wall.GetComponent<SVGRenderer>().color.a);
        NoErrors();
    }

    [Fact]
    public void AScreenshotIsWrittenTheUIComesBackAndTheDevelopedPhotoShowsIt()
    {
        // A phone's data folder lies four folders below the storage that holds DCIM.
        EngineHost.Reset(Path.Combine(Data, "Android", "data", "game", "files"), echoLog: false);
        ApplicationCaptureScreenshot shot = null;
        Photochange photo = null;
        EngineHost.Build(() =>
        {
            shot = new GameObject("Screenshot", typeof(ApplicationCaptureScreenshot), typeof(Captureon)).GetComponent<ApplicationCaptureScreenshot>();
            foreach (var f in typeof(ApplicationCaptureScreenshot).GetFields())
                if (f.FieldType == typeof(GameObject)) f.SetValue(shot, new GameObject(f.Name));
            shot.objDevelop.AddComponent<Animator>();
            shot.objDevelop.AddComponent<AnimatorOnDevelop>();
            photo = shot.objDeveloping.AddComponent<Photochange>();
            shot.objDeveloping.AddComponent<SpriteRenderer>();
            // The photo shares the screenshot's two frame objects, so both components see the same
            // active state.
            photo.Developfream2048 = shot.Developfream2048;
            photo.Developfream1920 = shot.Developfream1920;
            shot.Developfream2048.SetActive(false);
            shot.Developfream1920.SetActive(false);
        });
        EngineHost.Frame();

        shot.Screenshot();
        // Exactly one picture must be written into DCIM under the data root; Assert.Single fails
        // on zero files or several.
        var file = Assert.Single(Directory.GetFiles(Path.Combine(Data, "DCIM")));
        EngineHost.Frame();
        // The menu is hidden for the capture and shown again, with the drag particle, after 0.6
        // seconds.
        Assert.False(shot.objmenu.activeSelf);
        EngineHost.Run(0.6f);
        Assert.True(shot.objmenu.activeSelf && shot.DragParticle.activeSelf);
        EngineHost.Run(1.1f);
        // By 1.7 seconds the 1920 frame is shown with a screen-wide sprite whose PNG encoding
        // equals the saved file byte for byte.
        Assert.True(shot.Developfream1920.activeSelf);
        Assert.Equal(Screen.width, photo.GetComponent<SpriteRenderer>().sprite.texture.width);
        Assert.Equal(File.ReadAllBytes(file), photo.GetComponent<SpriteRenderer>().sprite.texture.EncodeToPNG());
        EngineHost.Run(4.1f);
        // After 4.1 more seconds the develop animator's "in" flag is set and the frame is hidden
        // again.
        Assert.True(shot.objDevelop.GetComponent<Animator>().GetBool("in"));
        Assert.False(shot.Developfream1920.activeSelf);

        // The capture button path writes its own file, whose path is held in
        // CaptureScreenAndroid.LastPath.
        shot.GetComponent<Captureon>().OnCaptureButtonPush();
        EngineHost.Frame();
        Assert.True(File.Exists(CaptureScreenAndroid.LastPath));
        NoErrors();
    }

    [Fact]
    public void TheFlashFadesOutOnEveryShotAndTheCameraZoomsBackToItsNormalSize()
    {
        GameObject flash = null, camera = null;
        EngineHost.Build(() =>
        {
            flash = new GameObject("Flash", typeof(SpriteRenderer), typeof(camerashot));
            camera = new GameObject("Main Camera", typeof(Camera), typeof(CameraDeep)) { tag = "MainCamera" };
            camera.GetComponent<CameraDeep>().Widesize = 12;
            camera.GetComponent<CameraDeep>().Nomalsize = 5;
        });
        EngineHost.Frame();
        var sprite = flash.GetComponent<SpriteRenderer>();
        // Two shots in a row check that the fade starts again from full on each shot.
        for (int shot = 0; shot < 2; shot++)
        {
            flash.GetComponent<camerashot>().SlideOut();
            EngineHost.Frame();
            // One frame after SlideOut the flash is nearly opaque; it is partly faded at 0.5
            // seconds and fully clear by 1.1 seconds.
            Assert.InRange(sprite.color.a, 0.9f, 1f);
            EngineHost.Run(0.5f);
            Assert.InRange(sprite.color.a, 0.1f, 0.4f);
            EngineHost.Run(0.6f);
            Assert.Equal(0f, sprite.color.a);
        }

        camera.GetComponent<CameraDeep>().CameraWide();
        // With Widesize 12 and Nomalsize 5, CameraWide sets the size to 11 at once, and ten frames
        // later it is back at 5.
        Assert.Equal(11f, camera.GetComponent<Camera>().orthographicSize);
        EngineHost.Frames(10);
        Assert.Equal(5f, camera.GetComponent<Camera>().orthographicSize);
        NoErrors();
    }
}
