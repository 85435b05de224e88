/*
 * Toggles one camera image effect on and off, with each instance holding its effect name in type
 * and its on/off state in i. Effectcange flips the named effect. Turning it on enables the effect
 * component on the main camera with a starting value, shows its mark object and, for effects that
 * have a strength setting, spawns a slider; turning it off disables the component and hides the
 * mark. Afterwards it sends TypeChange to the main camera, so EffectControl there routes slider
 * values to this effect. The "OFF" type instead sends EffectOFF to the listed effect objects.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityStandardAssets.ImageEffects;
using UnityEngine.SceneManagement;
using SVGImporter;




public class Effectserect : MonoBehaviour
{

    /// <summary>
    /// Camera object that holds the effect components and also receives TypeChange.
    /// </summary>
    public GameObject objmaincamera;

    /// <summary>
    /// Effect button objects that the "OFF" case sends EffectOFF to; this class answers that
    /// message with its own EffectOFF method.
    /// </summary>
    public GameObject objBloom;
    public GameObject objGray;
    public GameObject objFisheye;
    public GameObject objSepia;
    public GameObject objTwirl;
    public GameObject objVignette;
    public GameObject objFrost;
    public GameObject objOld;
    public GameObject objColorPalette;
    public GameObject objColor;
    public GameObject objCRT;
    public GameObject objGauss;
    public GameObject objDot;
    public GameObject objTransparent;

    /// <summary>
    /// Mark objects shown while the matching effect is on and hidden when it is off.
    /// </summary>
    public GameObject MarkBloom;
    public GameObject MarkGray;
    public GameObject MarkFisheye;
    public GameObject MarkSepia;
    public GameObject MarkTwirl;
    public GameObject MarkVignette;
    public GameObject MarkFrost;
    public GameObject MarkOld;
    public GameObject MarkColorPalette;
    public GameObject MarkColor;
    public GameObject MarkCRT;
    public GameObject MarkGauss;
    public GameObject MarkDot;
    public GameObject MarkTransparent;


    /// <summary>
    /// Parent under which PopUpSlider places each new slider clone.
    /// </summary>
    public GameObject ETCCanvas;
    /// <summary>
    /// Template cloned by PopUpSlider; the clone is activated after it is created, so the template
    /// itself may be inactive.
    /// </summary>
    public GameObject OriginalEffectSlider;
    /// <summary>
    /// Object whose SVGRenderer tint the "Transparent" type switches between alpha 0 and alpha 1.
    /// </summary>
    public GameObject Wall;
       
    /// <summary>
    /// Effect this instance controls, compared exactly against the names in Effectcange and
    /// EffectOFF.
    /// </summary>
    public string type;
    private float Aspect;

    /// <summary>
    /// Toggle state, where 0 means off and 1 means on. Only these two values are handled; any other
    /// value makes Effectcange and EffectOFF leave the effect as it is.
    /// </summary>
    public int i = 0;

    public void Effectcange() {
        Aspect = (float)Screen.height / (float)Screen.width;

        // Broadcast switch-off: each receiver runs EffectOFF against its own type and i, so
        // effects that are already off stay off. The Dot object is messaged only while it is
        // active in the hierarchy.
        if (type == "OFF") {
            objBloom.SendMessage("EffectOFF");
            objGray.SendMessage("EffectOFF");
            objFisheye.SendMessage("EffectOFF");
            objSepia.SendMessage("EffectOFF");
            objTwirl.SendMessage("EffectOFF");
            objVignette.SendMessage("EffectOFF");
            objFrost.SendMessage("EffectOFF");
            objOld.SendMessage("EffectOFF");
            objColorPalette.SendMessage("EffectOFF");
            objColor.SendMessage("EffectOFF");
            objCRT.SendMessage("EffectOFF");
            objGauss.SendMessage("EffectOFF");
            if (objDot.activeInHierarchy)
            {
                objDot.SendMessage("EffectOFF");
            }
            objTransparent.SendMessage("EffectOFF");
        }
        // Each effect below toggles on i: from 0 it switches on and sets i to 1, and from 1 it
        // switches off and sets i to 0, so repeated calls alternate.
        if (type == "Color")
        {
            if (i == 0)
            {
                objmaincamera.GetComponent<ColorCorrectionCurves>().enabled = true;
                // A starting saturation of 1.0 matches a slider value of about 0.47 in
                // EffectControl's -2.5 to 5.0 mapping, since (1.0 + 2.5) / 7.5 ≈ 0.47.
                objmaincamera.GetComponent<ColorCorrectionCurves>().saturation = 1.0f;
                i = 1;
                MarkColor.SetActive(true);
                PopUpSlider();
            }
            else if (i == 1)
            {
                objmaincamera.GetComponent<ColorCorrectionCurves>().enabled = false;
                i = 0;
                MarkColor.SetActive(false);
            }
        }
        if (type == "Fisheye")
        {
            if (i == 0)
            {
                objmaincamera.GetComponent<Fisheye>().enabled = true;
                objmaincamera.GetComponent<Fisheye>().strengthX = 0.5f;
                objmaincamera.GetComponent<Fisheye>().strengthY = 0.5f;
                i = 1;
                MarkFisheye.SetActive(true);
                PopUpSlider();
            }
            else if (i == 1)
            {
                objmaincamera.GetComponent<Fisheye>().enabled = false;
                i = 0;
                MarkFisheye.SetActive(false);
            }
        }
        if (type == "Gray")
        {
            if (i == 0)
            {
                objmaincamera.GetComponent<Grayscale>().enabled = true;
                // A rampOffset of 0 sits at the slider midpoint 0.5 in EffectControl's 0.7 to -0.7
                // mapping.
                objmaincamera.GetComponent<Grayscale>().rampOffset = 0.0f;
                i = 1;
                MarkGray.SetActive(true);
                PopUpSlider();
            }
            else if (i == 1)
            {
                objmaincamera.GetComponent<Grayscale>().enabled = false;
                i = 0;
                MarkGray.SetActive(false);
            }
        }
        if (type == "Bloom")
        {
            if (i == 0)
            {
                objmaincamera.GetComponent<Bloom>().enabled = true;
                objmaincamera.GetComponent<Bloom>().bloomIntensity = 0.5f;
                i = 1;
                MarkBloom.SetActive(true);
                PopUpSlider();
            }
            else if (i == 1)
            {
                objmaincamera.GetComponent<Bloom>().enabled = false;
                i = 0;
                MarkBloom.SetActive(false);
            }
        }
        if (type == "Sepia")
        {
            if (i == 0)
            {
                // Sepia, Old, ColorPalette and Transparent open no slider when switched on, and
                // EffectControl has no mapping that changes them.
                objmaincamera.GetComponent<SepiaTone>().enabled = true;
                i = 1;
                MarkSepia.SetActive(true);
            }
            else if (i == 1)
            {
                objmaincamera.GetComponent<SepiaTone>().enabled = false;
                i = 0;
                MarkSepia.SetActive(false);
            }
        }
        if (type == "Twirl")
        {
            if (i == 0)
            {
                objmaincamera.GetComponent<Twirl>().enabled = true;
                // An angle of 25 corresponds to a slider value of 0.75, since EffectControl maps 0
                // to 1 onto -50 to 50.
                objmaincamera.GetComponent<Twirl>().angle = 25.0f;
                i = 1;
                MarkTwirl.SetActive(true);
                PopUpSlider();
            }
            else if (i == 1)
            {
                objmaincamera.GetComponent<Twirl>().enabled = false;
                i = 0;
                MarkTwirl.SetActive(false);
            }
        }
        if (type == "Vignette")
        {
            if (i == 0)
            {
                objmaincamera.GetComponent<VignetteAndChromaticAberration>().enabled = true;
                objmaincamera.GetComponent<VignetteAndChromaticAberration>().intensity = 0.2f;
                i = 1;
                MarkVignette.SetActive(true);
                PopUpSlider();
            }
            else if (i == 1)
            {
                objmaincamera.GetComponent<VignetteAndChromaticAberration>().enabled = false;
                i = 0;
                MarkVignette.SetActive(false);
            }
        }
        if (type == "Frost")
        {
            if (i == 0)
            {
                objmaincamera.GetComponent<FrostEffect>().enabled = true;
                objmaincamera.GetComponent<FrostEffect>().FrostAmount = 0.5f;
                i = 1;
                MarkFrost.SetActive(true);
                PopUpSlider();
            }
            else if (i == 1)
            {
                objmaincamera.GetComponent<FrostEffect>().enabled = false;
                i = 0;
                MarkFrost.SetActive(false);
            }
        }
        if (type == "Old")
        {
            if (i == 0)
            {
                objmaincamera.GetComponent<Old>().enabled = true;
                i = 1;
                MarkOld.SetActive(true);
            }
            else if (i == 1)
            {
                objmaincamera.GetComponent<Old>().enabled = false;                
                i = 0;
                MarkOld.SetActive(false);
            }
        }
        if (type == "ColorPalette")
        {
            if (i == 0)
            {
                objmaincamera.GetComponent<ColorPalette>().enabled = true;
                i = 1;
                MarkColorPalette.SetActive(true);
            }
            else if (i == 1)
            {
                objmaincamera.GetComponent<ColorPalette>().enabled = false;
                i = 0;
                MarkColorPalette.SetActive(false);
            }
        }
        if (type == "CRT")
        {
            if (i == 0)
            {
                objmaincamera.GetComponent<CRT>().enabled = true;
                objmaincamera.GetComponent<CRT>().NoiseX = 0.0f;
                i = 1;
                MarkCRT.SetActive(true); PopUpSlider();
            }
            else if (i == 1)
            {
                objmaincamera.GetComponent<CRT>().enabled = false;
                i = 0;
                MarkCRT.SetActive(false);
            }

        }
        if (type == "Gauss")
        {
            if (i == 0)
            {
                objmaincamera.GetComponent<Gauss>().enabled = true;
                // A Resolution of 4 corresponds to a slider value of 0.4 under EffectControl's 10
                // * val mapping.
                objmaincamera.GetComponent<Gauss>().Resolution = 4;
                i = 1;
                MarkGauss.SetActive(true);
                PopUpSlider();
            }
            else if (i == 1)
            {
                objmaincamera.GetComponent<Gauss>().enabled = false;
                i = 0;
                MarkGauss.SetActive(false);
            }

        }
        if (type == "Dot")
        {
            if (i == 0)
            {
                objmaincamera.GetComponent<Mosaic>().enabled = true;
                // A size of 25 is close to the slider midpoint, since EffectControl gives 0.1 +
                // 49.9 * 0.5 = 25.05 there.
                objmaincamera.GetComponent<Mosaic>().size = 25.0f;
                i = 1;
                MarkDot.SetActive(true);
                PopUpSlider();
            }
            else if (i == 1)
            {
                objmaincamera.GetComponent<Mosaic>().enabled = false;
                i = 0;
                MarkDot.SetActive(false);
            }
        }
        if (type == "Transparent")
        {
            if (i == 0)
            {
                // Only the alpha changes: the white tint at alpha 0 makes the wall fully
                // transparent, and alpha 1 restores it to fully opaque.
                Wall.GetComponent<SVGRenderer>().color = new Color(1, 1, 1, 0);
                i = 1;
                MarkTransparent.SetActive(true);
            }
            else if (i == 1)
            {
                Wall.GetComponent<SVGRenderer>().color = new Color(1, 1, 1, 1);
                i = 0;
                MarkTransparent.SetActive(false);
            }
        }
        // Sent on every call, whether the effect was switched on or off and also for "OFF", so the
        // camera's EffectControl holds the last type clicked. With "OFF", its slider then changes
        // nothing.
        objmaincamera.SendMessage("TypeChange", type);
    }

    /// <summary>
    /// Reply to the "OFF" broadcast. It switches off only this instance's effect, only when i is 1,
    /// and sends no TypeChange, so EffectControl keeps its previous type.
    /// </summary>
    public void EffectOFF() {
        if (type == "Color" && i == 1)
        {
            objmaincamera.GetComponent<ColorCorrectionCurves>().enabled = false;
            i = 0;
            MarkColor.SetActive(false);
        }
        if (type == "Fisheye" && i == 1)
        {
            objmaincamera.GetComponent<Fisheye>().enabled = false;
            i = 0;
            MarkFisheye.SetActive(false);
        }
        if (type == "Gray" && i == 1)
        {
            objmaincamera.GetComponent<Grayscale>().enabled = false;
            i = 0;
            MarkGray.SetActive(false);
        }
        if (type == "Bloom" && i == 1)
        {
            objmaincamera.GetComponent<Bloom>().enabled = false;
            i = 0;
            MarkBloom.SetActive(false);
        }
        if (type == "Sepia" && i == 1)
        {
            objmaincamera.GetComponent<SepiaTone>().enabled = false;
            i = 0;
            MarkSepia.SetActive(false);
        }
        if (type == "Twirl" && i == 1)
        {
            objmaincamera.GetComponent<Twirl>().enabled = false;
            i = 0;
            MarkTwirl.SetActive(false);
        }
        if (type == "Vignette" && i == 1)
        {
            objmaincamera.GetComponent<VignetteAndChromaticAberration>().enabled = false;
            i = 0;
            MarkVignette.SetActive(false);
        }
        if (type == "Frost" && i == 1)
        {
            objmaincamera.GetComponent<FrostEffect>().enabled = false;
            i = 0;
            MarkFrost.SetActive(false);
        }
        if (type == "Old" && i == 1)
        {
            objmaincamera.GetComponent<Old>().enabled = false;
            i = 0;
            MarkOld.SetActive(false);
        }
        if (type == "ColorPalette" && i == 1)
        {
            objmaincamera.GetComponent<ColorPalette>().enabled = false;
            i = 0;
            MarkColorPalette.SetActive(false);
        }
        if (type == "CRT" && i == 1)
        {
            objmaincamera.GetComponent<CRT>().enabled = false;
            i = 0;
            MarkCRT.SetActive(false);
        }
        if (type == "Gauss" && i == 1)
        {
            objmaincamera.GetComponent<Gauss>().enabled = false;
            i = 0;
            MarkGauss.SetActive(false);
        }
        if (type == "Dot" && i == 1)
        {
            objmaincamera.GetComponent<Mosaic>().enabled = false;
            i = 0;
            MarkDot.SetActive(false);
        }
        if (type == "Transparent" && i == 1)
        {
            Wall.GetComponent<SVGRenderer>().color = new Color(1, 1, 1, 1);
            i = 0;
            MarkTransparent.SetActive(false);
        }
    }

    public void PopUpSlider() {
        // Clones the template under ETCCanvas at the world origin with the template's rotation.
        // This class keeps no reference to the clone, and each switch-on creates another one.
        GameObject Slider = Instantiate(OriginalEffectSlider, Vector2.zero, OriginalEffectSlider.transform.rotation, ETCCanvas.transform);
        Slider.SetActive(true);

        Vector3 position = Slider.GetComponent<RectTransform>().localPosition;
        // Only the local z is overwritten, to -50; x and y keep what the placement at the origin
        // produced.
        position.z = -50.0f;
        Slider.GetComponent<RectTransform>().localPosition = position;
    }
}
