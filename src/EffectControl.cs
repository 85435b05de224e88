/*
 * Turns one slider value into a setting of whichever camera image effect is currently selected.
 * TypeChange stores the effect name, which Effectserect sends to the main camera with SendMessage
 * each time an effect is toggled. redSlider then writes the mapped value into the matching effect
 * component on this same GameObject.
 */
using UnityEngine;
using UnityStandardAssets.ImageEffects;
using UnityEngine.UI; 

public class EffectControl : MonoBehaviour
{
    /// <summary>
    /// Effect name received last; a name that matches no branch in redSlider, such as "OFF", makes
    /// the slider change nothing.
    /// </summary>
    public string type;

    public void TypeChange(string typed) {
        type = typed;
    }

    public void redSlider(float val){

        if (type == "Color")
        {
            float Max_Value = 5.0f;
            float Min_Value = -2.5f;

            // Maps val linearly from Min_Value to Max_Value, since the expression equals Min_Value
            // + (Max_Value - Min_Value) * val: 0 gives -2.5, 1 gives 5.0 and 0.5 gives 1.25.
            val = Max_Value - (Max_Value - Min_Value) * (1.0f - val);
            
            gameObject.GetComponent<ColorCorrectionCurves>().saturation = val;
        }
        if (type == "Fisheye")
        {
            float Max_Value = 1.5f;
            float Min_Value = 0.0f;

            val = Max_Value - (Max_Value - Min_Value) * (1.0f - val);
            
            gameObject.GetComponent<Fisheye>().strengthX = val;
            gameObject.GetComponent<Fisheye>().strengthY = val;
        }
        if (type == "Gray")
        {
            float Max_Value = 0.7f;   
            float Min_Value = -0.7f;

            // This form runs the other way, from Max_Value at 0 to Min_Value at 1, so 0.5 gives a
            // rampOffset of 0.0.
            val = Max_Value - (Max_Value - Min_Value) * val;

            gameObject.GetComponent<Grayscale>().rampOffset = val;
        }
        if (type == "Bloom")
        {
            float Max_Value = 0.0f;
            float Min_Value = 1.0f;

            // With Max_Value 0 and Min_Value 1 this reduces to val itself, so bloomIntensity
            // follows the slider directly.
            val = Max_Value - (Max_Value - Min_Value) * val;

            gameObject.GetComponent<Bloom>().bloomIntensity = val;
        }
        if (type == "Sepia")
        {
            
        }
        if (type == "Twirl")
        {
            float Max_Value = -50.0f;
            float Min_Value = 50.0f;

            // Gives -50 + 100 * val: 0 yields -50, 0.5 yields 0 and 1 yields 50.
            val = Max_Value - (Max_Value - Min_Value) * val;

            gameObject.GetComponent<Twirl>().angle = val;
        }
        if (type == "Vignette")
        {
            float Max_Value = 0.5f;
            float Min_Value = 0.0f;

            val = Max_Value - (Max_Value - Min_Value) * (1.0f - val);

            gameObject.GetComponent<VignetteAndChromaticAberration>().intensity = val;
        }
        if (type == "Frost")
        {
            float Max_Value = 0.0f;
            float Min_Value = 1.0f;
            val = Max_Value - (Max_Value - Min_Value) * val;

            gameObject.GetComponent<FrostEffect>().FrostAmount = val;
        }
        if (type == "Old")
        {

        }
        if (type == "ColorPalette")
        {

        }
        if (type == "CRT")
        {
            float Max_Value = 0.0f;
            float Min_Value = 0.2f;
            // Gives 0.2 * val, so the noise runs from 0 up to 0.2.
            val = Max_Value - (Max_Value - Min_Value) * val;

            gameObject.GetComponent<CRT>().NoiseX = val;
        }
        if (type == "Gauss")
        {
            float Max_Value = 0.0f;
            float Min_Value = 10.0f;
            val = Max_Value - (Max_Value - Min_Value) * val;

            // Resolution is an int, so the cast truncates: 0.55 gives 5.5 and then 5.
            gameObject.GetComponent<Gauss>().Resolution = (int)val;
        }
        if (type == "Dot")
        {
            float Max_Value = 0.1f;
            float Min_Value = 50.0f;

            // Gives 0.1 + 49.9 * val, so the size is 0.1 at val 0 and 50 at val 1.
            val = Max_Value - (Max_Value - Min_Value) * val;

            gameObject.GetComponent<Mosaic>().size = val;
        }
    }
}
