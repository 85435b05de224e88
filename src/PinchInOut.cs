/*
 * Lets the user move, pinch-scale and twist-rotate whichever object `map` points to, and nudge it
 * with button steps. Each frame `Update` reads mouse and touch input. With two touches it records
 * a starting distance and angle once, then sends `scalechange` and `rallchange` to `map`, which
 * apply them relative to the scale and rotation `map` stored at the gesture's start. A press works
 * out a pointer offset and, gated by `checke` and `ALLchecke`, later frames place `map` at the
 * pointer plus that offset until release. Editing state is mirrored to `StampMG` and other objects
 * through `SendMessage`.
 */
using UnityEngine;
using System.Collections;
using System;

public class PinchInOut : MonoBehaviour
{

    public Vector3 screenPoint;
    /// <summary>
    /// World-space gap between `map` and the pointer at press time; adding it back each drag frame
    /// keeps the object from jumping so its pivot sits under the finger.
    /// </summary>
    public Vector3 offset;
    public GameObject tiyoko;             // 操作する対象オブジェクトを設定
	public GameObject Movetiyoko;
    public GameObject DustSelector;
	public GameObject DustBoximage;
	public GameObject StampMG;
	public GameObject UIHideButtom;
	public GameObject StampCanvas;
	public GameObject Editcheck;
	public GameObject objSave;
/// <summary>
/// Remembers which branch last computed `offset` (2 after one touch, 1 after two), so a change in
/// touch count recomputes the offset once; it starts at 0 and is never set back to 0.
/// </summary>
int i = 0;
	/// <summary>
	/// `scalechange` clamps each axis to the range vMin..vMax, and the zoom buttons stop stepping
	/// at these limits.
	/// </summary>
	private float vMin = 0.3f;   // 縮小限界
    private float vMax = 5.0f;   // 拡大限界
public float touch1X;
 public float touch1Y;
 
