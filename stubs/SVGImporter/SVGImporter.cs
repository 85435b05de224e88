// Stand-in for the SVG Importer plugin (SVGImporter), a vector renderer: its components hold the
// asset, colour and sorting values that the scripts set; nothing is drawn. SVGCollider2D gives its
// object a polygon collider, as the plugin builds one from the shape.
using UnityEngine;

namespace SVGImporter
{
    public class SVGAsset : Object { }

    public class SVGRenderer : Behaviour
    {
        public SVGAsset vectorGraphics;
        public Color color = Color.white;
        public int sortingOrder;
        public string sortingLayerName = "Default";
        public int sortingLayerID;
    }

    public class SVGImage : MonoBehaviour
    {
        public SVGAsset vectorGraphics;
        public Color color = Color.white;
    }

    public class SVGCollider2D : MonoBehaviour
    {
        void Awake()
        {
            if (GetComponent<PolygonCollider2D>() == null) gameObject.AddComponent<PolygonCollider2D>();
        }
    }
}
