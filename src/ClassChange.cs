/*
 * Swaps this object's SVG icon for a named part, shifts its local position for two part names,
 * then rescales it so its world size is about defaultScale on each axis.
 */
using UnityEngine;

public class ClassChange : MonoBehaviour
{
    float defaultScale = 2.0f;

    // Start is called before the first frame update
    void Start()
    {
    }

    //iva lng transform para ng pag align ng mga parts
    public void ChangePartsIcon(string Parted)
    {
        SVGImporter.SVGRenderer SR = this.gameObject.GetComponent<SVGImporter.SVGRenderer>();
        // The path comes from the part name, so "Wall" loads Icon/IconWall.
        SR.vectorGraphics = Resources.Load<SVGImporter.SVGAsset>("Icon/Icon" + Parted);

        // Any other part name leaves the position as it was.
        if (Parted == "Shoulder")
        {
            this.gameObject.transform.localPosition = new Vector3(0,0,0);
        }
        else if (Parted == "Wall")
        {
            this.gameObject.transform.localPosition = new Vector3(5,-6,0);
        }


        
        Vector3 lossyScale = transform.lossyScale;
        Vector3 localScale = transform.localScale;
        // Dividing by the lossy scale cancels the parents' scaling. For example, a local scale of
        // 1 with a lossy scale of 0.5 gives 1 / 0.5 * 2 = 4, so the world scale becomes 2.
        transform.localScale = new Vector3(localScale.x / lossyScale.x * defaultScale, localScale.y / lossyScale.y * defaultScale, localScale.z / lossyScale.z * defaultScale);
    }

}
