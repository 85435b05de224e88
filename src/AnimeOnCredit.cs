/*
 * Slides a credit panel over the screen and fades a black backdrop with it. CreditON loads an
 * information prefab under WallMove, shows CreditCanvas, and moves WallMove to y -1920 while the
 * backdrop alpha rises from 0 to 0.5. CreditOFF runs the OFF coroutine, which reverses both
 * tweens. After 0.3 seconds it destroys that prefab, hides the canvas and sends messages to three
 * other objects. Each step happens only when Mode is 0.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class AnimeOnCredit : MonoBehaviour
{

    public GameObject CreditCanvas;
    public GameObject Credit;
    public GameObject WallMove;
    public GameObject TiyokoObj;
    public GameObject ToDressUpButtom;
    public GameObject ToStampButtom;
    public Image Image;
    public int Mode;
    // Start is called before the first frame update
    void Start()
    {
        
    }
    public void CreditON()
    {
        if (Mode == 0)
        {
            // Credit keeps the spawned instance so OFF can destroy the same object later.
            Credit = Instantiate(Resources.Load("DressUp/Information") as GameObject, Vector3.zero, Quaternion.identity, WallMove.transform);

            CreditCanvas.SetActive(true);
            WallMove.GetComponent<RectTransform>().DOAnchorPos(new Vector2(0, -1920), 0.3f).SetEase(Ease.OutQuart);
            // iTween calls ValueChange on this object with values from 0 to 0.5, so the backdrop
            // ends half-transparent black.
            iTween.ValueTo(gameObject, iTween.Hash("from", 0, "to", 0.5, "time", 0.3f, "onupdate", "ValueChange"));
        }
    }
    public void CreditOFF()
    {
        StartCoroutine("OFF");
       
    }
    IEnumerator OFF()
    {
        if (Mode == 0)
        {
            WallMove.GetComponent<RectTransform>().DOAnchorPos(new Vector2(0,0), 0.3f).SetEase(Ease.OutQuart);
            iTween.ValueTo(gameObject, iTween.Hash("from", 0.5, "to", 0, "time", 0.3f, "onupdate", "ValueChange"));
            // Waits out the 0.3-second slide so the prefab and canvas disappear only after the
            // panel is back at 0,0.
            yield return new WaitForSeconds(0.3f);
            Destroy(Credit);
            CreditCanvas.SetActive(false);
            // Hands back what StartPopup.Popup took: the chick and the main buttons.
            TiyokoObj.SendMessage("Cantrue");
            ToDressUpButtom.SendMessage("ONchange");
            ToStampButtom.SendMessage("ONchange");
        }   
    }
    /// <summary>
    /// Only alpha changes here; RGB stays black.
    /// </summary>
    void ValueChange(float alpha)
    {                                                                  
        Image.color = new Color(0, 0, 0, alpha);
    }
}
