// Stand-ins for camera image effects (renderers, not rebuilt): the Standard Assets effects
// (UnityStandardAssets.ImageEffects) and the six others that EffectControl and Effectserect use
// (FrostEffect, CRT, Gauss, Mosaic, Old, ColorPalette). Each holds its parameters and enabled.
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
    public class Bloom : MonoBehaviour { public float bloomIntensity = 0.5f; }
    public class ColorCorrectionCurves : MonoBehaviour { public float saturation = 1; }
    public class Fisheye : MonoBehaviour { public float strengthX = 0.05f, strengthY = 0.05f; }
    public class Grayscale : MonoBehaviour { public float rampOffset; }
    public class MotionBlur : MonoBehaviour { public float blurAmount = 0.8f; }
    public class SepiaTone : MonoBehaviour { }
    public class Twirl : MonoBehaviour { public float angle = 50; }
    public class VignetteAndChromaticAberration : MonoBehaviour { public float intensity = 0.036f; }
}

public class FrostEffect : MonoBehaviour { public float FrostAmount = 0.5f; }
public class CRT : MonoBehaviour { public float NoiseX; }
public class Gauss : MonoBehaviour { public int Resolution = 4; }
public class Mosaic : MonoBehaviour { public float size = 25; }
public class Old : MonoBehaviour { }
public class ColorPalette : MonoBehaviour { }