 public float touch2X;
 public float touch2Y;
/// <summary>
/// Ratio of the current finger distance to the distance when the pinch began, for example 300/200 =
/// 1.5.
/// </summary>
public float delta;
    public double radian;
    public double radianed;
    public double radians;
              public Touch touch1;
public Touch touch2;
                 public Touch touchrall1;
public Touch touchrall2;
 public Vector2 curDist;
             public Vector2 prevDist;
	

/// <summary>
/// Target of dragging, pinching and the Stamp buttons: `tiyoko` after `Start`, replaced by
/// `changepinch` and restored by `changetiyoko`.
/// </summary>
public GameObject map;
/// <summary>
/// 1 enables editing (pinch, drag, and the press handling in `OnMouseDown`); 0 disables it.
/// </summary>
public int checke = 0;
/// <summary>
/// Set to 1 by a press whose raycast hits nothing on the mask, allowing the drag code to move
/// `map`; release sets it back to 0.
/// </summary>
public int ALLchecke = 0;
/// <summary>
/// Stays 1 for the rest of a two-finger gesture, so the start snapshot is taken once; release
/// resets it.
/// </summary>
public int startchecke = 0;
public bool Longchecke;
public bool LayerLock;
Animator tiyokoanimator;
public Vector3 Iinitialscale;
public Vector3 Iinitialrall;
public GameObject AcsBig;
public GameObject AcsSmall;
public GameObject AcsRRoll;
public GameObject AcsLRoll;
public GameObject LayerSelect;
public GameObject pinch;
public GameObject SelectEffect;
public GameObject Effect;
public AudioSource audioSource;
private float rall;
public float ralls;
public string acs;
public int MyNumber;

public GameObject StampRrallButton;
public GameObject StampLrallButton;
public GameObject StampRightButton;
public GameObject StampLeftButton;
public GameObject StampUpButton;
public GameObject StampDownButton;



void Start()
{
	

	map = tiyoko;
	tiyokoanimator = Movetiyoko.GetComponent<Animator>();
		// Only numbered objects get `NoGravity`, which fixes them in place after half a second.
		if(MyNumber != -1)
		{
		StartCoroutine("NoGravity");
		}
}

public void checke0()
{
	checke = 0;
	StampMG.SendMessage("checke0");

}
public void checke1()
{
	checke = 1;
	StampMG.SendMessage("checke1");
}

/// <summary>
/// Toggles only between 0 and 1; any other value is left as it is, but `StampMG` is told in every
/// case.
/// </summary>
public void checkechange()
{
if(checke == 1)
{
	checke = 0;
}
else if(checke == 0)
{
	checke = 1;
}
StampMG.SendMessage("checkechange");
}

public void LayerLockChange()
{
if(LayerLock == false)
{
	LayerLock = true;
}
else if(LayerLock == true)
{
	LayerLock = false;
}
}

public void ALLcheckechange()
{
if(ALLchecke == 1)
{
	ALLchecke = 0;
}
else if(ALLchecke == 0)
{
	ALLchecke = 1;
}
}

/// <summary>
/// Derives the editing flag from whether either editing canvas is active in the hierarchy.
/// </summary>
public void checkechecke()
{
if(StampCanvas.activeInHierarchy == true || Editcheck.activeInHierarchy == true)
{
	checke = 1;
}
else
{
	checke = 0;
}
}

/// <summary>
/// While editing, a press plays a sound, shows the child `Touchrange` (which must exist), makes
/// this object the pinch target and reports its layer number to `StampMG`.
/// </summary>
void OnMouseDown()
{
if(checke == 1)
{
if(this.gameObject == tiyoko)
{
		tiyokoanimator.SetBool("dragin",true);
}
audioSource.Play();


transform.Find("Touchrange").gameObject.SetActive(true);
this.pinch.SendMessage("changepinch",this.gameObject);
	StampMG.SendMessage("Layertouch",MyNumber);
	StampMG.SendMessage("wakunonReset");
}
else if(acs == "tiyoko")
{
	gameObject.SendMessage("Tap");
}
}

void OnMouseUp()
{

if(checke == 1)
{
if(this.gameObject == tiyoko)
{
		tiyokoanimator.SetBool("dragend",true);
}
}

}

/// <summary>
/// Stampchange drags a slot's sticker in from its icon: these stand for the pointer events the
/// sticker's own collider did not get.
/// </summary>
void OutsideOnMouseDown()
{
	OnMouseDown();
}

void OutsideOnMouseDrag()
{
	// Uses no offset, so the object's pivot is placed exactly under the pointer, 10 units in front
	// of the camera.
	transform.position = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10f));
}

void OutsideOnMouseUp()
{
	OnMouseUp();
}

void Update()
{

if(Input.GetMouseButtonUp(0))
{
Longchecke = false;
}

	if (checke == 1 && Input.touchCount == 2)
	{
		// On the first frame of a pinch, the finger positions and the target's own scale and
		// angles are stored. Later frames then compute from these fixed values instead of
		// compounding frame by frame.
		if(startchecke == 0)
		{
		startchecke = 1;
		    touch1 = Input.GetTouch(0);
    touch2 = Input.GetTouch(1);
            curDist = touch1.position - touch2.position;                           //ピンチの二点座標の差分を算出
map.SendMessage("Iinitialscaleset");
map.SendMessage("Iinitialrallset");
		}

                var touchrall1 = Input.GetTouch(0);          //ピンチの一点目の座標を取得
                var touchrall2 = Input.GetTouch(1);          //ピンチの二点目の座標を取得
                // Example: the start gap is 200 px and the current gap is 300 px, so `delta` is
                // 1.5; an initial scale of 2 becomes 3, within the range 0.3 to 5.
                prevDist = touchrall1.position - touchrall2.position;         //ピンチの二点座標の差分を算出

                //2点間の距離を取る(以前の距離/以後の距離=変化倍率)
                delta = prevDist.magnitude / curDist.magnitude;           //変化倍率を座標から算出

map.SendMessage("scalechange",delta);

// Angles are in degrees. If the start line lies at 0° and the fingers now lie at 30°, `radians` is
// 30 and `map` is rotated 30° beyond its starting z angle.
radian = Math.Atan2(touch1.position.y - touch2.position.y, 
                       touch1.position.x - touch2.position.x) * 180 / Mathf.PI;  // 始点の角度を取得

    // 終点の角度取得
    radianed = Math.Atan2(touchrall1.position.y - touchrall2.position.y, 
                        touchrall1.position.x - touchrall2.position.x) * 180 / Mathf.PI;

    // 角度の差を算出
    radians = radianed - radian;

map.SendMessage("rallchange",radians);     

	}
	

// Release ends every gesture: the pinch snapshot is cleared, dragging stops and the dust selector
// hides. For a target other than `tiyoko` while `StampCanvas` is active, it also tells
// `DustBoximage` to exit the dust box.
if (Input.GetMouseButtonUp(0))
{
startchecke = 0;
ALLchecke = 0;
		DustSelector.SetActive(false);
		if (map != tiyoko && StampCanvas.activeInHierarchy == true)
		{
				DustBoximage.SendMessage("ExitDustbox");
		}





}

if (Input.GetMouseButtonDown(0))
{
        // The offset is taken at every press so the first drag frame keeps `map` where it is.
        screenPoint = Camera.main.WorldToScreenPoint(transform.position);
        offset = map.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10f));
