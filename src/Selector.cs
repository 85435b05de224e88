using UnityEngine;

/// <summary>
/// Draws the selector at sorting order 3 and grows it to scale 4.2 over 0.5 s.
/// </summary>
public class Selector : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        SVGImporter.SVGRenderer svgRenderer = GetComponent<SVGImporter.SVGRenderer>();
        svgRenderer.sortingOrder = 3;
         iTween.ScaleTo(gameObject,iTween.Hash("scale",new Vector3(4.2f,4.2f,1f),"time",0.5f));
    }
     public void Move(){
        
    }
}
