using UnityEngine;
using DG.Tweening;
using SVGImporter;

public class changeWorkSave : MonoBehaviour
{
    public string parts;

    /// <summary>
    /// Loads SVG/&lt;parts&gt;&lt;type&gt;; a missing asset leaves the renderer with null.
    /// </summary>
    public void change(string type)
    {
        var renderer = this.gameObject.GetComponent<SVGRenderer>();
        renderer.vectorGraphics = Resources.Load<SVGAsset>("SVG/" + parts + type);
    }

}
