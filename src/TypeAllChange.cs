/*
 * Applies a whole outfit at once. Each body-part object gets a change message with its stored type
 * string, and the dress-up canvas gets one load message per category. The main camera's motion
 * blur is switched on first and off again 0.2 seconds after the changes. A copy of the shiny star
 * effect is spawned at the origin. The type strings are public, so they must be set before
 * PartsAllchange is called.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TypeAllChange : MonoBehaviour
{

    /// <summary>
    /// One type string per part. typeEye feeds both eyes, while left and right limbs each have
    /// their own string.
    /// </summary>
    public string typeAccessorie;
    public string typeAccessorie2;
    public string typeBangs;
    public string typeBangsline;
    public string typeBackhair;
    public string typeBody;
    public string typeFace;
    public string typeLeftarm;
    public string typeEye;
    public string typeLeftfoot;
    public string typeLeftknee;
    public string typeLeftshoulder;
    public string typeLeftitem;
    public string typeMouse;
    public string typeNose;
    public string typeRightarm;
    public string typeRightfoot;
    public string typeRightknee;
    public string typeRightshoulder;
    public string typeRightitem;
    public string typeBackAccessorie;
    public string typeWall;
    public string typeCenter;
    /// <summary>
    /// Targets for the change message. Each needs a receiver for change, or SendMessage reports an
    /// error.
    /// </summary>
    public GameObject Accessorie;
    public GameObject Accessorie2;
    public GameObject Backhair;
    public GameObject Bangs;
    public GameObject Bangsline;
    public GameObject Body;
    public GameObject Face;
    public GameObject Leftarm;
    public GameObject Lefteye;
    public GameObject Leftfoot;
    public GameObject Leftknee;
    public GameObject Leftshoulder;
    public GameObject Leftitem;
    public GameObject Mouse;
    public GameObject Nose;
    public GameObject Rightarm;
    public GameObject Righteye;
    public GameObject Rightfoot;
    public GameObject Rightknee;
    public GameObject Rightshoulder;
    public GameObject Rightitem;
    public GameObject BackAccessorie;
    public GameObject Wall;
    public GameObject Center;
    public GameObject DressUpCanvas;
    /// <summary>
    /// Must carry the MotionBlur effect, because both the start and the end of the change switch
    /// it.
    /// </summary>
    public GameObject objmaincamera;
    public GameObject objchiyoko;
    public GameObject ShinyStar;

    public void PartsAllchange()
    {
        objmaincamera.GetComponent<UnityStandardAssets.ImageEffects.MotionBlur>().enabled = true;
        StartCoroutine(BlureON());
    }

    IEnumerator BlureON()
    {
        // The tiny wait resumes on a later frame, so the blur is already on when the parts change.
        yield return new WaitForSeconds(0.001f);
        Accessorie.SendMessage("change", typeAccessorie);
        Accessorie2.SendMessage("change", typeAccessorie2);
        Backhair.SendMessage("change", typeBackhair);
        Bangs.SendMessage("change", typeBangs);
        Bangsline.SendMessage("change", typeBangsline);
        Body.SendMessage("change", typeBody);
        Face.SendMessage("change", typeFace);
        Leftarm.SendMessage("change", typeLeftarm);
        Lefteye.SendMessage("change", typeEye);
        Leftfoot.SendMessage("change", typeLeftfoot);
        Leftknee.SendMessage("change", typeLeftknee);
        Leftshoulder.SendMessage("change", typeLeftshoulder);
        Leftitem.SendMessage("change", typeLeftitem);
        Mouse.SendMessage("change", typeMouse);
        Nose.SendMessage("change", typeNose);
        Rightarm.SendMessage("change", typeRightarm);
        Righteye.SendMessage("change", typeEye);
        Rightfoot.SendMessage("change", typeRightfoot);
        Rightknee.SendMessage("change", typeRightknee);
        Rightshoulder.SendMessage("change", typeRightshoulder);
        Rightitem.SendMessage("change", typeRightitem);
        BackAccessorie.SendMessage("change", typeBackAccessorie);
        Wall.SendMessage("change", typeWall);
        Center.SendMessage("change", typeCenter);
        // The canvas gets one load message per category, not per object. Arm, Foot and Shoulder
        // use the left-side types, and the knees, right limbs and Center get no load message.
        DressUpCanvas.SendMessage("LoadAccessorie", typeAccessorie);
        DressUpCanvas.SendMessage("LoadAccessorie2", typeAccessorie2);
        DressUpCanvas.SendMessage("LoadBackhair", typeBackhair);
        DressUpCanvas.SendMessage("LoadBangs", typeBangs);
        DressUpCanvas.SendMessage("LoadBangsline", typeBangsline);
        DressUpCanvas.SendMessage("LoadBody", typeBody);
        DressUpCanvas.SendMessage("LoadFace", typeFace);
        DressUpCanvas.SendMessage("LoadArm", typeLeftarm);
        DressUpCanvas.SendMessage("LoadEye", typeEye);
        DressUpCanvas.SendMessage("LoadFoot", typeLeftfoot);
        DressUpCanvas.SendMessage("LoadShoulder", typeLeftshoulder);
        DressUpCanvas.SendMessage("LoadLeftitem", typeLeftitem);
        DressUpCanvas.SendMessage("LoadRightitem", typeRightitem);
        DressUpCanvas.SendMessage("LoadMouse", typeMouse);
        DressUpCanvas.SendMessage("LoadNose", typeNose);
        DressUpCanvas.SendMessage("LoadBackAccessorie", typeBackAccessorie);
        DressUpCanvas.SendMessage("LoadWall", typeWall);
        // Spawned at the origin with no parent, and this code does not destroy it.
        var Inst = Instantiate(ShinyStar, Vector3.zero, ShinyStar.transform.rotation);
        Inst.SetActive(true);
        // The blur stays on for 0.2 seconds after all the messages are sent.
        yield return new WaitForSeconds(0.2f);
        objmaincamera.GetComponent<UnityStandardAssets.ImageEffects.MotionBlur>().enabled = false;
    }
}
