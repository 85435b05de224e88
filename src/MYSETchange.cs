/*
 * Builds one layered character part on an object that has an SVG renderer. SendPart records which
 * part the object is, then sets its draw order, position and scale from a fixed table of part
 * names. change and Spritechange later use that recorded Part with a type string to build a
 * Resources path and swap the vector graphic, either at once or across frames. SendPart must run
 * first, because both loaders read the Part field to build the path.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MYSETchange : MonoBehaviour
{
    /// <summary>
    /// Part is set by SendPart and read by both loaders. Type is set by Spritechange and read when
    /// the coroutine builds its path. Both are public fields, so Unity serializes them and they can
    /// also be filled in the Inspector.
    /// </summary>
    public string Part, Type;
    /// <summary>
    /// Synchronous swap: Resources.Load blocks until the asset is ready, and the graphic changes in
    /// this same frame. The type argument is appended directly, so Part "Face" with type "2" loads
    /// "SVG/Face2".
    /// </summary>
    public void change(string type)
    {
        var renderer = gameObject.GetComponent<SVGImporter.SVGRenderer>();
        // Accessorie2 has no assets of its own and reuses the Accessorie family, so type "3" loads
        // "SVG/Accessorie3" for both parts. Only their sorting order differs.
        if (Part == "Accessorie2")
        {
            this.gameObject.GetComponent<SVGImporter.SVGRenderer>().vectorGraphics = Resources.Load<SVGImporter.SVGAsset>("SVG/Accessorie" + type);
        }
        else
        {
            // If Part was never set, C# concatenates the null string as empty, so type "2"
            // requests "SVG/2".
            this.gameObject.GetComponent<SVGImporter.SVGRenderer>().vectorGraphics = Resources.Load<SVGImporter.SVGAsset>("SVG/" + Part + type);
        }
    }
    /// <summary>
    /// Unity sorts renderers by sorting layer before it compares sortingOrder. Moving the part to
    /// another layer therefore overrides the per-part orders chosen in SendPart.
    /// </summary>
    public void changeLayerName(string LayerName)
    {
        gameObject.GetComponent<SVGImporter.SVGRenderer>().sortingLayerName = LayerName;
    }

    /// <summary>
    /// Every recognised name sets three things: sortingOrder, where a higher value is drawn over a
    /// lower one within the same layer, then localPosition, then localScale. A name that matches no
    /// branch still updates Part, but it leaves order, position and scale as they were.
    /// </summary>
    public void SendPart(string Parted)
     {
        Part = Parted;
        SVGImporter.SVGRenderer Sprite = GetComponent<SVGImporter.SVGRenderer>();
        if (Part == "Accessorie")     
        {
            // Accessorie is drawn at 15 and Accessorie2 at 14, so the two accessory layers sit
            // above every other part. Bangsline at 13 is next below them.
            Sprite.sortingOrder = 15;
            this.gameObject.GetComponent<RectTransform>().localPosition = new Vector2(0, 89.02832f);
            RectTransform Spritesize = GetComponent<RectTransform>();
            Spritesize.localScale = new Vector2(22f, 22f);
        }
        else if (Part == "Accessorie2")
        {
            Sprite.sortingOrder = 14;
            this.gameObject.GetComponent<RectTransform>().localPosition = new Vector2(0, 89.02832f);
            RectTransform Spritesize = GetComponent<RectTransform>();
            Spritesize.localScale = new Vector2(22f, 22f);
        }
        else if (Part == "Backhair")     
        {
            // Backhair at 2 sits just above Wall at 1, so it is drawn behind the body, the face
            // and everything layered on them.
            Sprite.sortingOrder = 2;
            this.gameObject.GetComponent<RectTransform>().localPosition = new Vector2(0, 105.5699f);
            RectTransform Spritesize = GetComponent<RectTransform>();
            Spritesize.localScale = new Vector2(22.05539f, 22.05539f);
        }
        else if (Part == "Bangs")        
        {
            Sprite.sortingOrder = 12;
            this.gameObject.GetComponent<RectTransform>().localPosition = new Vector2(0, -14.41139f);
            RectTransform Spritesize = GetComponent<RectTransform>();
            Spritesize.localScale = new Vector2(22.05539f, 22.05539f);
        }
        else if (Part == "Bangsline")    
        {
            // Bangsline is one step above Bangs (12 against 13) and slightly higher on screen, so
            // it is drawn over the Bangs graphic.
            Sprite.sortingOrder = 13;
            this.gameObject.GetComponent<RectTransform>().localPosition = new Vector2(0, -13.09982f);
            RectTransform Spritesize = GetComponent<RectTransform>();
            Spritesize.localScale = new Vector2(22.05539f, 22.05539f);
        }
        else if (Part == "BackAccessorie")
        {
            Sprite.sortingOrder = 3;
            this.gameObject.GetComponent<RectTransform>().localPosition = new Vector2(0, -16.61685f);
            RectTransform Spritesize = GetComponent<RectTransform>();
            Spritesize.localScale = new Vector2(22.05539f, 22.05539f);
        }
        else if (Part == "Body")   
        {
            Sprite.sortingOrder = 9;
            this.gameObject.GetComponent<RectTransform>().localPosition = new Vector2(0, -87.41449f);
            RectTransform Spritesize = GetComponent<RectTransform>();
            Spritesize.localScale = new Vector2(22.05539f, 22.05539f);
        }
        else if (Part == "Face")      
        {
            // Face at 10 is below Lefteye, Righteye, Mouse and Nose, which all share 11. Those
            // four do not overlap one another, so their relative order at 11 is left to the
            // renderer.
            Sprite.sortingOrder = 10;
            this.gameObject.GetComponent<RectTransform>().localPosition = new Vector2(0, -11.76472f);
            RectTransform Spritesize = GetComponent<RectTransform>();
            Spritesize.localScale = new Vector2(22.05539f, 22.05539f);
        }
        else if (Part == "Leftfoot")    
        {
            Sprite.sortingOrder = 8;
            // Left and right limbs mirror each other on x, with nearly equal magnitudes: 13.80004
            // here against -13.64998 for Rightfoot. Foot at 8 is drawn over knee at 7, which is
            // over shoulder at 5 and arm at 4.
            this.gameObject.GetComponent<RectTransform>().localPosition = new Vector2(13.80004f, -69.77022f);
            RectTransform Spritesize = GetComponent<RectTransform>();
            Spritesize.localScale = new Vector2(22.05539f, 22.05539f);
        }
        else if (Part == "Leftknee")    
        {
            Sprite.sortingOrder = 7;
            this.gameObject.GetComponent<RectTransform>().localPosition = new Vector2(13.80004f, -69.77022f);
            RectTransform Spritesize = GetComponent<RectTransform>();
            Spritesize.localScale = new Vector2(22.05539f, 22.05539f);
        }
        else if (Part == "Leftshoulder")  
        {
            Sprite.sortingOrder = 5;
            this.gameObject.GetComponent<RectTransform>().localPosition = new Vector2(7.799957f, -17.71953f);
            RectTransform Spritesize = GetComponent<RectTransform>();
            Spritesize.localScale = new Vector2(22.05539f, 22.05539f);
        }
        else if (Part == "Leftitem")     
        {
            Sprite.sortingOrder = 6;
            this.gameObject.GetComponent<RectTransform>().localPosition = new Vector2(74.25f, -48.7999f);
            RectTransform Spritesize = GetComponent<RectTransform>();
            Spritesize.localScale = new Vector2(22.05539f, 22.05539f);
        }
        else if (Part == "Lefteye")       
        {
            Sprite.sortingOrder = 11;
            this.gameObject.GetComponent<RectTransform>().localPosition = new Vector2(41.25008f, 19.46582f);
            RectTransform Spritesize = GetComponent<RectTransform>();
            Spritesize.localScale = new Vector2(22.05539f, 22.05539f);
        }
        else if (Part == "Leftarm")     
        {
            Sprite.sortingOrder =4;
            this.gameObject.GetComponent<RectTransform>().localPosition = new Vector2(7.799957f, -17.71953f);
            RectTransform Spritesize = GetComponent<RectTransform>();
            Spritesize.localScale = new Vector2(22.05539f, 22.05539f);
        }
        else if (Part == "Mouse")      
        {
            Sprite.sortingOrder = 11;
            this.gameObject.GetComponent<RectTransform>().localPosition = new Vector2(0f, 0.3877411f);
            RectTransform Spritesize = GetComponent<RectTransform>();
            Spritesize.localScale = new Vector2(22.05539f, 22.05539f);
        }
        else if (Part == "Nose")      
        {
            Sprite.sortingOrder = 11;
            this.gameObject.GetComponent<RectTransform>().localPosition = new Vector2(0, 11.96703f);
            RectTransform Spritesize = GetComponent<RectTransform>();
            Spritesize.localScale = new Vector2(22.05539f, 22.05539f);
        }
        else if (Part == "Rightfoot")    
        {
            Sprite.sortingOrder = 8;
            this.gameObject.GetComponent<RectTransform>().localPosition = new Vector2(-13.64998f, -69.77022f);
            RectTransform Spritesize = GetComponent<RectTransform>();
            Spritesize.localScale = new Vector2(22.05539f, 22.05539f);
        }
        else if (Part == "Rightknee")     
        {
            Sprite.sortingOrder = 7;
            this.gameObject.GetComponent<RectTransform>().localPosition = new Vector2(-13.64998f, -69.77022f);
            RectTransform Spritesize = GetComponent<RectTransform>();
            Spritesize.localScale = new Vector2(22.05539f, 22.05539f);
        }
        else if (Part == "Righteye")       
        {
            Sprite.sortingOrder = 11;
            this.gameObject.GetComponent<RectTransform>().localPosition = new Vector2(-41.25003f, 19.46582f);
            RectTransform Spritesize = GetComponent<RectTransform>();
            Spritesize.localScale = new Vector2(22.05539f, 22.05539f);
        }
        else if (Part == "Rightarm")      
        {
            Sprite.sortingOrder = 4;
            this.gameObject.GetComponent<RectTransform>().localPosition = new Vector2(-8.099953f, -17.71953f);
            RectTransform Spritesize = GetComponent<RectTransform>();
            Spritesize.localScale = new Vector2(22.05539f, 22.05539f);
        }
        else if (Part == "Rightshoulder")   
        {
            Sprite.sortingOrder = 5;
            this.gameObject.GetComponent<RectTransform>().localPosition = new Vector2(-8.099953f, -17.71953f);
            RectTransform Spritesize = GetComponent<RectTransform>();
            Spritesize.localScale = new Vector2(22.05539f, 22.05539f);
        }
        else if (Part == "Rightitem")
        {
            Sprite.sortingOrder = 6;
            this.gameObject.GetComponent<RectTransform>().localPosition = new Vector2(-74.25f, -48.7999f);
            RectTransform Spritesize = GetComponent<RectTransform>();
            Spritesize.localScale = new Vector2(22.05539f, 22.05539f);
        }
        else if (Part == "Wall")
        {
            // Wall is the lowest layer, at sortingOrder 1. It is the only part scaled to 19.5,
            // against 22 for the accessories and 22.05539 for the rest.
            Sprite.sortingOrder = 1;
            this.gameObject.GetComponent<RectTransform>().localPosition = new Vector2(0, 4.900009f);
            RectTransform Spritesize = GetComponent<RectTransform>();
            Spritesize.localScale = new Vector2(19.5f, 19.5f);
        }
        else if (Part == "Center")
        {
            // Center shares order 8 with both feet.
            Sprite.sortingOrder = 8;
            this.gameObject.GetComponent<RectTransform>().localPosition = new Vector2(0, -34.10002f);
            RectTransform Spritesize = GetComponent<RectTransform>();
            Spritesize.localScale = new Vector2(22.05539f, 22.05539f);
        }
    }

    /// <summary>
    /// Stores the new Type before starting the coroutine, because the coroutine reads that field
    /// rather than taking an argument.
    /// </summary>
    public void Spritechange(string Typed)
    {
        Type = Typed;
        // StartCoroutine runs the body up to its first yield immediately, so the request path is
        // built from the current Part and Type. If this is called again before a load finishes,
        // both loads keep running, and whichever completes last sets the graphic.
        StartCoroutine(LoadAsyncTextureCoroutine());
    }
    /// <summary>
    /// Asynchronous version of change. It uses the same path rule, including the Accessorie2
    /// redirect, but it spreads the load over frames instead of blocking.
    /// </summary>
    IEnumerator LoadAsyncTextureCoroutine()
    {
        var renderer = GetComponent<SVGImporter.SVGRenderer>();
        ResourceRequest resReq;
        if (Part == "Accessorie2")
        {
            resReq = Resources.LoadAsync<SVGImporter.SVGAsset>("SVG/Accessorie" + Type);
        }
        else
        {
            resReq = Resources.LoadAsync<SVGImporter.SVGAsset>("SVG/" + Part + Type);
        }
        // yield return 0 suspends the coroutine for one frame, so isDone is polled once per frame
        // until the load completes.
        while (!resReq.isDone)
        {
            yield return 0;
        }
        // The as cast yields null if no asset exists at the path or if the asset is not an
        // SVGAsset. In that case null is assigned to vectorGraphics.
        renderer.vectorGraphics = resReq.asset as SVGImporter.SVGAsset;
    }
}
