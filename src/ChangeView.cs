/*
 * Drives the transitions between the title menu and the dress-up, stamp and photo screens, and the
 * tab switches inside them. Each transition is a coroutine that slides panels with DOTween over
 * 0.2 s, waits the same 0.2 s, and only then deactivates the screen being left, so it stays
 * visible while the panels move. Going to a screen activates its canvas first and hides the title
 * menu last. Returning does the reverse and resets the tabs by SendMessage. PanelON is the state
 * kept between calls for the stamp control panel.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using DG.Tweening;

public class ChangeView : MonoBehaviour {

	public GameObject TopMenuCanvas;

	public GameObject DressUpCanvas;

	public GameObject StampCanvas;
	
	public GameObject PhotoCanvas;

	public GameObject TitleUiobj;

	public GameObject CreditButton;

	public GameObject DressupUiobj;

	public GameObject DressupTabobj;

	public GameObject DressupTabDressup;

	public GameObject DressupTabDressupButtom;

	public GameObject DressupTabSET;

	public GameObject DressupTabSETButtom;

	public GameObject DressupTabMYSET;

	public GameObject DressupTabMYSETButtom;

	public GameObject DressupBangs;

	public GameObject StampUiobj;
	
	public GameObject StampControlWall;

	public GameObject StampTabobj;

	public GameObject StampPanel;
	
	public GameObject PhotoUiobj;

	public GameObject PhotoTabobj;

	public GameObject PhotoTab;

	public GameObject PhotoTabButtom;

	public GameObject EditTabMYSET;

	public GameObject EditTabMYSETButtom;

	public GameObject PoseFixed;

    public GameObject MusicMute;	

    public GameObject Tutorial;

	public GameObject objchiyoko;

	public GameObject objStamp;

	public GameObject DressUpButton;

	public GameObject SETUpButton;

	public GameObject DressUpview;

	public GameObject SETUpview;

	public GameObject MYSETview;

	public GameObject POSEUp;

	public GameObject EDITUp;

	/// <summary>
	/// Colour given to StampControlWall's SVG renderer while the stamp panel is open; OffPanelColor
	/// is used when it is closed.
	/// </summary>
	public Color OnPanelColor;
	
	public Color OffPanelColor;

	/// <summary>
	/// True while the stamp control panel is slid open; StampPanelCgange flips it and StampToTitle
	/// resets it to false.
	/// </summary>
	public bool PanelON;

	private Animator ReturnCancelanimator;
	public Animator chiyokoAnimator;
	
    public void DressUpStart()
    {
        // The coroutine is started by name, so the string must match the method name exactly.
        StartCoroutine("DressUpStartCoroutine");
    }

	IEnumerator DressUpStartCoroutine()
	{

		DressUpCanvas.SetActive(true);
		DressupBangs.SendMessage("Partschange");

		DressupUiobj.GetComponent<RectTransform>().DOAnchorPos(new Vector2(0,0), 0.2f, false);
		DressupTabobj.GetComponent<RectTransform>().DOAnchorPos(new Vector2(-100,560), 0.2f, false);
		// An x of 200 moves the credit button aside while a screen is open; returning to the title
		// puts it back at -40.
		CreditButton.GetComponent<RectTransform>().DOAnchorPos(new Vector2(200,560), 0.2f, false);
        MusicMute.SendMessage("Movehide");

		// Matches the 0.2 s tweens, so the title menu is hidden only after the panels have
		// finished sliding in.
		yield return new WaitForSeconds(0.2f);

		TopMenuCanvas.SetActive(false);
	}

    public void DressUpToTitle()
    {
        StartCoroutine("DressUpReStartCoroutine");
    }

	IEnumerator DressUpReStartCoroutine()
	{

		// The title menu is reactivated before the slide-out so it is already visible behind the
		// panel moving down to -530.
		TopMenuCanvas.SetActive(true);
		DressUpview.SetActive(true);

		DressupUiobj.GetComponent<RectTransform>().DOAnchorPos(new Vector2(0,-530), 0.2f, false);
		CreditButton.GetComponent<RectTransform>().DOAnchorPos(new Vector2(-40,560), 0.2f, false);
		DressupTabobj.GetComponent<RectTransform>().DOAnchorPos(new Vector2(140,560), 0.2f, false);
        MusicMute.SendMessage("Moveput");
	    
	    // Resets the tabs so the dress-up tab is selected and the set and my-set tabs are not,
	    // ready for the next visit.
	    DressupTabDressup.SendMessage("ON");
	    DressupTabDressupButtom.SendMessage("OFFchange");

        DressupTabSET.SendMessage("OFF");
        DressupTabSETButtom.SendMessage("ONchange");

   		DressupTabMYSET.SendMessage("OFF");
   		DressupTabMYSETButtom.SendMessage("ONchange");

    	yield return new WaitForSeconds(0.2f);

		// The sub-views are hidden only after the delay, leaving the dress-up view as the active
		// one for the next visit.
		SETUpview.SetActive(false);
		MYSETview.SetActive(false);
		 DressUpCanvas.SendMessage("Move");
		DressUpCanvas.SetActive(false);
	}

    public void GOStamp()
    {
        StartCoroutine("GOStampCoroutine");
    }

	IEnumerator GOStampCoroutine()
	{
		StampCanvas.SetActive(true);
		StampCanvas.SendMessage("MakePrefabs");

		CreditButton.GetComponent<RectTransform>().DOAnchorPos(new Vector2(200,560), 0.2f, false);

		StampUiobj.GetComponent<RectTransform>().DOAnchorPos(new Vector2(0,0), 0.2f, false);
		StampTabobj.GetComponent<RectTransform>().DOAnchorPos(new Vector2(-100,560), 0.2f, false);
        MusicMute.SendMessage("Movehide");

		yield return new WaitForSeconds(0.2f);

		TopMenuCanvas.SetActive(false);
	}

    public void StampToTitle()
    {
        StartCoroutine("StampToTitleCoroutine");
    }

	IEnumerator StampToTitleCoroutine()
	{
		TopMenuCanvas.SetActive(true);
		CreditButton.GetComponent<RectTransform>().DOAnchorPos(new Vector2(-40,560), 0.2f, false);

		StampUiobj.GetComponent<RectTransform>().DOAnchorPos(new Vector2(0,-530), 0.2f, false);
		StampControlWall.GetComponent<RectTransform>().DOAnchorPos(new Vector2(60,0), 0.2f, false);
		StampTabobj.GetComponent<RectTransform>().DOAnchorPos(new Vector2(140,560), 0.2f, false);
		
        StampPanel.GetComponent<RectTransform>().DOAnchorPos(new Vector2(56,0), 0.2f, false);
		MusicMute.SendMessage("Moveput");
		
		StampControlWall.GetComponent<SVGImporter.SVGRenderer>().color = OffPanelColor;
		PanelON = false;
        
		yield return new WaitForSeconds(0.2f);

		StampCanvas.SetActive(false);
	}

	/// <summary>
	/// Toggles the stamp control panel: open colours the wall with OnPanelColor and slides it to x
	/// 0 with the panel at 51; closed uses OffPanelColor, x 60 and 56.
	/// </summary>
	public void StampPanelCgange()
	{
		if(!PanelON)
		{
			StampControlWall.GetComponent<SVGImporter.SVGRenderer>().color = OnPanelColor;
			StampControlWall.GetComponent<RectTransform>().DOAnchorPos(new Vector2(0,0), 0.2f, false);
			StampPanel.GetComponent<RectTransform>().DOAnchorPos(new Vector2(51,0), 0.2f, false);
			PanelON = true;
		}
		else
		{
			StampControlWall.GetComponent<SVGImporter.SVGRenderer>().color = OffPanelColor;
			StampControlWall.GetComponent<RectTransform>().DOAnchorPos(new Vector2(60,0), 0.2f, false);
			StampPanel.GetComponent<RectTransform>().DOAnchorPos(new Vector2(56,0), 0.2f, false);
			PanelON = false;
		}
	}

	public void GOPhoto()
	{
		StartCoroutine("GOPhotoCoroutine");
	}

	IEnumerator GOPhotoCoroutine()
	{
		PhotoCanvas.SetActive(true);

		PhotoUiobj.GetComponent<RectTransform>().DOAnchorPos(new Vector2(0,0), 0.2f, false);
		CreditButton.GetComponent<RectTransform>().DOAnchorPos(new Vector2(200,560), 0.2f, false);
		PhotoTabobj.GetComponent<RectTransform>().DOAnchorPos(new Vector2(-100,560), 0.2f, false);
        MusicMute.SendMessage("Movehide");

		yield return new WaitForSeconds(0.2f);

		TopMenuCanvas.SetActive(false);
	}

	public void PhotoToTitle()
	{
		StartCoroutine("PhotoToTitleCoroutine");
	}

		IEnumerator PhotoToTitleCoroutine()
	{
		TopMenuCanvas.SetActive(true);
		PhotoUiobj.GetComponent<RectTransform>().DOAnchorPos(new Vector2(0,-530), 0.2f, false);
		PhotoTabobj.GetComponent<RectTransform>().DOAnchorPos(new Vector2(140,560), 0.2f, false);
		CreditButton.GetComponent<RectTransform>().DOAnchorPos(new Vector2(-40,560), 0.2f, false);
        MusicMute.SendMessage("Moveput");

		// Resets the photo screen to the pose tab with the edit tab unselected; the pose and edit
		// groups are switched after the delay.
		PhotoTab.SendMessage("ON");
		PhotoTabButtom.SendMessage("OFFchange");
		EditTabMYSET.SendMessage("OFF");
		EditTabMYSETButtom.SendMessage("ONchange");

		yield return new WaitForSeconds(0.2f);

		POSEUp.SetActive(true);
		EDITUp.SetActive(false);
		PhotoCanvas.SetActive(false);
	}

    /// <summary>
    /// Returns to the title at once, without animation or tab resets, turning off the stamp and
    /// photo canvases but not the dress-up canvas.
    /// </summary>
    public void ElseToTitle()
    {
        TopMenuCanvas.SetActive(true);
        StampCanvas.SetActive(false);
        PhotoCanvas.SetActive(false);
    }

    public void ToDressUpChange()
    {
		// MYSETview is told to destroy its prefabs only while it is active, before it is turned
		// off below.
		if(MYSETview.activeInHierarchy)
		{
           MYSETview.SendMessage("Destroyprefabs");
		}
		DressUpview.SetActive(true);
		SETUpview.SetActive(false);
		MYSETview.SetActive(false);

        // SearchOnly is sent one frame later, giving objects just activated in the dress-up view a
        // frame to start first.
        StartCoroutine(this.SelectionMove());

    }

    IEnumerator SelectionMove()
    {
    	yield return null;
		DressUpCanvas.SendMessage("SearchOnly");
    }

    public void ToSETUpChange()
    {
		if(MYSETview.activeInHierarchy)
		{
           MYSETview.SendMessage("Destroyprefabs");
		}
    	DressUpview.SetActive(false);
    	MYSETview.SetActive(false);
		SETUpview.SetActive(true);
    }

    public void MYSETChange()
    {
    	DressUpview.SetActive(false);
    	SETUpview.SetActive(false);
		MYSETview.SetActive(true);
    }

    public void ToEditChange()
    {
        POSEUp.SetActive(false);
        EDITUp.SetActive(true);
    }

    public void ToPhotoChange()
    {
        POSEUp.SetActive(true);
        EDITUp.SetActive(false);
    }

    public void ToGameChange()
    {
        // The tutorial's collider is re-enabled before objchiyoko is asked to load the scene.
        Tutorial.GetComponent<BoxCollider2D>().enabled = true;
    	objchiyoko.SendMessage("Loadscene");
    }
}
