/*
 * Restores a saved outfit when the scene starts. Start picks one of two coroutines from GameMode.
 * Each coroutine waits for the end of the first frame, reads one PlayerPrefs string per body part
 * from keys ending in "Auto", and sends each string to the matching part object. In the normal
 * path the part objects get "change", DressUpCanvas gets the Load messages, and a second coroutine
 * then hides SET and DressUpCanvas. In game mode the part objects get "changeonly" and nothing is
 * hidden. The string fields keep the values read last, and both paths message only the part fields
 * whose names carry no digit.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using SVGImporter;
using UnityEngine.UI;

public class Autostartload : MonoBehaviour {

    /// <summary>
    /// One string per part, filled from PlayerPrefs by the start coroutines. A key that was never
    /// saved yields PlayerPrefs' default value, and that value is sent on without any check.
    /// </summary>
    string Accessorie, Accessorie2, Backhair, Bangs, Bangsline, Body, Face, Leftarm, Lefteye, Leftfoot, Leftknee, Leftshoulder, Leftitem, Mouse, Nose, Rightarm, Righteye, Rightfoot, Rightknee, Rightshoulder, Rightitem, BackAccessorie,Wall,Center;
    public GameObject Tiyoko, DressUpCanvas, SETUpview, SET;
    /// <summary>
    /// objAccessorie through objCenter are the message targets of both start coroutines. Each of
    /// them must be assigned in the Inspector, because a null field stops the coroutine with an
    /// exception at its SendMessage call, and every later part then goes unloaded.
    /// </summary>
    public GameObject
    obj1Accessorie,
    obj1Accessorie2,
    obj1BackAccessorie,
    obj1Backhair,
    obj1Bangs,
    obj1Bangsline,
    obj1Body,
    obj1Face,
    obj1Leftarm,
    obj1Lefteye,
    obj1Leftfoot,
    obj1Leftknee,
    obj1Leftshoulder,
    obj1Leftitem,
    obj1Mouse,
    obj1Nose,
    obj1Rightarm,
    obj1Righteye,
    obj1Rightfoot,
    obj1Rightknee,
    obj1Rightshoulder,
    obj1Rightitem,
    obj1Wall,
    obj1Center,
    obj2Accessorie,
    obj2Accessorie2,
    obj2BackAccessorie,
    obj2Backhair,
    obj2Bangs,
    obj2Bangsline,
    obj2Body,
    obj2Face,
    obj2Leftarm,
    obj2Lefteye,
    obj2Leftfoot,
    obj2Leftknee,
    obj2Leftshoulder,
    obj2Leftitem,
    obj2Mouse,
    obj2Nose,
    obj2Rightarm,
    obj2Righteye,
    obj2Rightfoot,
    obj2Rightknee,
    obj2Rightshoulder,
    obj2Rightitem,
    obj2Wall,
    obj2Center,
    obj3Accessorie,
    obj3Accessorie2,
    obj3BackAccessorie,
    obj3Backhair,
    obj3Bangs,
    obj3Bangsline,
    obj3Body,
    obj3Face,
    obj3Leftarm,
    obj3Lefteye,
    obj3Leftfoot,
    obj3Leftknee,
    obj3Leftshoulder,
    obj3Leftitem,
    obj3Mouse,
    obj3Nose,
    obj3Rightarm,
    obj3Righteye,
    obj3Rightfoot,
    obj3Rightknee,
    obj3Rightshoulder,
    obj3Rightitem,
    obj3Wall,
    obj3Center,
    objAccessorie,
    objAccessorie2,
    objBackAccessorie,
    objBackhair,
    objBangs,
    objBangsline,
    objBody,
    objFace,
    objLeftarm,
    objLefteye,
    objLeftfoot,
    objLeftknee,
    objLeftshoulder,
    objLeftitem,
    objMouse,
    objNose,
    objRightarm,
    objRighteye,
    objRightfoot,
    objRightknee,
    objRightshoulder,
    objRightitem,
    objWall,
    objCenter;
    public int RandamType;

    /// <summary>
    /// GameMode is set in the Inspector and only read in Start. When it is true, the canvas Load
    /// messages and the hiding of SET and DressUpCanvas are skipped.
    /// </summary>
    [Header("----UFOキャッチャー用----")]
    public bool GameMode;

    /// <summary>
    /// Start runs once, before this script's first Update. Both coroutines are started by name, so
    /// each string must match its method name exactly or nothing starts.
    /// </summary>
    void Start () {
        if(GameMode == false)
        {
            StartCoroutine("WaitStart");
        }
        else
        {
            StartCoroutine("WaitStartGame");
        }
    }

   IEnumerator WaitStart()
    {
        // Waiting until the end of the frame means the Start methods of objects active at scene
        // load have already run before any of them receives a message here.
        yield return new WaitForEndOfFrame();

        // Every read happens before any message is sent, so all fields hold this load's values by
        // the time the first part object reacts.
        Accessorie = PlayerPrefs.GetString("AccessorieAuto");
        Accessorie2 = PlayerPrefs.GetString("Accessorie2Auto");
        Backhair = PlayerPrefs.GetString("BackhairAuto");
        Bangs = PlayerPrefs.GetString("BangsAuto");
        Bangsline = PlayerPrefs.GetString("BangslineAuto");
        Body = PlayerPrefs.GetString("BodyAuto");
        Face = PlayerPrefs.GetString("FaceAuto");
        Leftarm = PlayerPrefs.GetString("LeftarmAuto");
        Lefteye = PlayerPrefs.GetString("LefteyeAuto");
        Leftfoot = PlayerPrefs.GetString("LeftfootAuto");
        Leftknee = PlayerPrefs.GetString("LeftkneeAuto");
        Leftshoulder = PlayerPrefs.GetString("LeftshoulderAuto");
        Leftitem = PlayerPrefs.GetString("LeftitemAuto");
        Mouse = PlayerPrefs.GetString("MouseAuto");
        Nose = PlayerPrefs.GetString("NoseAuto");
        Rightarm = PlayerPrefs.GetString("RightarmAuto");
        Righteye = PlayerPrefs.GetString("RighteyeAuto");
        Rightfoot = PlayerPrefs.GetString("RightfootAuto");
        Rightknee = PlayerPrefs.GetString("RightkneeAuto");
        Rightshoulder = PlayerPrefs.GetString("RightshoulderAuto");
        Rightitem = PlayerPrefs.GetString("RightitemAuto");
        BackAccessorie = PlayerPrefs.GetString("BackAccessorieAuto");
        Wall = PlayerPrefs.GetString("WallAuto");
        Center = PlayerPrefs.GetString("CenterAuto");

        // SendMessage calls the "change" method on every component of the target object at once.
        // By default, a target with no such method logs an error and the loop goes on.
        objAccessorie.SendMessage("change", Accessorie);
        objAccessorie2.SendMessage("change", Accessorie2);
        objBackAccessorie.SendMessage("change", BackAccessorie);
        objBackhair.SendMessage("change", Backhair);
        objBangs.SendMessage("change", Bangs);
        objBangsline.SendMessage("change", Bangsline);
        objBody.SendMessage("change", Body);
        objFace.SendMessage("change", Face);
        objLeftarm.SendMessage("change", Leftarm);
        objLefteye.SendMessage("change", Lefteye);
        objLeftfoot.SendMessage("change", Leftfoot);
        objLeftknee.SendMessage("change", Leftknee);
        objLeftshoulder.SendMessage("change", Leftshoulder);
        objLeftitem.SendMessage("change", Leftitem);
        objMouse.SendMessage("change", Mouse);
        objNose.SendMessage("change", Nose);
        objRightarm.SendMessage("change", Rightarm);
        objRighteye.SendMessage("change", Righteye);
        objRightfoot.SendMessage("change", Rightfoot);
        objRightknee.SendMessage("change", Rightknee);
        objRightshoulder.SendMessage("change", Rightshoulder);
        objRightitem.SendMessage("change", Rightitem);
        objWall.SendMessage("change", Wall);
        objCenter.SendMessage("change", Center);

        // Left and right parts share one Load message, and only the left value is sent. Knee,
        // Rightarm, Righteye, Rightfoot and Center get no Load call here.
        DressUpCanvas.SendMessage("LoadAccessorie", Accessorie);
        DressUpCanvas.SendMessage("LoadAccessorie2", Accessorie2);
        DressUpCanvas.SendMessage("LoadBackhair", Backhair);
        DressUpCanvas.SendMessage("LoadBangs", Bangs);
        DressUpCanvas.SendMessage("LoadBangsline", Bangsline);
        DressUpCanvas.SendMessage("LoadBody", Body);
        DressUpCanvas.SendMessage("LoadFace", Face);
        DressUpCanvas.SendMessage("LoadArm", Leftarm);
        DressUpCanvas.SendMessage("LoadEye", Lefteye);
        DressUpCanvas.SendMessage("LoadFoot", Leftfoot);
        DressUpCanvas.SendMessage("LoadShoulder", Leftshoulder);
        DressUpCanvas.SendMessage("LoadLeftitem", Leftitem);
        DressUpCanvas.SendMessage("LoadRightitem", Rightitem);
        DressUpCanvas.SendMessage("LoadMouse", Mouse);
        DressUpCanvas.SendMessage("LoadNose", Nose);
        DressUpCanvas.SendMessage("LoadBackAccessorie", BackAccessorie);
        DressUpCanvas.SendMessage("LoadWall", Wall);

        // ObjFalse waits for another end of frame before it hides anything, so the hiding comes
        // after every change and Load message above has been delivered, not in the middle of them.
        StartCoroutine("ObjFalse");
    }

    IEnumerator ObjFalse()
    {
        yield return new WaitForEndOfFrame();
        // SET is hidden first, then the canvas, and nothing in this class turns either back on.
        // Deactivating an object also stops the coroutines and Update calls of scripts on it and
        // its children.
        SET.SetActive(false);
        DressUpCanvas.SetActive(false);
    }

    /// <summary>
    /// Game-mode path. It does the same reads as WaitStart, except that WallAuto is not read and
    /// objWall gets no message. No canvas Load message and no hiding follows.
    /// </summary>
    IEnumerator WaitStartGame()
    {
        yield return new WaitForEndOfFrame();
        Accessorie = PlayerPrefs.GetString("AccessorieAuto");
        Accessorie2 = PlayerPrefs.GetString("Accessorie2Auto");
        Backhair = PlayerPrefs.GetString("BackhairAuto");
        Backhair = PlayerPrefs.GetString("BackhairAuto");
        Bangs = PlayerPrefs.GetString("BangsAuto");
        Bangsline = PlayerPrefs.GetString("BangslineAuto");
        Body = PlayerPrefs.GetString("BodyAuto");
        Face = PlayerPrefs.GetString("FaceAuto");
        Leftarm = PlayerPrefs.GetString("LeftarmAuto");
        Lefteye = PlayerPrefs.GetString("LefteyeAuto");
        Leftfoot = PlayerPrefs.GetString("LeftfootAuto");
        Leftknee = PlayerPrefs.GetString("LeftkneeAuto");
        Leftshoulder = PlayerPrefs.GetString("LeftshoulderAuto");
        Leftitem = PlayerPrefs.GetString("LeftitemAuto");
        Mouse = PlayerPrefs.GetString("MouseAuto");
        Nose = PlayerPrefs.GetString("NoseAuto");
        Rightarm = PlayerPrefs.GetString("RightarmAuto");
        Righteye = PlayerPrefs.GetString("RighteyeAuto");
        Rightfoot = PlayerPrefs.GetString("RightfootAuto");
        Rightknee = PlayerPrefs.GetString("RightkneeAuto");
        Rightshoulder = PlayerPrefs.GetString("RightshoulderAuto");
        Rightitem = PlayerPrefs.GetString("RightitemAuto");
        BackAccessorie = PlayerPrefs.GetString("BackAccessorieAuto");
        Center = PlayerPrefs.GetString("CenterAuto");

        // "changeonly" goes to the same part objects as "change" in WaitStart, objWall excepted.
        // What the receivers do differently with it is defined on those objects.
        objAccessorie.SendMessage("changeonly", Accessorie);
        objAccessorie2.SendMessage("changeonly", Accessorie2);
        objBackAccessorie.SendMessage("changeonly", BackAccessorie);
        objBackhair.SendMessage("changeonly", Backhair);
        objBangs.SendMessage("changeonly", Bangs);
        objBangsline.SendMessage("changeonly", Bangsline);
        objBody.SendMessage("changeonly", Body);
        objFace.SendMessage("changeonly", Face);
        objLeftarm.SendMessage("changeonly", Leftarm);
        objLefteye.SendMessage("changeonly", Lefteye);
        objLeftfoot.SendMessage("changeonly", Leftfoot);
        objLeftknee.SendMessage("changeonly", Leftknee);
        objLeftshoulder.SendMessage("changeonly", Leftshoulder);
        objLeftitem.SendMessage("changeonly", Leftitem);
        objMouse.SendMessage("changeonly", Mouse);
        objNose.SendMessage("changeonly", Nose);
        objRightarm.SendMessage("changeonly", Rightarm);
        objRighteye.SendMessage("changeonly", Righteye);
        objRightfoot.SendMessage("changeonly", Rightfoot);
        objRightknee.SendMessage("changeonly", Rightknee);
        objRightshoulder.SendMessage("changeonly", Rightshoulder);
        objRightitem.SendMessage("changeonly", Rightitem);
        objCenter.SendMessage("changeonly", Center);
    }
}