DustSelector.SetActive(true);
	DustSelector.SendMessage("select",map);
	
	
	
	    Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
     float distance = 1000.0f;
     // Used as a layer mask: 32 is 1 << 5, so only layer 5 is tested, and dragging is allowed only
     // when nothing there is hit.
     int layer = 32;
     if (!Physics2D.Raycast(ray.origin, ray.direction, distance, layer).collider)
     {

	 // Both branches enable dragging; only a sticker target on the open, unlocked stamp canvas
	 // also asks `UIHideButtom` to check the stamp hold.
	 if (map != tiyoko && checke == 1 && StampCanvas.activeInHierarchy == true && LayerLock == false)
		{
			UIHideButtom.SendMessage("CheckStampHold");
			ALLchecke = 1;
		}
		else
		{
			ALLchecke = 1;
		}
    }
}


if(checke == 1)
{

if(Input.GetMouseButtonDown(0))
{
if(ALLchecke == 1)
{
	StampMG.SendMessage("TouchrangeActive");
}
}

if (ALLchecke == 1)
{


    if (Input.touchCount == 1)
    {
        // Recomputes the offset when the touch count changes from two to one, so the target
        // doesn't jump toward the remaining finger.
        if(i == 0 || i == 1)
        {
        
        screenPoint = Camera.main.WorldToScreenPoint(transform.position);
        offset = map.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10f));

        i = 2;
        }
        
        Vector3 currentScreenpoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10f);
        Vector3 currentPosition = Camera.main.ScreenToWorldPoint(currentScreenpoint) + offset;
        
        
        map.transform.position = currentPosition;




    }
    else if(Input.touchCount == 2)
    {
        // Runs in the same frame as the pinch code above, so a two-finger gesture moves, scales
        // and rotates `map` together.
        if(i == 0 || i == 2)
        {
        screenPoint = Camera.main.WorldToScreenPoint(transform.position);
        offset = map.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10f));
        i = 1;
        }
        Vector3 currentScreenpoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10f);
        Vector3 currentPosition = Camera.main.ScreenToWorldPoint(currentScreenpoint) + offset;
        
        
        map.transform.position = currentPosition;


    }
    else
    {

                // This branch is reached only when the touch count is neither 1 nor 2; counts 3 to
                // 10 are excluded, leaving a mouse drag with no touches.
                if (Input.GetMouseButton(0) &&
        			Input.touchCount != 3 &&
        			Input.touchCount != 4 &&
                	Input.touchCount != 5 &&
                	Input.touchCount != 6 &&
                	Input.touchCount != 7 &&
                	Input.touchCount != 8 &&
                	Input.touchCount != 9 &&
                	Input.touchCount != 10)
            {
                Vector3 currentScreenpoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10f);
                Vector3 currentPosition = Camera.main.ScreenToWorldPoint(currentScreenpoint) + offset;
                map.transform.position = currentPosition;
            }

    }



    }
}

}

/// <summary>
/// The offset is zeroed until the next press recomputes it from the new target.
/// </summary>
public void changepinch(GameObject target)
{
map= target;
offset = new Vector3(0,0,0);
}

