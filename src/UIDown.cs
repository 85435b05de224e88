/*
 * Slides groups of UI panels between two sets of anchored positions with DOTween, and opens and
 * closes an overlay built from a prefab loaded from Resources. Field i picks which panel group the
 * slide and screenshot methods move, T records which of UpDown's two layouts is showing, and Mode
 * picks which prefab DescriptionON loads and which group OFF restores. Other objects are shown or
 * hidden by SendMessage calls named Movehide and Moveput. An overlay opened by InformationON or
 * DescriptionON is closed by CreditOFF, which waits out the slide-back tween before destroying the
 * instance.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using UnityEngine.UI;

public class UIDown : MonoBehaviour {

	/// <summary>
	/// Fetched in Start from this same GameObject and played at the end of every UpDown call, so
	/// the object needs an AudioSource component or that call throws.
	/// </summary>
	private AudioSource audioSource;

	/// <summary>
	/// Receives Canfalse when an overlay opens and Cantrue only after OFF has finished its wait.
	/// </summary>
	public GameObject TiyokoObj;
	public GameObject TitleUiobj;
	public GameObject CreditButton;
	public GameObject DressupUiobj;
	public GameObject DressupTabobj;
	public GameObject StampUiobj;
	public GameObject StampTabobj;
	public GameObject PhotoUiobj;
	public GameObject PhotoTabobj;
	public GameObject POSEUp;
	/// <summary>
	/// Shown and sent StampHold or ExitDustbox by the two pointer checks below, which use different
	/// height thresholds depending on T.
	/// </summary>
	public GameObject DustBoximage;
	public GameObject ScreenshotButton;
	public GameObject DressTitleButton;
	public GameObject StampTitleButton;
	public GameObject PhotoTitleButton;
	public GameObject PoseFixed;
	public GameObject MusicMute;
	public GameObject CreditCanvas;
	/// <summary>
	/// Overwritten with each overlay instance that InformationON or DescriptionON creates, so OFF
	/// destroys whichever instance was made last.
	/// </summary>
	public GameObject Credit;
	/// <summary>
	/// Parent of each instantiated overlay; it is tweened to y -1920 on open and back to y 0 on
	/// close.
	/// </summary>
	public GameObject WallMove;
	public GameObject DescriptionButton;

	/// <summary>
	/// Panel group for UpDown and the screenshot methods: 0 title, 1 dress-up, 2 stamp, 3 photo.
	/// Any other value matches no branch, and only the shared moves run.
	/// </summary>
	public int i;
	/// <summary>
	/// Toggle owned by UpDown: 0 means the next call lowers the current group, 1 means it restores
	/// it. The screenshot, tutorial and overlay methods move the same panels but never change it.
	/// </summary>
	public int T;
	/// <summary>
	/// Overlay selector set by ModeChange0 to ModeChange7. Value 7 matches no branch in
	/// DescriptionON or OFF, so only the shared steps run for it.
	/// </summary>
	public int Mode;


	// Use this for initialization
	void Start () {
		audioSource = this.GetComponent<AudioSource>();
	}

	void ModeChangeTitle(){  // タイトルモードに変更
		i = 0;
	}

	void ModeChangeDressup(){ // 着せ替えモードに変更
		i = 1;
	}

	void ModeChangeStamp(){ // スタンプモードに変更
		i = 2;
	}

	void ModeChangePhoto(){ // 写真撮影モードに変更
		i = 3;
	}
	
	/// <summary>
	/// Toggles the current group and flips T. For example, with T 0 and i 1, the dress-up panel
	/// goes to (0,-460), its tab to (140,560), this object to (0,70) and the title button to
	/// (-90,530), and T becomes 1. The next call sends them back to (0,0), (-100,560), (0,530) and
	/// (90,530) and sets T to 0. Every move lasts 0.2 s.
	/// </summary>
	void UpDown (){
		if (T == 0) {
			if(i == 0) {
				TitleUiobj.GetComponent<RectTransform>().DOAnchorPos (new Vector2 (0, -460), 0.2f);
				CreditButton.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (200, 560), 0.2f);
				this.gameObject.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (0, 70), 0.2f);
				// Only the title branch hides MusicMute; the other groups leave it where it is.
				MusicMute.SendMessage ("Movehide");
			}else if(i == 1) {
				DressupUiobj.GetComponent<RectTransform>().DOAnchorPos (new Vector2 (0, -460), 0.2f);
				DressupTabobj.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (140, 560), 0.2f);
				this.gameObject.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (0, 70), 0.2f);
				DressTitleButton.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (-90, 530), 0.2f);
			}else if(i == 2){
				StampUiobj.GetComponent<RectTransform>().DOAnchorPos (new Vector2 (0, -460), 0.2f);
				this.gameObject.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (0, 70), 0.2f);
				StampTitleButton.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (-90, 530), 0.2f);
			}else if(i == 3){
				PhotoUiobj.GetComponent<RectTransform>().DOAnchorPos (new Vector2 (0, -460), 0.2f);
				PhotoTabobj.GetComponent<RectTransform>().DOAnchorPos (new Vector2 (140, 560), 0.2f);
				this.gameObject.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (0, 70), 0.2f);
				PhotoTitleButton.GetComponent<RectTransform>().DOAnchorPos (new Vector2 (-90, 530), 0.2f);
			}
			// These shared moves run even when i matches no branch.
			PoseFixed.SendMessage("Movehide");
			DescriptionButton.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (-150, -160), 0.2f);
			// T is flipped inside each branch rather than after the if/else, so the second branch,
			// which tests the new value, cannot run in the same call.
			T = 1;
		}else if(T == 1){
			if (i == 0) {
				TitleUiobj.GetComponent<RectTransform>().DOAnchorPos (new Vector2 (0, 0), 0.2f);
				CreditButton.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (-40, 560), 0.2f);
				this.gameObject.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (0, 530), 0.2f);
				MusicMute.SendMessage ("Moveput");
			}else if(i == 1){
				DressupUiobj.GetComponent<RectTransform>().DOAnchorPos (new Vector2 (0, 0), 0.2f);
				DressupTabobj.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (-100, 560), 0.2f);
				this.gameObject.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (0, 530), 0.2f);
				DressTitleButton.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (90, 530), 0.2f);
			}else if(i == 2){
				StampUiobj.GetComponent<RectTransform>().DOAnchorPos (new Vector2 (0, 0), 0.2f);
				this.gameObject.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (0, 530), 0.2f);
				StampTitleButton.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (90, 530), 0.2f);
			}else if(i == 3){
				PhotoUiobj.GetComponent<RectTransform>().DOAnchorPos (new Vector2 (0, 0), 0.2f);
				PhotoTabobj.GetComponent<RectTransform>().DOAnchorPos (new Vector2 (-100, 560), 0.2f);
				this.gameObject.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (0, 530), 0.2f);
				PhotoTitleButton.GetComponent<RectTransform>().DOAnchorPos (new Vector2 (90, 530), 0.2f);
			}
			PoseFixed.SendMessage("Moveput");
			DescriptionButton.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (80, -160), 0.2f);
			T = 0;
		}
		audioSource.Play();
	}

	/// <summary>
	/// Uses zero-duration tweens so the panels jump with no animation, and lowers this object
	/// further than UpDown does, to y -120 instead of 70. The description button still takes 0.2 s.
	/// T is left unchanged.
	/// </summary>
	public void ScreenshotDown(){
		if (i == 0) {
			TitleUiobj.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (0, -460), 0.0f);
			CreditButton.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (200, 560), 0.0f);
			this.gameObject.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (0, -120), 0.0f);
			MusicMute.SendMessage ("Movehide");
		} else if (i == 1) {
			DressupUiobj.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (0, -460), 0.0f);
			DressupTabobj.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (140, 560), 0.0f);
			this.gameObject.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (0, -120), 0.0f);
			DressTitleButton.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (-90, 530), 0.0f);
		} else if (i == 2) {
			StampUiobj.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (0, -460), 0.0f);
			StampTabobj.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (140, 560), 0.0f);
			this.gameObject.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (0, -120), 0.0f);
			StampTitleButton.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (-90, 530), 0.0f);
		} else if (i == 3) {
			// The photo group goes to y -600 here instead of the -460 used for the other groups.
			PhotoUiobj.GetComponent<RectTransform>().DOAnchorPos (new Vector2 (0, -600), 0.0f);
			this.gameObject.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (0, -120), 0.0f);
			PhotoTitleButton.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (-90, 530), 0.0f);
			PhotoTabobj.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (140, 560), 0.0f);
		}
		PoseFixed.SendMessage("Movehide");
		DescriptionButton.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (-150, -160), 0.2f);
		ScreenshotButton.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (150, -150), 0.0f);
	}
	
	/// <summary>
	/// Mirrors UpDown's restore branch with 0.2 s tweens, and also moves the stamp tab and brings
	/// the screenshot button back to (-150,-150).
	/// </summary>
	void ScreenshotUp(){
		if (i == 0) {
			TitleUiobj.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (0, 0), 0.2f);
			CreditButton.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (-40, 560), 0.2f);
			this.gameObject.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (0, 530), 0.2f);
			MusicMute.SendMessage ("Moveput");
		} else if (i == 1) {
			DressupUiobj.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (0, 0), 0.2f);
			DressupTabobj.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (-100, 560), 0.2f);
			this.gameObject.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (0, 530), 0.2f);
			DressTitleButton.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (90, 530), 0.2f);
		} else if (i == 2) {
			StampUiobj.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (0, 0), 0.2f);
			StampTabobj.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (-100, 560), 0.2f);
			this.gameObject.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (0, 530), 0.2f);
			StampTitleButton.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (90, 530), 0.2f);
		} else if (i == 3) {
			PhotoTitleButton.GetComponent<RectTransform>().DOAnchorPos (new Vector2 (90, 530), 0.2f);
			PhotoTabobj.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (-100, 560), 0.2f);
			PhotoUiobj.GetComponent<RectTransform>().DOAnchorPos (new Vector2 (0, 0), 0.2f);
			this.gameObject.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (0, 530), 0.2f);
		}
		PoseFixed.SendMessage("Moveput");
		DescriptionButton.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (80, -160), 0.2f);
		ScreenshotButton.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (-150, -150), 0.2f);
	}

	/// <summary>
	/// Input.mousePosition is in screen pixels with its origin at the bottom-left. While T is 1, a
	/// press inside the lower-left 220×200 region does nothing and a press anywhere else shows the
	/// dust box. While T is 0, only presses above y 460 do.
	/// </summary>
	public void CheckStampHold(){
		if (T == 1 && Input.mousePosition.y < 200 && Input.mousePosition.x < 220) {
		}else if (T == 1) {
			DustBoximage.SetActive (true);
			DustBoximage.SendMessage ("StampHold");
		}else if(Input.mousePosition.y > 460){
			DustBoximage.SetActive (true);
			DustBoximage.SendMessage ("StampHold");
		}
	}

	/// <summary>
	/// Unlike CheckStampHold, this tests only height: above y 200 while T is 1, above y 460
	/// otherwise. Any running iTween animation on the dust box is stopped before ExitDustbox is
	/// sent.
	/// </summary>
	public void CheckExitDustbox(){
		if (T == 1) {
			if (Input.mousePosition.y > 200) {
				iTween.Stop (DustBoximage);
				DustBoximage.SendMessage ("ExitDustbox");
			}
		}else if(Input.mousePosition.y > 460){
			iTween.Stop (DustBoximage);
			DustBoximage.SendMessage ("ExitDustbox");
		}
	}

	/// <summary>
	/// Hides the title UI and buttons instantly, except the credit button, which takes 0.2 s. It
	/// sends Movehide to both MusicMute and PoseFixed.
	/// </summary>
	public void TutorialHide(){
		DescriptionButton.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (-150, -160), 0.0f);
		TitleUiobj.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (0, -460), 0.0f);
		CreditButton.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (200, 560), 0.2f);
		this.gameObject.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (0, -120), 0.0f);
		ScreenshotButton.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (150, -150), 0.0f);
		MusicMute.SendMessage ("Movehide");
		PoseFixed.SendMessage("Movehide");
	}

	/// <summary>
	/// Brings back only the screenshot button, to the same spot that ScreenshotUp and OFF use.
	/// </summary>
	public void ScreenshotButtomUp(){
		ScreenshotButton.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (-150, -150), 0.2f);
	}

	/// <summary>
	/// Opens the overlay from the title layout regardless of Mode. The overlay is instantiated
	/// under WallMove, the title UI is hidden instantly, the character is disabled and the canvas
	/// is activated. WallMove and a 0 to 0.5 value then animate together over 0.3 s.
	/// </summary>
	public void InformationON(){
		// If the resource path does not resolve, the as-cast gives null and Instantiate fails, and
		// none of the following steps run.
		Credit = Instantiate (Resources.Load ("Description/Information") as GameObject, Vector3.zero, Quaternion.identity, WallMove.transform);
		TitleUiobj.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (0, -460), 0f);
		CreditButton.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (200, 560), 0f);
		this.gameObject.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (0, -120), 0f);
		MusicMute.SendMessage ("Movehide");
		TiyokoObj.SendMessage ("Canfalse");
		CreditCanvas.SetActive (true);
		// The 0.3 s duration is the same length as the value tween below and the wait in OFF, so
		// all three finish together.
		WallMove.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (0, -1920), 0.3f).SetEase (Ease.OutQuart);
		// iTween calls a method named ValueChange on this GameObject's components on every update,
		// passing the value as it rises from 0 to 0.5.
		iTween.ValueTo (this.gameObject, iTween.Hash ("from", 0, "to", 0.5, "time", 0.3f, "onupdate", "ValueChange"));
	}

	/// <summary>
	/// Each Mode value loads its own prefab and hides that mode's group. Modes 1 to 3 all hide the
	/// dress-up group, and modes 5 and 6 both hide the photo group. The checks are separate ifs,
	/// but Mode holds one value, so at most one of them runs.
	/// </summary>
	public void DescriptionON(){
		if (Mode == 0) {
			Credit = Instantiate (Resources.Load ("Description/Description -Title-") as GameObject, Vector3.zero, Quaternion.identity, WallMove.transform);
			TitleUiobj.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (0, -460), 0f);
			CreditButton.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (200, 560), 0f);
			this.gameObject.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (0, -120), 0f);
			MusicMute.SendMessage ("Movehide");
		}
		if (Mode == 1) {
			Credit = Instantiate (Resources.Load ("Description/Description -DressUp-") as GameObject, Vector3.zero, Quaternion.identity, WallMove.transform);
			DressupUiobj.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (0, -460), 0f);
			DressupTabobj.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (140, 560), 0f);
			this.gameObject.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (0, -120), 0f);
			DressTitleButton.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (-90, 530), 0f);
		}
		if (Mode == 2) {
			Credit = Instantiate (Resources.Load ("Description/Description -SetRandom-") as GameObject, Vector3.zero, Quaternion.identity, WallMove.transform);
			DressupUiobj.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (0, -460), 0f);
			DressupTabobj.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (140, 560), 0f);
			this.gameObject.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (0, -120), 0f);
			DressTitleButton.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (-90, 530), 0f);
		}
		if (Mode == 3) {
			Credit = Instantiate (Resources.Load ("Description/Description -SeveLoad-") as GameObject, Vector3.zero, Quaternion.identity, WallMove.transform);
			DressupUiobj.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (0, -460), 0f);
			DressupTabobj.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (140, 560), 0f);
			this.gameObject.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (0, -120), 0f);
			DressTitleButton.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (-90, 530), 0f);
		}
		if (Mode == 4) {
			Credit = Instantiate (Resources.Load ("Description/Description -Stamp-") as GameObject, Vector3.zero, Quaternion.identity, WallMove.transform);
			StampUiobj.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (0, -460), 0f);
			StampTabobj.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (140, 560), 0f);
			this.gameObject.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (0, -120), 0f);
			StampTitleButton.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (-90, 530), 0f);
		}
		if (Mode == 5) {
			Credit = Instantiate (Resources.Load ("Description/Description -Effect-") as GameObject, Vector3.zero, Quaternion.identity, WallMove.transform);
			// As in ScreenshotDown, the photo panel drops to y -600.
			PhotoUiobj.GetComponent<RectTransform>().DOAnchorPos (new Vector2 (0, -600), 0f);
			this.gameObject.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (0, -120), 0f);
			PhotoTitleButton.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (-90, 530), 0f);
			PhotoTabobj.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (140, 560), 0f);
		}
		if (Mode == 6) {
			Credit = Instantiate (Resources.Load ("Description/Description -Edit-") as GameObject, Vector3.zero, Quaternion.identity, WallMove.transform);
			PhotoUiobj.GetComponent<RectTransform>().DOAnchorPos (new Vector2 (0, -600), 0f);
			this.gameObject.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (0, -120), 0f);
			PhotoTitleButton.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (-90, 530), 0f);
			PhotoTabobj.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (140, 560), 0f);
		}
		// These shared steps run for every Mode, including 7, and match the tail of InformationON
		// apart from the extra button moves.
		PoseFixed.SendMessage("Movehide");
		DescriptionButton.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (-150, -160), 0.2f);
		ScreenshotButton.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (150, -150), 0f);
		TiyokoObj.SendMessage ("Canfalse");
		CreditCanvas.SetActive (true);
		WallMove.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (0, -1920), 0.3f).SetEase (Ease.OutQuart);
		iTween.ValueTo (this.gameObject, iTween.Hash ("from", 0, "to", 0.5, "time", 0.3f, "onupdate", "ValueChange"));
	}
	
	/// <summary>
	/// The coroutine is started by its string name, so renaming OFF breaks this call without a
	/// compile error.
	/// </summary>
	public void CreditOFF(){
		StartCoroutine ("OFF");
	}

	/// <summary>
	/// Restores the group for the current Mode, slides WallMove back to y 0 and runs the value back
	/// from 0.5 to 0. It then waits 0.3 s, the same as the tween time, before removing the overlay,
	/// so the instance stays visible while it slides away. Mode 0 restores the title group, which
	/// is also the layout InformationON hid.
	/// </summary>
	IEnumerator OFF(){
		if (Mode == 0) {
			TitleUiobj.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (0, 0), 0.2f);
			CreditButton.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (-40, 560), 0.2f);
			this.gameObject.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (0, 530), 0.2f);
			MusicMute.SendMessage ("Moveput");
		} else if (Mode == 1 || Mode == 2 || Mode == 3) {
			DressupUiobj.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (0, 0), 0.2f);
			DressupTabobj.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (-100, 560), 0.2f);
			this.gameObject.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (0, 530), 0.2f);
			DressTitleButton.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (90, 530), 0.2f);
			ScreenshotButton.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (-150, -150), 0.2f);
		} else if (Mode == 4) {
			StampUiobj.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (0, 0), 0.2f);
			StampTabobj.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (-100, 560), 0.2f);
			this.gameObject.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (0, 530), 0.2f);
			StampTitleButton.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (90, 530), 0.2f);

		} else if (Mode == 5 | Mode == 6) {
			PhotoTitleButton.GetComponent<RectTransform>().DOAnchorPos (new Vector2 (90, 530), 0.2f);
			PhotoTabobj.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (-100, 560), 0.2f);
			PhotoUiobj.GetComponent<RectTransform>().DOAnchorPos (new Vector2 (0, 0), 0.2f);
			this.gameObject.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (0, 530), 0.2f);
		}
		PoseFixed.SendMessage("Moveput");
		DescriptionButton.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (80, -160), 0.2f);
		ScreenshotButton.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (-150, -150), 0.2f);
		WallMove.GetComponent<RectTransform> ().DOAnchorPos (new Vector2 (0, 0), 0.3f).SetEase (Ease.OutQuart);
		iTween.ValueTo (this.gameObject, iTween.Hash ("from", 0.5, "to", 0, "time", 0.3f, "onupdate", "ValueChange"));
		// The cleanup below happens one wait later, so Mode or Credit changed during these 0.3 s
		// changes what gets destroyed.
		yield return new WaitForSeconds (0.3f);
		Destroy (Credit);
		CreditCanvas.SetActive (false);
		// The character is re-enabled only after the overlay and its canvas are gone.
		TiyokoObj.SendMessage ("Cantrue");
	}

	/// <summary>
	/// The ModeChange setters only store the value. It takes effect at the next DescriptionON or
	/// OFF, not at once.
	/// </summary>
	public void ModeChange0(){
		Mode = 0;
	}

	public void ModeChange1(){
		Mode = 1;
	}

	public void ModeChange2(){
		Mode = 2;
	}

	public void ModeChange3(){
		Mode = 3;
	}

	public void ModeChange4(){
		Mode = 4;
	}

	public void ModeChange5(){
		Mode = 5;
	}

	public void ModeChange6(){
		Mode = 6;
	}

	/// <summary>
	/// Mode 7 is accepted, but no branch of DescriptionON or OFF handles it.
	/// </summary>
	public void ModeChange7(){
		Mode = 7;
	}
}
