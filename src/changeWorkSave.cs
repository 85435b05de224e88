using UnityEngine;
using DG.Tweening;
using SVGImporter;

public class changeWorkSave : MonoBehaviour
{
    public string parts;

    /// <summary>
    /// Loads SVG/&lt;parts&gt;&lt;type&gt;; a missing asset leaves the renderer with null.
    /// The choice is kept under "&lt;parts&gt;Auto", which Autostartload shows on the next start.
    /// </summary>
    public void change(string type)
    {
        changeonly(type);
        PlayerPrefs.SetString(parts + "Auto", type);
    }

    /// <summary>
    /// Shows SVG/&lt;parts&gt;&lt;type&gt; without keeping the choice (title copies, game mode, previews).
    /// </summary>
    public void changeonly(string type)
    {
        var renderer = this.gameObject.GetComponent<SVGRenderer>();
        renderer.vectorGraphics = Resources.Load<SVGAsset>("SVG/" + parts + type);
    }

    /// <summary>
    /// Drops the shown art before the copy is destroyed, as Randam.PrehubWall does for itself.
    /// </summary>
    public void SVGnull()
    {
        this.gameObject.GetComponent<SVGRenderer>().vectorGraphics = null;
    }

}