public void changetiyoko()
{
offset = new Vector3(0,0,0);
StartCoroutine("changetiyokoCoroutine");
}

    /// <summary>
    /// The switch back to `tiyoko` waits one frame, so code still running this frame keeps acting
    /// on the current target.
    /// </summary>
    IEnumerator changetiyokoCoroutine()
    {
        yield return null;  // 一つの処理が終わるまで待つ(ここで終わるのを待つ)
map= tiyoko;

    }

    /// <summary>
    /// `Titlesize` and `DressUpsize` set their pose at once; `Stampsize` tweens to its pose over
    /// 0.5 s.
    /// </summary>
    public void Titlesize()
    {
        transform.position = new Vector3(0, -6.1f, 0); ;
        transform.localScale = new Vector3(2.1f, 2.1f, 1);
        transform.rotation = Quaternion.Euler(0, 0, 0);
    }

    public void DressUpsize()
    {
        transform.position = new Vector3(0, -2.0f, 0);
        transform.localScale = new Vector3(1.9f, 1.9f, 1);
        transform.rotation = Quaternion.Euler(0, 0, 0);
    }

    public void Stampsize()
    {
        iTween.MoveTo(this.gameObject, iTween.Hash("position", new Vector3(0, -4.8f, 0), "time", 0.5f, "easeType", iTween.EaseType.easeInOutCubic));
        iTween.ScaleTo(this.gameObject, iTween.Hash("x", 1.7f, "y", 1.7f, "time", 0.5f, "easeType", iTween.EaseType.easeInOutCubic));
        iTween.RotateTo(this.gameObject, iTween.Hash("z", 0, "time", 0.5f, "easeType", iTween.EaseType.easeInOutCubic));
    }

    /// <summary>
    /// After 0.5 s, the body becomes static and its collider a trigger, so physics stops moving it
    /// and contacts turn into trigger events.
    /// </summary>
    IEnumerator NoGravity()
    {

        yield return new WaitForSeconds(0.5f);

        GetComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Static;

        GetComponent<BoxCollider2D>().isTrigger = true;
    }






public void NumberName(int number)
{
	MyNumber = number;
}


public void Iinitialscaleset()
{
	Iinitialscale = transform.localScale;
}

/// <summary>
/// Scales from the stored start scale, not the current one, and clamps x and y separately; z is
/// left as it is.
/// </summary>
public void scalechange(float deltad)
{
   Vector3 scale = transform.localScale;

				scale.x = Iinitialscale.x * deltad;
				scale.y = Iinitialscale.y * deltad;
  
       //スケールが一定値以下にならないようにする処理↓
       
       if (scale.x > vMax) scale.x = vMax;
        else if (scale.x < vMin) scale.x = vMin;

      if (scale.y > vMax) scale.y = vMax;
        else if (scale.y < vMin) scale.y = vMin;
    


        //画像のスケールを変化した値反映させる
        transform.localScale = scale;
}

public void Iinitialrallset()
{
	Iinitialrall = transform.eulerAngles;
}

    /// <summary>
    /// Sets an absolute angle from the stored start z angle and forces x and y to 0.
    /// </summary>
    void rallchange(double radians)
    {
    ralls = Iinitialrall.z + (float)radians;

	transform.eulerAngles = new Vector3(0, 0, ralls);

        
    }



	/// <summary>
	/// Applies a uniform x and y scale directly, with no vMin or vMax clamp.
	/// </summary>
	void loadscalechange(float scales)
	{
	Vector3 scale = transform.localScale;

				scale.x = scales;
				scale.y = scales;


        

        //画像のスケールを変化した値反映させる
        transform.localScale = scale;
	}


	void loadrallchange(float rall)
	{
    	transform.rotation = Quaternion.Euler(0, 0, rall);
	}

	/// <summary>
	/// Parks the object at x = -200, y = -200, keeping its z.
	/// </summary>
	void positionreset()
	{
    Vector3 position = transform.position;
        position.x = -200;
        position.y = -200;
        transform.position = position;
	}

	/// <summary>
	/// Stampchange resets a slot's sticker when its kind changes: it waits out of view until it is
	/// dragged in.
	/// </summary>
	void reset(string type)
	{
	positionreset();
	}

		void scalechangereset()
	{
    Vector3 scale = transform.localScale;
        scale.x =2;
        scale.y = 2;
        transform.localScale = scale;
	}

		void scalerallreset()
	{
	Vector3 rall = transform.eulerAngles;

	transform.eulerAngles = new Vector3(0, -3, 0);
	}

