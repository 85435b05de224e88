/*
 * Changes the colour of character parts in two steps. PartsColorChange and TypeColorChange only
 * store the category and type, and SpriteColorChange stores the colour and shows its icon; these
 * must run before ColorChange, which reads all three. ColorChange turns on the camera's
 * MotionBlur, sends Type to DressUpCanvas as Change, and starts BlureON. BlureON waits one frame,
 * sends change with Type followed by Color to the targets for Parts, and turns the blur off 0.2
 * seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using SVGImporter;
using UnityStandardAssets.ImageEffects;

/// <summary>
/// Applies a colour to the current category's parts. Both sides of paired parts are changed, and
/// Bangs also changes Backhair, and Arm both knees and Center. A short motion blur covers the swap.
/// </summary>
public class SpriteColorVariationChange : MonoBehaviour
{

    /// <summary>
    /// Receivers of the change message, one or more per category; the last two are the camera
    /// carrying MotionBlur and the object sent Change.
    /// </summary>
    public GameObject Accessorie,
                    Accessorie2,
                    Backhair,
                    Bangs,
                    Bangsline,
                    Body,
                    Face,
                    Leftarm,
                    Leftknee,
                    Lefteye,
                    Leftfoot,
                    Leftshoulder,
                    Leftitem,
                    Mouse,
                    Nose,
                    Rightarm,
                    Rightknee,
                    Righteye,
                    Rightfoot,
                    Rightshoulder,
                    Rightitem,
                    BackAccessorie,
                    Wall,
                    Center,
                    objmaincamera,
                    DressUpCanvas;
    public string Parts,Type,Color;

    public void PartsColorChange(string Parted) {
        Parts = Parted;
    }

    public void TypeColorChange(string Typed) {
        Type = Typed;
    }

    public void SpriteColorChange(string Colored) {
        Color = Colored;
        // Loads an asset from a Resources folder at Icon/Color/ plus the colour name;
        // Resources.Load gives null when no asset of that type is there.
        this.GetComponent<SVGImage>().vectorGraphics = Resources.Load<SVGAsset>("Icon/Color/" + Color);
    }

    public void ColorChange() {
        objmaincamera.GetComponent<MotionBlur>().enabled = true;
        // Sent at once, while the part swap below waits a frame.
        DressUpCanvas.SendMessage("Change", Type);
        StartCoroutine(BlureON());
    }
    IEnumerator BlureON() {
        // Waiting one frame lets the blur enabled above render before any sprite changes.
        yield return null;
        // A Parts value with no matching branch changes no sprite but still
        // blurs for the delay below.
        if (Parts == "Accessorie") {
            // Example: Type Long and Color Red send change(LongRed).
            Accessorie.SendMessage("change", Type + Color);
        } else if (Parts == "Accessorie2") {
            Accessorie2.SendMessage("change", Type + Color);
        } else if (Parts == "Bangs") {
            Bangs.SendMessage("change", Type + Color);
            Backhair.SendMessage("change", Type + Color);
        } else if (Parts == "Bangsline") {
            Bangsline.SendMessage("change", Type + Color);
        } else if (Parts == "Body") {
            Body.SendMessage("change", Type + Color);
        } else if (Parts == "Face") {
            Face.SendMessage("change", Type + Color);
        } else if (Parts == "Arm") {
            Leftarm.SendMessage("change", Type + Color);
            Rightarm.SendMessage("change", Type + Color);
            Leftknee.SendMessage("change", Type + Color);
            Rightknee.SendMessage("change", Type + Color);
            Center.SendMessage("change", Type + Color);
        } else if (Parts == "Eye") {
            Lefteye.SendMessage("change", Type + Color);
            Righteye.SendMessage("change", Type + Color);
        } else if (Parts == "Foot") {
            Leftfoot.SendMessage("change", Type + Color);
            Rightfoot.SendMessage("change", Type + Color);
        } else if (Parts == "Shoulder") {
            Leftshoulder.SendMessage("change", Type + Color);
            Rightshoulder.SendMessage("change", Type + Color);
        } else if (Parts == "Mouse") {
            Mouse.SendMessage("change", Type + Color);
        } else if (Parts == "Nose") {
            Nose.SendMessage("change", Type + Color);
        } else if (Parts == "Leftitem") {
            Leftitem.SendMessage("change", Type + Color);
        } else if (Parts == "Rightitem") {
            Rightitem.SendMessage("change", Type + Color);
        } else if (Parts == "BackAccessorie") {
            BackAccessorie.SendMessage("change", Type + Color);
        } else if (Parts == "Wall") {
            Wall.SendMessage("change", Type + Color);
        }
        // If ColorChange runs again within this wait, a second coroutine starts, and whichever
        // finishes first turns the blur off.
        yield return new WaitForSeconds(0.2f);
        objmaincamera.GetComponent<MotionBlur>().enabled = false;
    }
}