/// <summary>
/// Tweens `map`, not this object, to the same pose as `Stampsize`.
/// </summary>
public void StampReset()
{

    iTween.MoveTo(map, iTween.Hash("position", new Vector3(0, -4.8f, 0), "time", 0.5f, "easeType", iTween.EaseType.easeInOutCubic));
    iTween.ScaleTo(map, iTween.Hash("x", 1.7f, "y", 1.7f, "time", 0.5f, "easeType", iTween.EaseType.easeInOutCubic));
    iTween.RotateTo(map, iTween.Hash("z", 0, "time", 0.5f, "easeType", iTween.EaseType.easeInOutCubic));
}

/// <summary>
/// Steps 5° clockwise from the current angle over 0.15 s; a press during a running tween starts
/// from the tween's current value.
/// </summary>
public void StampRrall()
{
	Vector3 angles = map.transform.eulerAngles ;
        angles.z -= 5f;
    iTween.RotateTo(map, iTween.Hash("z", angles.z, "time", 0.15f, "easeType", iTween.EaseType.easeOutQuint));
}

public void StampLrall()
{
	Vector3 angles = map.transform.eulerAngles ;
        angles.z += 5f;
    iTween.RotateTo(map, iTween.Hash("z", angles.z, "time", 0.15f, "easeType", iTween.EaseType.easeOutQuint));
}

/// <summary>
/// Each step moves `map` one world unit, with z forced to 0.
/// </summary>
public void StampRight()
{
	Vector3 position = map.transform.position ;
        position.x += 1f;
    iTween.MoveTo(map, iTween.Hash("position", new Vector3(position.x,position.y, 0), "time", 0.15f, "easeType", iTween.EaseType.easeOutQuint));
}

public void StampLeft()
{
	Vector3 position = map.transform.position ;
        position.x -= 1f;
    iTween.MoveTo(map, iTween.Hash("position", new Vector3(position.x,position.y, 0), "time", 0.15f, "easeType", iTween.EaseType.easeOutQuint));
}

public void StampDown()
{
	Vector3 position = map.transform.position ;
        position.y -= 1f;
    iTween.MoveTo(map, iTween.Hash("position", new Vector3(position.x,position.y, 0), "time", 0.15f, "easeType", iTween.EaseType.easeOutQuint));
}

public void StampUp()
{
	Vector3 position = map.transform.position ;
        position.y += 1f;
    iTween.MoveTo(map, iTween.Hash("position", new Vector3(position.x,position.y, 0), "time", 0.15f, "easeType", iTween.EaseType.easeOutQuint));
}

public void StampZoomin()
{
    Vector3 scale = map.transform.localScale;


// Only x is checked before stepping by 0.1, so 4.95 becomes 5.05; `StampZoomout` likewise lets
// 0.35 reach 0.25.
if (scale.x < vMax) {

	scale.x += 0.1f;
	scale.y += 0.1f;
    iTween.ScaleTo(map, iTween.Hash("x", scale.x,"y", scale.y, "time", 0.15f, "easeType", iTween.EaseType.easeInOutCubic));

    	}
}

public void StampZoomout()
{
    Vector3 scale = map.transform.localScale;

  	  if (scale.x > vMin) {

	scale.x -= 0.1f;
	scale.y -= 0.1f;

	    iTween.ScaleTo(map, iTween.Hash("x", scale.x,"y", scale.y, "time", 0.15f, "easeType", iTween.EaseType.easeInOutCubic));
	    }
}

// The names tiyokoTransform and AcsTransform send: the Stamp buttons' steps on the current target.
public void ScaleUp()
{
	StampZoomin();
}

public void ScaleDown()
{
	StampZoomout();
}

public void ScaleRRoll()
{
	StampRrall();
}

public void ScaleLRoll()
{
	StampLrall();
}

public void ScaleReset()
{
	StampReset();
}

}
