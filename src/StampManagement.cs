/*
 * Keeps the front-to-back order of placed stickers, text items and four characters (a main one
 * plus three optional ones), and applies that order as renderer sorting orders and tiny z offsets.
 * Each item holds an integer rank, with 0 frontmost: a sticker takes one rank, a text item two
 * (text and outline), and a character fifteen, one per part offset. StampON, TextON and
 * TiyokoPrefab add items at the front and push the rest back; Layertouch, LayerUp, LayerDown and
 * Delset move or remove the selection held in MyNumber and shift the others by the moved item's
 * block size. Every change ends in Layerdrawing, which writes the ranks out and, while StampCanvas
 * is active, lets LayerCheck switch the layer and flip buttons. Other objects are driven through
 * SendMessage, so the receiving method names must match the strings used here.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq; 

public class StampManagement : MonoBehaviour {
	/// <summary>
	/// Templates cloned by StampON and TextON; each clone is activated right after Instantiate.
	/// </summary>
	public GameObject OriginalStamp,OriginalText;
	/// <summary>
	/// parentObject receives every new item as its parent; number remembers the object last passed
	/// to LayerDownchiyoko; pinch gets each newly added item through changepinch; the three buttons
	/// are switched with LayerButtomONchange and LayerButtomOFFchange; StampCanvas must be active
	/// in the hierarchy for Layerdrawing to run LayerCheck. objChiyoko and Pretiyoko1 to 3 are the
	/// character roots whose z follows their rank, and Tiyokoparent1 to 3 hold the named parts that
	/// receive ColorUp and ColorDown.
	/// </summary>
	public GameObject parentObject,objChiyoko,Pretiyoko1,Pretiyoko2,Pretiyoko3,Tiyoko1Button,Tiyoko2Button,Tiyoko3Button,Tiyokoparent1,Tiyokoparent2,Tiyokoparent3,number,pinch,Layerupbuttom,Layerdownbuttom,Flipbuttom,StampCanvas;
	/// <summary>
	/// Placed stickers and text items in placement order. Slot k lines up with Layernumber[k],
	/// MyNumberList[k] and Touchrange[k]; StampON, TextON and Delset grow and shrink them together,
	/// and loops walk only the first i slots.
	/// </summary>
	public GameObject[] PrefabsStamp;
	/// <summary>
	/// Touch-range objects of the four characters; ALLTouchrangeOFF switches all of them off, and
	/// TiyokoPrefab switches an optional one on when its character enters.
	/// </summary>
	public GameObject TiyokoTouchrange,Pretiyoko1Touchrange,Pretiyoko2Touchrange,Pretiyoko3Touchrange;
	/// <summary>
	/// The Touchrange child of each placed item, found by name when the item is created; Delset
	/// removes the slot by index so it stays aligned with PrefabsStamp.
	/// </summary>
	public GameObject[] Touchrange;
	/// <summary>
	/// Scratch array that Reset fills with the objects tagged prefabsStamp before destroying them.
	/// </summary>
	private GameObject[] desprefabs;
	/// <summary>
	/// Rank of each placed item, 0 at the front and growing backwards. A sticker takes one rank and
	/// a text item two, because its outline is drawn at rank + 1 behind it; a character's parts
	/// fill its rank through rank + 14. Layerdrawing turns rank r into sortingOrder -r. A newly
	/// added item starts at 0 because Array.Resize zero-fills the added slot.
	/// </summary>
	public int[] Layernumber;
	/// <summary>
	/// Index of each slot: set to i when an item is added and decremented for later slots when one
	/// is removed, so it keeps matching the slot index. Delset marks the removed slot with -1
	/// before compacting.
	/// </summary>
	public int[] MyNumberList;
	/// <summary>
	/// Front rank of each optional character, -1 while it is off stage. TiyokoPrefab sets it to 0
	/// on entry, and Delset and Reset return it to -1; its parts use this rank through this rank +
	/// 14.
	/// </summary>
	public int Pretiyoko1number=-1;
	public int Pretiyoko2number=-1;
	public int Pretiyoko3number=-1;
	/// <summary>
	/// Front rank of the main character, whose parts use this rank through this rank + 14. Unlike
	/// the optional characters it has no Act flag, so each addition pushes it back.
	/// </summary>
	public int Tiyokonumber;
	/// <summary>
	/// Current selection: a slot index of 0 or more for a sticker or text item, -1 for the main
	/// character, -3, -4 and -5 for the three optional characters, and -2 for none, as Reset and
	/// Delset leave it. A value of 0 or more indexes PrefabsStamp and Layernumber directly.
	/// </summary>
	public int MyNumber;
	/// <summary>
	/// Count of placed items and the slot the next one will take. StampON and TextON fill slot i
	/// and then increment it, Delset decrements it, and Reset sets it to 0; loops run to i rather
	/// than to the array lengths.
	/// </summary>
	public int i;
	/// <summary>
	/// True while the matching optional character is on stage; set by TiyokoPrefab and cleared by
	/// Delset and Reset.
	/// </summary>
	private bool Pretiyoko1Act,Pretiyoko2Act,Pretiyoko3Act;
	/// <summary>
	/// While true, Layertouch still changes the selection and redraws, but it does not bring the
	/// touched item to the front.
	/// </summary>
	public bool LayerLock;
	/// <summary>
	/// Scratch reference reused by LayerDownchiyoko and Layerdrawing for the renderer of the stamp
	/// being updated.
	/// </summary>
	public SVGImporter.SVGRenderer SVGStamp;
	/// <summary>
	/// Renderers for every part of the four characters. Layerdrawing gives each part its owner's
	/// rank plus a fixed offset from 0 to 14, negated: Accessorie is frontmost at offset 0,
	/// Backhair backmost at 14, and all eye, mouth and nose variants share offset 4.
	/// </summary>
	public SVGImporter.SVGRenderer SVGAccessorie
	,SVGAccessorie2
	,SVGBackhair
	,SVGBangs
	,SVGBangsline
	,SVGBody
	,SVGCenter
	,SVGFace
	,SVGLeftarm
	,SVGLefteye
	,SVGLeftfoot
	,SVGLeftknee
	,SVGLeftshoulder
	,SVGLeftitem
	,SVGMouse
	,SVGNose
	,SVGRightarm
	,SVGRighteye
	,SVGRightfoot
	,SVGRightknee
	,SVGRightshoulder
	,SVGRightitem
	,SVGRightcloseeye
	,SVGLeftcloseeye
	,SVGRightSmileeye
	,SVGLeftSmileeye
	,SVGRightkyaeye
	,SVGLeftkyaeye
	,SVGRightKiraeye
	,SVGLeftKiraeye
	,SVGRightShockeye
	,SVGLeftShockeye
	,SVGRightSadeye
	,SVGLeftSadeye
	,SVGOMouse
	,SVGSmileMouse
	,SVGNicoMouse
	,SVGScaredMouse
	,SVGAngrryMouse
	,SVGWorryMouse
	,SVGWowMouse
	,SVGOpenMouse
	,SVGEatMouse
	,SVGStickMouse
	,SVGBackAccessorie
	,SVGPretiyoko1Accessorie
	,SVGPretiyoko1Accessorie2
	,SVGPretiyoko1Backhair
	,SVGPretiyoko1Bangs
	,SVGPretiyoko1Bangsline
	,SVGPretiyoko1Body
	,SVGPretiyoko1Center
	,SVGPretiyoko1Face
	,SVGPretiyoko1Leftarm
	,SVGPretiyoko1Lefteye
	,SVGPretiyoko1Leftfoot
	,SVGPretiyoko1Leftknee
	,SVGPretiyoko1Leftshoulder
	,SVGPretiyoko1Leftitem
	,SVGPretiyoko1Mouse
	,SVGPretiyoko1Nose
	,SVGPretiyoko1Rightarm
	,SVGPretiyoko1Righteye
	,SVGPretiyoko1Rightfoot
	,SVGPretiyoko1Rightknee
	,SVGPretiyoko1Rightshoulder
	,SVGPretiyoko1Rightitem
	,SVGPretiyoko1Rightcloseeye
	,SVGPretiyoko1Leftcloseeye
	,SVGPretiyoko1RightSmileeye
	,SVGPretiyoko1LeftSmileeye
	,SVGPretiyoko1Rightkyaeye
	,SVGPretiyoko1Leftkyaeye
	,SVGPretiyoko1RightKiraeye
	,SVGPretiyoko1LeftKiraeye
	,SVGPretiyoko1RightShockeye
	,SVGPretiyoko1LeftShockeye
	,SVGPretiyoko1RightSadeye
	,SVGPretiyoko1LeftSadeye
	,SVGPretiyoko1OMouse
	,SVGPretiyoko1SmileMouse
	,SVGPretiyoko1NicoMouse
	,SVGPretiyoko1ScaredMouse
	,SVGPretiyoko1AngrryMouse
	,SVGPretiyoko1WorryMouse
	,SVGPretiyoko1WowMouse
	,SVGPretiyoko1OpenMouse
	,SVGPretiyoko1EatMouse
	,SVGPretiyoko1StickMouse
	,SVGPretiyoko1BackAccessorie
	,SVGPretiyoko2Accessorie
	,SVGPretiyoko2Accessorie2
	,SVGPretiyoko2Backhair
	,SVGPretiyoko2Bangs
	,SVGPretiyoko2Bangsline
	,SVGPretiyoko2Body
	,SVGPretiyoko2Center
	,SVGPretiyoko2Face
	,SVGPretiyoko2Leftarm
	,SVGPretiyoko2Lefteye
	,SVGPretiyoko2Leftfoot
	,SVGPretiyoko2Leftknee
	,SVGPretiyoko2Leftshoulder
	,SVGPretiyoko2Leftitem
	,SVGPretiyoko2Mouse
	,SVGPretiyoko2Nose
	,SVGPretiyoko2Rightarm
	,SVGPretiyoko2Righteye
	,SVGPretiyoko2Rightfoot
	,SVGPretiyoko2Rightknee
	,SVGPretiyoko2Rightshoulder
	,SVGPretiyoko2Rightitem
	,SVGPretiyoko2Rightcloseeye
	,SVGPretiyoko2Leftcloseeye
	,SVGPretiyoko2RightSmileeye
	,SVGPretiyoko2LeftSmileeye
	,SVGPretiyoko2Rightkyaeye
	,SVGPretiyoko2Leftkyaeye
	,SVGPretiyoko2RightKiraeye
	,SVGPretiyoko2LeftKiraeye
	,SVGPretiyoko2RightShockeye
	,SVGPretiyoko2LeftShockeye
	,SVGPretiyoko2RightSadeye
	,SVGPretiyoko2LeftSadeye
	,SVGPretiyoko2OMouse
	,SVGPretiyoko2SmileMouse
	,SVGPretiyoko2NicoMouse
	,SVGPretiyoko2ScaredMouse
	,SVGPretiyoko2AngrryMouse
	,SVGPretiyoko2WorryMouse
	,SVGPretiyoko2WowMouse
	,SVGPretiyoko2OpenMouse
	,SVGPretiyoko2EatMouse
	,SVGPretiyoko2StickMouse
	,SVGPretiyoko2BackAccessorie
	,SVGPretiyoko3Accessorie
	,SVGPretiyoko3Accessorie2
	,SVGPretiyoko3Backhair
	,SVGPretiyoko3Bangs
	,SVGPretiyoko3Bangsline
	,SVGPretiyoko3Body
	,SVGPretiyoko3Center
	,SVGPretiyoko3Face
	,SVGPretiyoko3Leftarm
	,SVGPretiyoko3Lefteye
	,SVGPretiyoko3Leftfoot
	,SVGPretiyoko3Leftknee
	,SVGPretiyoko3Leftshoulder
	,SVGPretiyoko3Leftitem
	,SVGPretiyoko3Mouse
	,SVGPretiyoko3Nose
	,SVGPretiyoko3Rightarm
	,SVGPretiyoko3Righteye
	,SVGPretiyoko3Rightfoot
	,SVGPretiyoko3Rightknee
	,SVGPretiyoko3Rightshoulder
	,SVGPretiyoko3Rightitem
	,SVGPretiyoko3Rightcloseeye
	,SVGPretiyoko3Leftcloseeye
	,SVGPretiyoko3RightSmileeye
	,SVGPretiyoko3LeftSmileeye
	,SVGPretiyoko3Rightkyaeye
	,SVGPretiyoko3Leftkyaeye
	,SVGPretiyoko3RightKiraeye
	,SVGPretiyoko3LeftKiraeye
	,SVGPretiyoko3RightShockeye
	,SVGPretiyoko3LeftShockeye
	,SVGPretiyoko3RightSadeye
	,SVGPretiyoko3LeftSadeye
	,SVGPretiyoko3OMouse
	,SVGPretiyoko3SmileMouse
	,SVGPretiyoko3NicoMouse
	,SVGPretiyoko3ScaredMouse
	,SVGPretiyoko3AngrryMouse
	,SVGPretiyoko3WorryMouse
	,SVGPretiyoko3WowMouse
	,SVGPretiyoko3OpenMouse
	,SVGPretiyoko3EatMouse
	,SVGPretiyoko3StickMouse
	,SVGPretiyoko3BackAccessorie;

	// Use this for initialization
	void Start () {	
	
	}

	/// <summary>
	/// Forwards checke0 to each of the first i placed items, skipping empty slots; checke1 and
	/// checkechange below do the same with their own message names.
	/// </summary>
	public void checke0(){
		for (var a=0;a < i;a++) {	
			if(PrefabsStamp[a] != null){			
				PrefabsStamp[a].SendMessage ("checke0");
			}		
		}
	}

	public void checke1(){
		for (var a=0;a < i;a++) {	
			if(PrefabsStamp[a] != null){			
				PrefabsStamp[a].SendMessage ("checke1");
			}		
		}
	}

	public void checkechange(){
		for (var a=0;a < i;a++) {	
			if(PrefabsStamp[a] != null){			
				PrefabsStamp[a].SendMessage ("checkechange");
			}		
		}
	}

	/// <summary>
	/// Flips LayerLock; LayerLockFalse below clears it whatever its state.
	/// </summary>
	public void LayerLockChange(){
		if (LayerLock==false){
			LayerLock = true;
		} else {
			LayerLock = false;
		}
	}

	public void LayerLockFalse() {
		LayerLock = false;
	}

	/// <summary>
	/// Adds a sticker of the given type at rank 0. Existing items move back one rank, the new
	/// object learns its slot index through NumberName, receives a collider grown by 2 units in
	/// width and height, becomes the selection and pinch target, and StampVelocity drops it into
	/// place. i is incremented last, so every step in between addresses the new slot as i.
	/// </summary>
	public void StampON(string type){
		// Resize keeps the existing values and zero-fills the new slot, so the new sticker's rank
		// is 0 without an explicit store.
		Array.Resize (ref Layernumber,i+1);
		Array.Resize (ref MyNumberList,i+1);		
		MyNumberList [i] = i;
		// Every existing stamp moves back 1, including text items, whose two ranks move together.
		// Example: a sticker at 0 and a text item at 2 become 1 and 3, and the new sticker takes
		// 0.
		if(i!=0){			
			for(var a = i-1;a >= 0;a--){
				Layernumber[a] = Layernumber[a] + 1;
			}
		}
		Array.Resize (ref PrefabsStamp,i+1);
		Array.Resize (ref Touchrange,i+1);
		PrefabsStamp [i] = Instantiate (OriginalStamp);
		PrefabsStamp [i].SetActive (true);
		PrefabsStamp [i].transform.parent = parentObject.transform;
		// The tag is what Reset searches for when it destroys every placed item.
		PrefabsStamp [i].tag = ("prefabsStamp");
		// The type string becomes the object's name. The layer methods recognise text only by the
		// name Text, so a sticker type with that name would take the text paths.
		PrefabsStamp [i].name = (type);
		PrefabsStamp [i].SendMessage ("change",type);
		PrefabsStamp [i].SendMessage ("NumberName",i);
		PrefabsStamp [i].SendMessage ("NoGravity");
		// The collider is enlarged by 2 units in width and height and left disabled; StampVelocity
		// enables it once the 0.4-second drop has elapsed.
		PrefabsStamp [i].AddComponent<BoxCollider2D> ();
		PrefabsStamp [i].GetComponent<BoxCollider2D> ().size = PrefabsStamp[i].GetComponent<BoxCollider2D> ().size + new Vector2(2f, 2f);
		PrefabsStamp [i].GetComponent<BoxCollider2D> ().enabled = false;
		// The Touchrange object must be a direct child with that exact name; Transform.Find
		// returns null otherwise, and reading gameObject from it would throw.
		Touchrange[i] = PrefabsStamp[i].transform.Find("Touchrange").gameObject;
		Touchrange[i].SendMessage ("Touchrangeture");
		// The touch range is sized to match the enlarged collider.
		Touchrange[i].SendMessage ("Sizechange",PrefabsStamp[i].GetComponent<BoxCollider2D> ().size);
		// wakunonReset loops only up to i, which still excludes the new slot, so every older touch
		// range is turned off while the one just switched on stays on.
		wakunonReset ();
		pinch.SendMessage ("changepinch",PrefabsStamp[i]);
		// Selects the new item: after the resize, Length - 1 equals i.
		MyNumber = PrefabsStamp.Length-1;
		// The main character moves back 1 as well. Optional characters move only when present, so
		// an absent one keeps -1. Example: the main character at 0 before the first sticker ends
		// at 1, with its parts at 1 to 15.
		Tiyokonumber=Tiyokonumber+1;
		if (Pretiyoko1Act == true) {
			Pretiyoko1number=Pretiyoko1number+1;
		}
		if (Pretiyoko2Act == true) {
			Pretiyoko2number=Pretiyoko2number+1;
		}
		if (Pretiyoko3Act == true) {
			Pretiyoko3number=Pretiyoko3number+1;
		}
		Layerdrawing ();
		// Started by name because the string form of StartCoroutine is the one that takes a single
		// argument.
		StartCoroutine ("StampVelocity",PrefabsStamp[i]);
		i = i+1;
	}

	/// <summary>
	/// Adds a text item at rank 0 in the same way as StampON, but with a block size of 2: the text
	/// takes rank 0 and its outline rank 1, so every existing item and character moves back 2.
	/// </summary>
	public void TextON(){
		Array.Resize (ref Layernumber,i+1);
		Array.Resize (ref MyNumberList,i+1);		
		MyNumberList [i] = i;
		if(i!=0){			
			for(var a = i-1;a >= 0;a--){
				// Example: a sticker at 0 and the main character at 1 move to 2 and 3, leaving 0
				// and 1 to the new text and its outline.
				Layernumber[a] = Layernumber[a] + 2;
			}
		}
		Array.Resize (ref PrefabsStamp,i+1);
		Array.Resize (ref Touchrange,i+1);
		PrefabsStamp [i] = Instantiate (OriginalText);
		PrefabsStamp [i].SetActive (true);
		PrefabsStamp [i].transform.parent = parentObject.transform;
		PrefabsStamp [i].tag = ("prefabsStamp");
		// The name Text is the marker by which Layerdrawing, Layertouch, LayerUp, LayerDown,
		// Delset and Reset treat this item as text.
		PrefabsStamp [i].name =("Text");
		PrefabsStamp [i].SendMessage ("NumberName",i);
		PrefabsStamp [i].SendMessage ("NoGravity");
		PrefabsStamp [i].AddComponent<BoxCollider2D> ();
		PrefabsStamp [i].GetComponent<BoxCollider2D> ().size = PrefabsStamp[i].GetComponent<BoxCollider2D> ().size + new Vector2(2f, 2f);
		PrefabsStamp [i].GetComponent<BoxCollider2D> ().enabled = false;
		Touchrange[i] = PrefabsStamp[i].transform.Find("Touchrange").gameObject;
		Touchrange[i].SendMessage ("Touchrangeture");
		Touchrange[i].SendMessage ("Sizechange",PrefabsStamp[i].GetComponent<BoxCollider2D> ().size);
		wakunonReset ();
		pinch.SendMessage ("changepinch",PrefabsStamp[i]);
		MyNumber = PrefabsStamp.Length-1;
		// Sets the text ahead of its outline on the ChiyokoStamp sorting layer; the Layerdrawing
		// call below replaces both orders with -rank and -rank - 1.
		PrefabsStamp [i].GetComponent<Renderer> ().sortingOrder = 1;
		PrefabsStamp [i].GetComponent<Renderer> ().sortingLayerName = "ChiyokoStamp";
		for (var b = 0; b < PrefabsStamp [i].transform.childCount; b++) {
			if (PrefabsStamp [i].transform.GetChild(b).name == "outline") {
				PrefabsStamp [i].transform.GetChild(b).GetComponent<Renderer> ().sortingOrder = 0;
				PrefabsStamp [i].transform.GetChild(b).GetComponent<Renderer> ().sortingLayerName = "ChiyokoStamp";
			}
		}
		// Characters move back 2 for the two ranks taken at the front; absent optional characters
		// keep -1.
		Tiyokonumber=Tiyokonumber+2;
		if (Pretiyoko1Act == true) {
			Pretiyoko1number=Pretiyoko1number+2;
		}
		if (Pretiyoko2Act == true) {
			Pretiyoko2number=Pretiyoko2number+2;
		}
		if (Pretiyoko3Act == true) {
			Pretiyoko3number=Pretiyoko3number+2;
		}
		Layerdrawing ();
		StartCoroutine ("StampVelocity",PrefabsStamp[i]);
		i = i+1;
	}

	/// <summary>
	/// Tweens the object to y = -4.8 over 0.4 seconds with iTween, then enables its BoxCollider2D
	/// after the same 0.4 seconds, so the object cannot be touched while it is moving. TiyokoPrefab
	/// also passes characters here, so each object sent must carry a BoxCollider2D.
	/// </summary>
	IEnumerator StampVelocity (GameObject VelocityObj){
		iTween.MoveTo (VelocityObj, iTween.Hash ("y", -4.8, "time", 0.4, "easetype", "easeOutQuad"));
		yield return new WaitForSeconds (0.4f);
		VelocityObj.GetComponent<BoxCollider2D> ().enabled = true;
	}


	/// <summary>
	/// Pushes every stamp 10 sorting orders further back and sets its z to 1e-30, but only when
	/// numbered differs from the object last passed in; a repeat call with the same object just
	/// stores it again. Layerdrawing later rewrites both the orders and z from Layernumber, so the
	/// effect lasts only until the next redraw.
	/// </summary>
	public void LayerDownchiyoko(GameObject numbered) {
		if (number != numbered) {
			for (var a = 0;a < i;a++) {
				if (PrefabsStamp [a] != null) {
					SVGStamp = PrefabsStamp [a].GetComponent<SVGImporter.SVGRenderer> ();
					SVGStamp.sortingOrder = SVGStamp.sortingOrder - 10;
					var RayerUp = PrefabsStamp [a].transform.position;
					RayerUp.z = 1e-30f;
					PrefabsStamp [a].transform.position = RayerUp;
				}
			}
		}
		number = numbered;
	}

	/// <summary>
	/// Returns everything to empty. Each optional character goes back to its off-stage position and
	/// unit scale, gets rank -1 and Act false, has its button and part colours restored and is
	/// switched off. Then every placed item is destroyed, the arrays are emptied, all three buttons
	/// are switched off, the selection is set to -2 and the main rank to 0. Layerdrawing is not
	/// called here.
	/// </summary>
	public void Reset() {
		i = 0;
		var pos = Pretiyoko1.transform.position;
		// x of -10, 0 and 10 at y = -40 are the same start points that Delset uses for the three
		// optional characters.
		pos.x = -10;
		pos.y = -40;
		Pretiyoko1.transform.position = pos;
		var scale =Pretiyoko1.transform.localScale;
		scale.x = 1;
		scale.y = 1;
		Pretiyoko1.transform.localScale = scale;
		Pretiyoko1number = -1;
		Pretiyoko1Act = false;
		// Sends ToglleON to the character's button and ColorUp to each named part, as Delset does
		// when one character is removed; TiyokoPrefab sends ColorDown to the same parts.
		Tiyoko1Button.SendMessage("ToglleON");
		Tiyokoparent1.transform.Find("Accessorie").gameObject.SendMessage ("ColorUp");
		Tiyokoparent1.transform.Find("Accessorie2").gameObject.SendMessage ("ColorUp");
		Tiyokoparent1.transform.Find("BackAccessorie").gameObject.SendMessage ("ColorUp");
		Tiyokoparent1.transform.Find("Backhair").gameObject.SendMessage ("ColorUp");
		Tiyokoparent1.transform.Find("Bangs").gameObject.SendMessage ("ColorUp");
		Tiyokoparent1.transform.Find("Body").gameObject.SendMessage ("ColorUp");
		Tiyokoparent1.transform.Find("Center").gameObject.SendMessage ("ColorUp");
		Tiyokoparent1.transform.Find("Face").gameObject.SendMessage ("ColorUp");
		Tiyokoparent1.transform.Find("Leftarm").gameObject.SendMessage ("ColorUp");
		Tiyokoparent1.transform.Find("Lefteye").gameObject.SendMessage ("ColorUp");
		Tiyokoparent1.transform.Find("Leftfoot").gameObject.SendMessage ("ColorUp");
		Tiyokoparent1.transform.Find("Leftknee").gameObject.SendMessage ("ColorUp");
		Tiyokoparent1.transform.Find("Leftshoulder").gameObject.SendMessage ("ColorUp");
		Tiyokoparent1.transform.Find("Leftitem").gameObject.SendMessage ("ColorUp");
		Tiyokoparent1.transform.Find("Mouse").gameObject.SendMessage ("ColorUp");
		Tiyokoparent1.transform.Find("Nose").gameObject.SendMessage ("ColorUp");
		Tiyokoparent1.transform.Find("Rightarm").gameObject.SendMessage ("ColorUp");
		Tiyokoparent1.transform.Find("Righteye").gameObject.SendMessage ("ColorUp");
		Tiyokoparent1.transform.Find("Rightfoot").gameObject.SendMessage ("ColorUp");
		Tiyokoparent1.transform.Find("Rightknee").gameObject.SendMessage ("ColorUp");
		Tiyokoparent1.transform.Find("Rightshoulder").gameObject.SendMessage ("ColorUp");
		Tiyokoparent1.transform.Find("Rightitem").gameObject.SendMessage ("ColorUp");
		Pretiyoko1.SetActive(false);

		pos = Pretiyoko2.transform.position;
		pos.x = 0;
		pos.y = -40;
		Pretiyoko2.transform.position = pos;
		scale =Pretiyoko2.transform.localScale;
		scale.x = 1;
		scale.y = 1;
		Pretiyoko2.transform.localScale = scale;
		Pretiyoko2number = -1;
		Pretiyoko2Act = false;
		Tiyoko2Button.SendMessage("ToglleON");
		Tiyokoparent2.transform.Find("Accessorie").gameObject.SendMessage ("ColorUp");
		Tiyokoparent2.transform.Find("Accessorie2").gameObject.SendMessage ("ColorUp");
		Tiyokoparent2.transform.Find("BackAccessorie").gameObject.SendMessage ("ColorUp");
		Tiyokoparent2.transform.Find("Backhair").gameObject.SendMessage ("ColorUp");
		Tiyokoparent2.transform.Find("Bangs").gameObject.SendMessage ("ColorUp");
		Tiyokoparent2.transform.Find("Body").gameObject.SendMessage ("ColorUp");
		Tiyokoparent2.transform.Find("Center").gameObject.SendMessage ("ColorUp");
		Tiyokoparent2.transform.Find("Face").gameObject.SendMessage ("ColorUp");
		Tiyokoparent2.transform.Find("Leftarm").gameObject.SendMessage ("ColorUp");
		Tiyokoparent2.transform.Find("Lefteye").gameObject.SendMessage ("ColorUp");
		Tiyokoparent2.transform.Find("Leftfoot").gameObject.SendMessage ("ColorUp");
		Tiyokoparent2.transform.Find("Leftknee").gameObject.SendMessage ("ColorUp");
		Tiyokoparent2.transform.Find("Leftshoulder").gameObject.SendMessage ("ColorUp");
		Tiyokoparent2.transform.Find("Leftitem").gameObject.SendMessage ("ColorUp");
		Tiyokoparent2.transform.Find("Mouse").gameObject.SendMessage ("ColorUp");
		Tiyokoparent2.transform.Find("Nose").gameObject.SendMessage ("ColorUp");
		Tiyokoparent2.transform.Find("Rightarm").gameObject.SendMessage ("ColorUp");
		Tiyokoparent2.transform.Find("Righteye").gameObject.SendMessage ("ColorUp");
		Tiyokoparent2.transform.Find("Rightfoot").gameObject.SendMessage ("ColorUp");
		Tiyokoparent2.transform.Find("Rightknee").gameObject.SendMessage ("ColorUp");
		Tiyokoparent2.transform.Find("Rightshoulder").gameObject.SendMessage ("ColorUp");
		Tiyokoparent2.transform.Find("Rightitem").gameObject.SendMessage ("ColorUp");
		Pretiyoko2.SetActive(false);

		pos = Pretiyoko3.transform.position;
		pos.x = 10;
		pos.y = -40;
		Pretiyoko3.transform.position = pos;
		scale =Pretiyoko3.transform.localScale;
		scale.x = 1;
		scale.y = 1;
		Pretiyoko3.transform.localScale = scale;
		Pretiyoko3number = -1;
		Pretiyoko3Act = false;
		Tiyoko3Button.SendMessage("ToglleON");
		Tiyokoparent3.transform.Find("Accessorie").gameObject.SendMessage ("ColorUp");
		Tiyokoparent3.transform.Find("Accessorie2").gameObject.SendMessage ("ColorUp");
		Tiyokoparent3.transform.Find("BackAccessorie").gameObject.SendMessage ("ColorUp");
		Tiyokoparent3.transform.Find("Backhair").gameObject.SendMessage ("ColorUp");
		Tiyokoparent3.transform.Find("Bangs").gameObject.SendMessage ("ColorUp");
		Tiyokoparent3.transform.Find("Body").gameObject.SendMessage ("ColorUp");
		Tiyokoparent3.transform.Find("Center").gameObject.SendMessage ("ColorUp");
		Tiyokoparent3.transform.Find("Face").gameObject.SendMessage ("ColorUp");
		Tiyokoparent3.transform.Find("Leftarm").gameObject.SendMessage ("ColorUp");
		Tiyokoparent3.transform.Find("Lefteye").gameObject.SendMessage ("ColorUp");
		Tiyokoparent3.transform.Find("Leftfoot").gameObject.SendMessage ("ColorUp");
		Tiyokoparent3.transform.Find("Leftknee").gameObject.SendMessage ("ColorUp");
		Tiyokoparent3.transform.Find("Leftshoulder").gameObject.SendMessage ("ColorUp");
		Tiyokoparent3.transform.Find("Leftitem").gameObject.SendMessage ("ColorUp");
		Tiyokoparent3.transform.Find("Mouse").gameObject.SendMessage ("ColorUp");
		Tiyokoparent3.transform.Find("Nose").gameObject.SendMessage ("ColorUp");
		Tiyokoparent3.transform.Find("Rightarm").gameObject.SendMessage ("ColorUp");
		Tiyokoparent3.transform.Find("Righteye").gameObject.SendMessage ("ColorUp");
		Tiyokoparent3.transform.Find("Rightfoot").gameObject.SendMessage ("ColorUp");
		Tiyokoparent3.transform.Find("Rightknee").gameObject.SendMessage ("ColorUp");
		Tiyokoparent3.transform.Find("Rightshoulder").gameObject.SendMessage ("ColorUp");
		Tiyokoparent3.transform.Find("Rightitem").gameObject.SendMessage ("ColorUp");
		Pretiyoko3.SetActive(false);

		// Touchrange keeps its length here; StampON and TextON resize it to i + 1, which trims it
		// on the next addition.
		Array.Resize (ref Layernumber,0);
		Array.Resize(ref MyNumberList,0);
		Array.Resize(ref PrefabsStamp,0);
		// Unity's tag lookup returns only active objects, so this collects every placed item that
		// is active at this moment.
		desprefabs = GameObject.FindGameObjectsWithTag ("prefabsStamp");
		for (var a = 0;a < desprefabs.Length;a++) {
			// Only stickers are cleared, because text items take no SVG renderer path anywhere in
			// this class. Their vector graphic, mesh and material references are dropped before
			// Unload runs UnloadUnusedAssets.
			if (desprefabs[a].name != "Text") {
				(desprefabs[a].GetComponent<SVGImporter.SVGRenderer>()).vectorGraphics = null;
				(desprefabs[a].GetComponent<MeshFilter>()).mesh = null;
				(desprefabs[a].GetComponent<MeshRenderer>()).material = null;
			}
			// Destroy takes effect at the end of the frame; the array entry is cleared right away.
			Destroy(desprefabs[a]);
			desprefabs[a] = null;
		}
		Layerupbuttom.SendMessage("LayerButtomOFFchange");
		Layerdownbuttom.SendMessage("LayerButtomOFFchange");
		Flipbuttom.SendMessage("LayerButtomOFFchange");
		// -2 means nothing is selected.
		MyNumber = -2;
		Tiyokonumber = 0;
		// Runs after the Destroy calls have been queued.
		StartCoroutine (Unload ());
	}

	/// <summary>
	/// Turns off the touch range of each of the first i items that is active in the hierarchy, then
	/// the main character's. The optional characters' ranges are not touched here; ALLTouchrangeOFF
	/// covers them.
	/// </summary>
	public void wakunonReset() {
		for (var a=0;a < i;a++) {	
			if(Touchrange[a] != null) {	
				if (Touchrange[a].activeInHierarchy) {
					Touchrange[a].SendMessage("Touchrangefalse");	
				}
			}
		}
		objChiyoko.transform.Find ("Touchrange").SendMessage("Touchrangefalse");	
	}

	/// <summary>
	/// Selects the touched item and, unless LayerLock is set, brings it to rank 0. Everything that
	/// was in front of it moves back by the selected item's block size: 15 for a character, 1 for a
	/// sticker, 2 for text. An item already at 0 stays as it is. Layerdrawing runs in every case,
	/// so the buttons follow the new selection.
	/// </summary>
	public void Layertouch (int MyNumbered) {
		MyNumber = MyNumbered;
		if (LayerLock == false) {
			if (MyNumber == -1) {
				// Main character: each stamp with a smaller rank was in front of it and moves back
				// 15. Example: stamps at 0 and 1 with the main character at 2 become 15 and 16,
				// and the main character goes to 0 with its parts at 0 to 14.
				for (var c= i-1; c>=0;c--){
					if (Tiyokonumber > Layernumber [c]) {
						Layernumber[c] = Layernumber[c] + 15;
					}
				}
				// Only present optional characters in front move; the Act check keeps an absent
				// one at -1.
				if (Tiyokonumber > Pretiyoko1number && Pretiyoko1Act == true) {
					Pretiyoko1number = Pretiyoko1number + 15;
				}
				if (Tiyokonumber > Pretiyoko2number && Pretiyoko2Act == true) {
					Pretiyoko2number = Pretiyoko2number + 15;
				}
				if (Tiyokonumber > Pretiyoko3number && Pretiyoko3Act == true) {
					Pretiyoko3number = Pretiyoko3number + 15;
				}
				Tiyokonumber = 0;
			} else if (MyNumber == -3) {
				for (var e= i-1; e>=0;e--){
					if (Pretiyoko1number > Layernumber [e]) {
						Layernumber[e] = Layernumber[e] + 15;
					}
				}
				if (Pretiyoko1number > Tiyokonumber) {
					Tiyokonumber = Tiyokonumber + 15;
				}
				if (Pretiyoko1number > Pretiyoko2number && Pretiyoko2Act == true) {
					Pretiyoko2number = Pretiyoko2number + 15;
				}
				if (Pretiyoko1number > Pretiyoko3number && Pretiyoko3Act == true) {
					Pretiyoko3number = Pretiyoko3number + 15;
				}
				Pretiyoko1number = 0;
			} else if (MyNumber == -4) {
				for (var f= i-1; f>=0;f--){
					if (Pretiyoko2number > Layernumber [f]) {
						Layernumber[f] = Layernumber[f] + 15;
					}
				}
				if (Pretiyoko2number > Tiyokonumber) {
					Tiyokonumber = Tiyokonumber + 15;
				}
				if (Pretiyoko2number > Pretiyoko1number && Pretiyoko1Act == true) {
					Pretiyoko1number = Pretiyoko1number + 15;
				}
				if (Pretiyoko2number > Pretiyoko3number && Pretiyoko3Act == true) {
					Pretiyoko3number = Pretiyoko3number + 15;
				}
				Pretiyoko2number = 0;
			} else if (MyNumber == -5) {
				for (var g= i-1; g>=0;g--){
					if (Pretiyoko3number > Layernumber [g]) {
						Layernumber[g] = Layernumber[g] + 15;
					}
				}
				if (Pretiyoko3number > Tiyokonumber) {
					Tiyokonumber = Tiyokonumber + 15;
				}
				if (Pretiyoko3number > Pretiyoko1number && Pretiyoko1Act == true) {
					Pretiyoko1number = Pretiyoko1number + 15;
				}
				if (Pretiyoko3number > Pretiyoko2number && Pretiyoko2Act == true) {
					Pretiyoko2number = Pretiyoko2number + 15;
				}
				Pretiyoko3number = 0;
			} else if (Layernumber [MyNumber] != 0) {
				// Sticker: the stamps and characters in front of it each move back 1 into its old
				// place. Example: ranks [0, 1] with the main character at 2; touching slot 1 gives
				// an old rank of 1, slot 0 goes from 0 to 1, the main character at 2 stays, and
				// the result is [1, 0].
				if (PrefabsStamp [MyNumber].name != "Text") {	
					var oldLayernumber = Layernumber [MyNumber];
					Layernumber [MyNumber] = 0;
					// Walks every other stamp; those with a smaller rank were in front and move
					// back 1.
					for (var h= i-1; h>=0;h--){
						if (h != MyNumber) {
							// Characters are compared on their front rank. A character whose front
							// rank is below oldLayernumber moves back one.
							if (oldLayernumber > Layernumber [h]) {
								Layernumber [h] = Layernumber [h] + 1;
							}
						}
					}
					// Characters in front move back 1; the Act checks keep an absent optional
					// character at -1.
					if (Tiyokonumber < oldLayernumber) {
						Tiyokonumber = Tiyokonumber + 1;
					}
					if (Pretiyoko1number < oldLayernumber && Pretiyoko1Act == true) {
						Pretiyoko1number = Pretiyoko1number + 1;
					}
					if (Pretiyoko2number < oldLayernumber && Pretiyoko2Act == true) {
						Pretiyoko2number = Pretiyoko2number + 1;
					}
					if (Pretiyoko3number < oldLayernumber && Pretiyoko3Act == true) {
						Pretiyoko3number = Pretiyoko3number + 1;
					}
				} else {
					// Text item: same as for a sticker, but everything in front moves back 2,
					// since the text and its outline take two ranks.
					var oldLayernumber = Layernumber [MyNumber];
					Layernumber[MyNumber] = 0;
					for (var i2 = i - 1;i2 >= 0;i2--) {
						if (i2 != MyNumber) {
							if (oldLayernumber > Layernumber [i2]) {
								Layernumber[i2] = Layernumber[i2] + 2;
							}
						}
					}
					if (Tiyokonumber < oldLayernumber) {
						Tiyokonumber = Tiyokonumber + 2;
					}
					if (Pretiyoko1number < oldLayernumber && Pretiyoko1Act == true) {
						Pretiyoko1number = Pretiyoko1number + 2;
					}
					if (Pretiyoko2number < oldLayernumber && Pretiyoko2Act == true) {
						Pretiyoko2number = Pretiyoko2number + 2;
					}
					if (Pretiyoko3number < oldLayernumber && Pretiyoko3Act == true) {
						Pretiyoko3number = Pretiyoko3number + 2;
					}
				}
			}
		}
		Layerdrawing();
	}	

	/// <summary>
	/// Sets the up, down and flip buttons for the current selection. Both layer buttons start on
	/// and are turned off where a move would go nowhere: up at rank 0, down when the item is behind
	/// everything else, and both when nothing is selected or the main character is alone. Flip is
	/// on only for a placed item.
	/// </summary>
	public void LayerCheck() {
		Layerupbuttom.SendMessage("LayerButtomONchange");
		Layerdownbuttom.SendMessage("LayerButtomONchange");
		if (MyNumber == -1) {
			// With no optional character and no placed item, the main character can move neither
			// way.
			if (Pretiyoko1Act == false && Pretiyoko2Act == false && Pretiyoko3Act == false && PrefabsStamp.Length == 0) {
				Layerupbuttom.SendMessage ("LayerButtomOFFchange");
				Layerdownbuttom.SendMessage ("LayerButtomOFFchange");
			} else if (Tiyokonumber == 0) {
				Layerupbuttom.SendMessage ("LayerButtomOFFchange");
			} else if (Layernumber.Length > 0 && Tiyokonumber > Layernumber.Max() && Tiyokonumber > Pretiyoko1number && Tiyokonumber > Pretiyoko2number && Tiyokonumber > Pretiyoko3number) {
				Layerdownbuttom.SendMessage ("LayerButtomOFFchange");
			} else if (Layernumber.Length == 0&& Tiyokonumber > Pretiyoko1number && Tiyokonumber > Pretiyoko2number && Tiyokonumber > Pretiyoko3number) {
				Layerdownbuttom.SendMessage ("LayerButtomOFFchange");
			}
		} else if (MyNumber == -3) {
			// The same tests for the first optional character; with an empty Layernumber, only the
			// other characters are compared.
			if (Pretiyoko1number == 0) {
				Layerupbuttom.SendMessage ("LayerButtomOFFchange");
			}else if (Pretiyoko1number > Tiyokonumber && Pretiyoko1number > Pretiyoko2number && Pretiyoko1number > Pretiyoko3number) {
				if (Layernumber.Length == 0) {
					Layerdownbuttom.SendMessage ("LayerButtomOFFchange");
				} else if (Layernumber.Length > 0 && Pretiyoko1number > Layernumber.Max ()) {
					Layerdownbuttom.SendMessage ("LayerButtomOFFchange");
				}
			} 
		} else if (MyNumber == -4) {
			if (Pretiyoko2number == 0) {
				Layerupbuttom.SendMessage ("LayerButtomOFFchange");
			}else if (Pretiyoko2number > Tiyokonumber && Pretiyoko2number > Pretiyoko1number && Pretiyoko2number > Pretiyoko3number) {
				if (Layernumber.Length == 0) {
					Layerdownbuttom.SendMessage ("LayerButtomOFFchange");
				} else if (Layernumber.Length > 0 && Pretiyoko2number > Layernumber.Max ()) {
					Layerdownbuttom.SendMessage ("LayerButtomOFFchange");
				}
			} 
		} else if (MyNumber == -5) {
			if (Pretiyoko3number == 0) {
				Layerupbuttom.SendMessage ("LayerButtomOFFchange");
			}else if (Pretiyoko3number > Tiyokonumber && Pretiyoko3number > Pretiyoko1number && Pretiyoko3number > Pretiyoko2number) {
				if (Layernumber.Length == 0) {
					Layerdownbuttom.SendMessage ("LayerButtomOFFchange");
				} else if (Layernumber.Length > 0 && Pretiyoko3number > Layernumber.Max ()) {
					Layerdownbuttom.SendMessage ("LayerButtomOFFchange");
				}
			} 
		} else if (MyNumber == -2) {
			Layerupbuttom.SendMessage("LayerButtomOFFchange");
			Layerdownbuttom.SendMessage("LayerButtomOFFchange");
		} else if(Layernumber [MyNumber]==0){
			Layerupbuttom.SendMessage("LayerButtomOFFchange");
		}else if (Layernumber [MyNumber] >= Layernumber.Max () && Layernumber [MyNumber] > Tiyokonumber && Layernumber [MyNumber] > Pretiyoko1number && Layernumber [MyNumber] > Pretiyoko2number && Layernumber [MyNumber] > Pretiyoko3number) {
			Layerdownbuttom.SendMessage ("LayerButtomOFFchange");
		}

		// Only placed items can be flipped; StampFlip ignores characters.
		if (MyNumber >= 0) {
			Flipbuttom.SendMessage ("LayerButtomONchange");
		} else {
			Flipbuttom.SendMessage ("LayerButtomOFFchange");
		}
	}

	/// <summary>
	/// Moves the selection one step toward the front by swapping it with whatever sits directly
	/// ahead. A character first looks for another character whose block ends just before its own,
	/// then for a stamp at rank - 1 or, failing that, rank - 2, since a text item occupies two
	/// ranks but is stored at the first. The item it passes moves behind it, so the two blocks
	/// exchange places. LayerCheck turns the up button off at rank 0.
	/// </summary>
	public void LayerUp () {
		if (MyNumber == -1) {
			// Another character directly ahead starts 15 ranks earlier, and the two swap whole
			// blocks. Example: an optional character at 0 and the main character at 15 become main
			// 0 and optional 15.
			if (Pretiyoko1Act == true && Pretiyoko1number == Tiyokonumber-15){
				Tiyokonumber = Tiyokonumber-15;
				Pretiyoko1number = Pretiyoko1number+15;
			} else if (Pretiyoko2Act == true && Pretiyoko2number == Tiyokonumber-15){
				Tiyokonumber = Tiyokonumber-15;
				Pretiyoko2number = Pretiyoko2number+15;
			} else if (Pretiyoko3Act == true && Pretiyoko3.activeInHierarchy == true && Pretiyoko3number == Tiyokonumber-15){
				Tiyokonumber = Tiyokonumber-15;
				Pretiyoko3number = Pretiyoko3number+15;
			} else {
				// No character is directly ahead, so a stamp is: a sticker at rank - 1, or text at
				// rank - 2 whose outline fills rank - 1. IndexOf returns the first match.
				var LayerNumber2 = Array.IndexOf (Layernumber, Tiyokonumber-1);
				if (LayerNumber2 == -1) {
					LayerNumber2 = Array.IndexOf (Layernumber, Tiyokonumber-2);
				}
				// Sticker ahead: the main character moves up 1 and the sticker moves to just
				// behind the main block. Example: main at 1 (parts 1 to 15) and a sticker at 0
				// become main 0 (0 to 14) and sticker 15.
				if (PrefabsStamp [LayerNumber2].name != "Text") {
					Tiyokonumber = Tiyokonumber - 1;
					Layernumber [LayerNumber2] = Layernumber [LayerNumber2] + 15;
				} else {
					Tiyokonumber = Tiyokonumber - 2;
					Layernumber [LayerNumber2] = Layernumber [LayerNumber2] + 15;
				}
			}
		} else if(MyNumber == -3){
			if (Tiyokonumber == Pretiyoko1number-15){
				Pretiyoko1number = Pretiyoko1number-15;
				Tiyokonumber = Tiyokonumber+15;	
			} else if (Pretiyoko2Act == true && Pretiyoko2number == Pretiyoko1number-15){
				Pretiyoko1number = Pretiyoko1number-15;
				Pretiyoko2number = Pretiyoko2number+15;
			} else if (Pretiyoko3Act == true && Pretiyoko3number == Pretiyoko1number-15){
				Pretiyoko1number = Pretiyoko1number-15;
				Pretiyoko3number = Pretiyoko3number+15;
			} else{
				var LayerNumber3 = Array.IndexOf (Layernumber, Pretiyoko1number-1);
				if (LayerNumber3 == -1) {
					LayerNumber3 = Array.IndexOf (Layernumber, Pretiyoko1number-2);
				}
				if (PrefabsStamp [LayerNumber3].name != "Text") {
					Pretiyoko1number = Pretiyoko1number - 1;
					Layernumber [LayerNumber3] = Layernumber [LayerNumber3] + 15;
				} else {
					Pretiyoko1number = Pretiyoko1number - 2;
					Layernumber [LayerNumber3] = Layernumber [LayerNumber3] + 15;
				}
			}
		} else if(MyNumber == -4){
			if (Tiyokonumber == Pretiyoko2number-15){
				Pretiyoko2number = Pretiyoko2number-15;
				Tiyokonumber = Tiyokonumber+15;
			} else if (Pretiyoko1Act == true && Pretiyoko1number == Pretiyoko2number-15){
				Pretiyoko2number = Pretiyoko2number-15;
				Pretiyoko1number = Pretiyoko1number+15;
			} else if (Pretiyoko3Act == true && Pretiyoko3number == Pretiyoko2number-15){
				Pretiyoko2number = Pretiyoko2number-15;
				Pretiyoko3number = Pretiyoko3number+15;
			} else{
				var LayerNumber4 = Array.IndexOf (Layernumber, Pretiyoko2number-1);
				if (LayerNumber4 == -1) {
					LayerNumber4 = Array.IndexOf (Layernumber, Pretiyoko2number-2);
				}
				if (PrefabsStamp [LayerNumber4].name != "Text") {
					Pretiyoko2number = Pretiyoko2number - 1;
					Layernumber [LayerNumber4] = Layernumber [LayerNumber4] + 15;
				} else {
					Pretiyoko2number = Pretiyoko2number - 2;
					Layernumber [LayerNumber4] = Layernumber [LayerNumber4] + 15;
				}
			}
		} else if(MyNumber == -5){
			if (Tiyokonumber == Pretiyoko3number-15){
				Pretiyoko3number = Pretiyoko3number-15;
				Tiyokonumber = Tiyokonumber+15;
			} else if (Pretiyoko1Act == true && Pretiyoko1number == Pretiyoko3number-15){
				Pretiyoko3number = Pretiyoko3number-15;
				Pretiyoko1number = Pretiyoko1number+15;
			} else if (Pretiyoko2Act == true && Pretiyoko2number == Pretiyoko3number-15){
				Pretiyoko3number = Pretiyoko3number-15;
				Pretiyoko2number = Pretiyoko2number+15;
			} else{
				var LayerNumber5 = Array.IndexOf (Layernumber, Pretiyoko3number-1);
				if (LayerNumber5 == -1) {
					LayerNumber5 = Array.IndexOf (Layernumber, Pretiyoko3number-2);
				}
				if (PrefabsStamp [LayerNumber5].name != "Text") {
					Pretiyoko3number = Pretiyoko3number - 1;
					Layernumber [LayerNumber5] = Layernumber [LayerNumber5] + 15;
				} else {
					Pretiyoko3number = Pretiyoko3number - 2;
					Layernumber [LayerNumber5] = Layernumber [LayerNumber5] + 15;
				}
			}
		} else if (PrefabsStamp [MyNumber].name != "Text") {
			if (Tiyokonumber == Layernumber [MyNumber]-15) {	
				Layernumber[MyNumber] = Layernumber[MyNumber] - 15;
				Tiyokonumber = Tiyokonumber+1;
			} else if (Pretiyoko1Act == true && Pretiyoko1number == Layernumber [MyNumber]-15) {
				Layernumber[MyNumber] = Layernumber[MyNumber] - 15;
				Pretiyoko1number = Pretiyoko1number+1;
			} else if (Pretiyoko2Act == true && Pretiyoko2number == Layernumber [MyNumber]-15) {
				Layernumber[MyNumber] = Layernumber[MyNumber] - 15;
				Pretiyoko2number = Pretiyoko2number+1;
			} else if (Pretiyoko3Act == true && Pretiyoko3number == Layernumber [MyNumber]-15) {
				Layernumber[MyNumber] = Layernumber[MyNumber] - 15;
				Pretiyoko3number = Pretiyoko3number+1;
			}else {
				// Otherwise the stamp ahead is a sticker at rank - 1 or a text item at rank - 2.
				var LayerNumber = Array.IndexOf (Layernumber, Layernumber [MyNumber]-1);
				if (LayerNumber == -1) {
					LayerNumber = Array.IndexOf (Layernumber, Layernumber [MyNumber]-2);
				}
				// Sticker ahead: the two exchange ranks. Example: [0, 1] with slot 1 selected
				// becomes [1, 0].
				if (PrefabsStamp [LayerNumber].name != "Text") {
					Layernumber [MyNumber] = Layernumber [MyNumber] - 1;
					Layernumber [LayerNumber] = Layernumber [LayerNumber] + 1;
				} else {
					Layernumber [MyNumber] = Layernumber [MyNumber] - 2;
					Layernumber [LayerNumber] = Layernumber [LayerNumber] + 1;
				}
			}
		} else if (Tiyokonumber == Layernumber [MyNumber]-15) {
			Layernumber[MyNumber] = Layernumber[MyNumber] - 15;
			Tiyokonumber = Tiyokonumber+2;
		} else if (Pretiyoko1Act == true && Pretiyoko1number == Layernumber [MyNumber]-15) {
			Layernumber[MyNumber] = Layernumber[MyNumber] - 15;
			Pretiyoko1number = Pretiyoko1number+2;
		} else if (Pretiyoko2Act == true && Pretiyoko2number == Layernumber [MyNumber]-15) {
			Layernumber[MyNumber] = Layernumber[MyNumber] - 15;
			Pretiyoko2number = Pretiyoko2number+2;
		} else if (Pretiyoko3Act == true && Pretiyoko3number == Layernumber [MyNumber]-15) {
			Layernumber[MyNumber] = Layernumber[MyNumber] - 15;
			Pretiyoko3number = Pretiyoko3number+2;
		} else {
			// Sticker ahead at r - 1: the text moves to r - 1 (outline r) and the sticker to r +
			// 1. Text ahead at r - 2: the two swap to r - 2 and r.
			var LayerNumber = Array.IndexOf (Layernumber, Layernumber [MyNumber]-1);
			if (LayerNumber == -1) {
				LayerNumber = Array.IndexOf (Layernumber, Layernumber [MyNumber]-2);
			}
			if (PrefabsStamp [LayerNumber].name != "Text") {
				Layernumber [MyNumber] = Layernumber [MyNumber] - 1;
				Layernumber [LayerNumber] = Layernumber [LayerNumber] + 2;
			} else {
				Layernumber [MyNumber] = Layernumber [MyNumber] - 2;
				Layernumber [LayerNumber] = Layernumber [LayerNumber] + 2;
			}
		}
		Layerdrawing ();
	}

	/// <summary>
	/// Moves the selection one step toward the back, mirroring LayerUp. It swaps with the character
	/// block or stamp directly behind: for a character, whatever starts 15 ranks later; for a
	/// sticker, whatever is at rank + 1; for text, whatever is at rank + 2, after its outline.
	/// LayerCheck turns the down button off when the item is behind everything.
	/// </summary>
	public void LayerDown () {
		if (MyNumber == -1) {
			// A character directly behind starts at rank + 15, and the two swap whole blocks.
			if (Pretiyoko1number == Tiyokonumber+15){
				Tiyokonumber = Tiyokonumber+15;
				Pretiyoko1number = Pretiyoko1number-15;
			} else if (Pretiyoko2number == Tiyokonumber+15){
				Tiyokonumber = Tiyokonumber+15;
				Pretiyoko2number = Pretiyoko2number-15;
			} else if (Pretiyoko3number == Tiyokonumber+15){
				Tiyokonumber = Tiyokonumber+15;
				Pretiyoko3number = Pretiyoko3number-15;
			} else {
				// A stamp directly behind the main block starts at T + 15. Sticker: it moves to T
				// and the main character to T + 1. Example: main 0 (0 to 14) and a sticker at 15
				// become sticker 0 and main 1 (1 to 15).
				var LayerNumber2 = Array.IndexOf (Layernumber, Tiyokonumber+15);
				if (PrefabsStamp [LayerNumber2].name != "Text") {
					Tiyokonumber = Tiyokonumber + 1;
					Layernumber [LayerNumber2] = Layernumber [LayerNumber2] - 15;
				} else {
					Tiyokonumber = Tiyokonumber + 2;
					Layernumber [LayerNumber2] = Layernumber [LayerNumber2] - 15;
				}
			}
		} else if(MyNumber == -3){
			if (Tiyokonumber == Pretiyoko1number+15){
				Pretiyoko1number = Pretiyoko1number+15;
				Tiyokonumber = Tiyokonumber-15;	
			} else if (Pretiyoko2number == Pretiyoko1number+15){
				Pretiyoko1number = Pretiyoko1number+15;
				Pretiyoko2number = Pretiyoko2number-15;
			} else if (Pretiyoko3number == Pretiyoko1number+15){
				Pretiyoko1number = Pretiyoko1number+15;
				Pretiyoko3number = Pretiyoko3number-15;
			} else{
				var LayerNumber3 = Array.IndexOf (Layernumber, Pretiyoko1number+15);
				if (PrefabsStamp [LayerNumber3].name != "Text") {
					Pretiyoko1number = Pretiyoko1number + 1;
					Layernumber [LayerNumber3] = Layernumber [LayerNumber3] - 15;
				} else {
					Pretiyoko1number = Pretiyoko1number + 2;
					Layernumber [LayerNumber3] = Layernumber [LayerNumber3] - 15;
				}
			}
		} else if(MyNumber == -4){
			if (Tiyokonumber == Pretiyoko2number+15){
				Pretiyoko2number = Pretiyoko2number+15;
				Tiyokonumber = Tiyokonumber-15;
			} else if (Pretiyoko1number == Pretiyoko2number+15){
				Pretiyoko2number = Pretiyoko2number+15;
				Pretiyoko1number = Pretiyoko1number-15;
			} else if (Pretiyoko3number == Pretiyoko2number+15){
				Pretiyoko2number = Pretiyoko2number+15;
				Pretiyoko3number = Pretiyoko3number-15;
			} else{
				var LayerNumber4 = Array.IndexOf (Layernumber, Pretiyoko2number+15);
				if (PrefabsStamp [LayerNumber4].name != "Text") {
					Pretiyoko2number = Pretiyoko2number + 1;
					Layernumber [LayerNumber4] = Layernumber [LayerNumber4] - 15;
				} else {
					Pretiyoko2number = Pretiyoko2number + 2;
					Layernumber [LayerNumber4] = Layernumber [LayerNumber4] - 15;
				}
			} 
		} else if(MyNumber == -5){
			if (Tiyokonumber == Pretiyoko3number+15){
				Pretiyoko3number = Pretiyoko3number+15;
				Tiyokonumber = Tiyokonumber-15;
			} else if (Pretiyoko1number == Pretiyoko3number+15){
				Pretiyoko3number = Pretiyoko3number+15;
				Pretiyoko1number = Pretiyoko1number-15;
			} else if (Pretiyoko2number == Pretiyoko3number+15){
				Pretiyoko3number = Pretiyoko3number+15;
				Pretiyoko2number = Pretiyoko2number-15;
			} else{
				var LayerNumber5 = Array.IndexOf (Layernumber, Pretiyoko3number+15);
				if (PrefabsStamp [LayerNumber5].name != "Text") {
					Pretiyoko3number = Pretiyoko3number + 1;
					Layernumber [LayerNumber5] = Layernumber [LayerNumber5] - 15;
				} else {
					Pretiyoko3number = Pretiyoko3number + 2;
					Layernumber [LayerNumber5] = Layernumber [LayerNumber5] - 15;
				}
			}
		} else if (PrefabsStamp [MyNumber].name != "Text") {
			if (Tiyokonumber == Layernumber [MyNumber]+1) {
				Layernumber[MyNumber] = Layernumber[MyNumber] + 15;
				Tiyokonumber = Tiyokonumber - 1;
			} else if (Pretiyoko1number == Layernumber [MyNumber]+1) {
				Layernumber[MyNumber] = Layernumber[MyNumber] + 15;
				Pretiyoko1number = Pretiyoko1number - 1;
			} else if (Pretiyoko2number == Layernumber [MyNumber]+1) {
				Layernumber[MyNumber] = Layernumber[MyNumber] + 15;
				Pretiyoko2number = Pretiyoko2number - 1;
			} else if (Pretiyoko3number == Layernumber [MyNumber]+1) {
				Layernumber[MyNumber] = Layernumber[MyNumber] + 15;
				Pretiyoko3number = Pretiyoko3number - 1;
			} else {
				// Otherwise the neighbour behind is at r + 1. A sticker swaps ranks with it; a
				// text item there (r + 1, r + 2) moves to r and the sticker to r + 2.
				var LayerNumber = Array.IndexOf (Layernumber, Layernumber [MyNumber]+1);
				if (PrefabsStamp [LayerNumber].name != "Text") {
					Layernumber [MyNumber] = Layernumber [MyNumber] + 1;
					Layernumber [LayerNumber] = Layernumber [LayerNumber] - 1;
				} else {
					Layernumber [MyNumber] = Layernumber [MyNumber] + 2;
					Layernumber [LayerNumber] = Layernumber [LayerNumber] - 1;
				}
			}
		} else if (Tiyokonumber == Layernumber [MyNumber]+2) {
			Layernumber [MyNumber] = Layernumber [MyNumber] + 15;
			Tiyokonumber = Tiyokonumber - 2;
		} else if (Pretiyoko1number == Layernumber [MyNumber]+2) {
			Layernumber [MyNumber] = Layernumber [MyNumber] + 15;
			Pretiyoko1number = Pretiyoko1number - 2;
		} else if (Pretiyoko2number == Layernumber [MyNumber]+2) {
			Layernumber [MyNumber] = Layernumber [MyNumber] + 15;
			Pretiyoko2number = Pretiyoko2number - 2;
		} else if (Pretiyoko3number == Layernumber [MyNumber]+2) {
			Layernumber [MyNumber] = Layernumber [MyNumber] + 15;
			Pretiyoko3number = Pretiyoko3number - 2;
		} else {
			// Sticker at r + 2: the text moves to r + 1 (outline r + 2) and the sticker to r. Text
			// at r + 2: the two swap to r + 2 and r.
			var LayerNumber = Array.IndexOf (Layernumber, Layernumber [MyNumber]+2);
			if (PrefabsStamp [LayerNumber].name != "Text") {
				Layernumber [MyNumber] = Layernumber [MyNumber] + 1;
				Layernumber [LayerNumber] = Layernumber [LayerNumber] - 2;
			} else {
				Layernumber [MyNumber] = Layernumber [MyNumber] + 2;
				Layernumber [LayerNumber] = Layernumber [LayerNumber] - 2;
			}
		}
		Layerdrawing ();
	}

	/// <summary>
	/// Removes the selected item and closes the gap it leaves. A character frees 15 ranks, so
	/// everything behind it moves forward 15; it then returns to its start with rank -1 and Act
	/// false and is switched off. A sticker frees one rank and text two; its slot is taken out of
	/// all four parallel arrays and every later slot is renumbered. The selection ends at -2, and
	/// Layerdrawing runs.
	/// </summary>
	public void Delset() {
		if (MyNumber == -3) {
			// The main character moves forward 15 only when it was behind the removed character.
			if(Tiyokonumber > Pretiyoko1number) {
				Tiyokonumber = Tiyokonumber - 15;
			}
			if(Pretiyoko2number > Pretiyoko1number) {
				Pretiyoko2number = Pretiyoko2number - 15;
			}
			if(Pretiyoko3number > Pretiyoko1number) {
				Pretiyoko3number = Pretiyoko3number - 15;
			}
			// Stamps behind the removed character move forward 15. Example: main 0, optional 15, a
			// sticker at 30; removing the optional character leaves main 0 and the sticker at 15.
			for(var a = i -1;a >= 0;a--){
				if (a != MyNumber) {
					if(Layernumber[a] > Pretiyoko1number) {
						Layernumber [a] = Layernumber [a] - 15;
					}
				}
			}
			var pos = Pretiyoko1.transform.position;
			pos.x = -10;
			pos.y = -40;
			Pretiyoko1.transform.position = pos;
			var scale = Pretiyoko1.transform.localScale;
			scale.x = 1;
			scale.y = 1;
			Pretiyoko1.transform.localScale = scale;
			// The removed character returns to its off-screen start, its button is turned back on
			// and its part colours are restored. Its rank is set to -1 after the comparisons above,
			// and it is switched off last, as in Reset.
			Tiyoko1Button.SendMessage ("ToglleON");
			Tiyokoparent1.transform.Find ("Accessorie").gameObject.SendMessage ("ColorUp");
			Tiyokoparent1.transform.Find ("Accessorie2").gameObject.SendMessage ("ColorUp");
			Tiyokoparent1.transform.Find ("BackAccessorie").gameObject.SendMessage ("ColorUp");
			Tiyokoparent1.transform.Find ("Backhair").gameObject.SendMessage ("ColorUp");
			Tiyokoparent1.transform.Find ("Bangs").gameObject.SendMessage ("ColorUp");
			Tiyokoparent1.transform.Find ("Body").gameObject.SendMessage ("ColorUp");
			Tiyokoparent1.transform.Find ("Center").gameObject.SendMessage ("ColorUp");
			Tiyokoparent1.transform.Find ("Face").gameObject.SendMessage ("ColorUp");
			Tiyokoparent1.transform.Find ("Leftarm").gameObject.SendMessage ("ColorUp");
			Tiyokoparent1.transform.Find ("Lefteye").gameObject.SendMessage ("ColorUp");
			Tiyokoparent1.transform.Find ("Leftfoot").gameObject.SendMessage ("ColorUp");
			Tiyokoparent1.transform.Find ("Leftknee").gameObject.SendMessage ("ColorUp");
			Tiyokoparent1.transform.Find ("Leftshoulder").gameObject.SendMessage ("ColorUp");
			Tiyokoparent1.transform.Find ("Leftitem").gameObject.SendMessage ("ColorUp");
			Tiyokoparent1.transform.Find ("Mouse").gameObject.SendMessage ("ColorUp");
			Tiyokoparent1.transform.Find ("Nose").gameObject.SendMessage ("ColorUp");
			Tiyokoparent1.transform.Find ("Rightarm").gameObject.SendMessage ("ColorUp");
			Tiyokoparent1.transform.Find ("Righteye").gameObject.SendMessage ("ColorUp");
			Tiyokoparent1.transform.Find ("Rightfoot").gameObject.SendMessage ("ColorUp");
			Tiyokoparent1.transform.Find ("Rightknee").gameObject.SendMessage ("ColorUp");
			Tiyokoparent1.transform.Find ("Rightshoulder").gameObject.SendMessage ("ColorUp");
			Tiyokoparent1.transform.Find ("Rightitem").gameObject.SendMessage ("ColorUp");
			Pretiyoko1number = -1;
			Pretiyoko1Act = false;
			Pretiyoko1.SetActive(false);
		} else if (MyNumber == -4) {
			if(Tiyokonumber > Pretiyoko2number) {
				Tiyokonumber = Tiyokonumber - 15;
			}
			if(Pretiyoko1number > Pretiyoko2number) {
				Pretiyoko1number = Pretiyoko1number - 15;
			}
			if(Pretiyoko3number > Pretiyoko2number) {
				Pretiyoko3number = Pretiyoko3number - 15;
			}
			for(var a = i -1;a >= 0;a--){
				if (a != MyNumber) {
					if(Layernumber[a] > Pretiyoko2number) {
						Layernumber [a] = Layernumber [a] - 15;
					}
				}
			}
			var pos = Pretiyoko2.transform.position;
			pos.x = 0;
			pos.y = -40;
			Pretiyoko2.transform.position = pos;
			var scale = Pretiyoko2.transform.localScale;
			scale.x = 1;
			scale.y = 1;
			Pretiyoko2.transform.localScale = scale;
			Tiyoko2Button.SendMessage ("ToglleON");
			Tiyokoparent2.transform.Find ("Accessorie").gameObject.SendMessage ("ColorUp");
			Tiyokoparent2.transform.Find ("Accessorie2").gameObject.SendMessage ("ColorUp");
			Tiyokoparent2.transform.Find ("BackAccessorie").gameObject.SendMessage ("ColorUp");
			Tiyokoparent2.transform.Find ("Backhair").gameObject.SendMessage ("ColorUp");
			Tiyokoparent2.transform.Find ("Bangs").gameObject.SendMessage ("ColorUp");
			Tiyokoparent2.transform.Find ("Body").gameObject.SendMessage ("ColorUp");
			Tiyokoparent2.transform.Find ("Center").gameObject.SendMessage ("ColorUp");
			Tiyokoparent2.transform.Find ("Face").gameObject.SendMessage ("ColorUp");
			Tiyokoparent2.transform.Find ("Leftarm").gameObject.SendMessage ("ColorUp");
			Tiyokoparent2.transform.Find ("Lefteye").gameObject.SendMessage ("ColorUp");
			Tiyokoparent2.transform.Find ("Leftfoot").gameObject.SendMessage ("ColorUp");
			Tiyokoparent2.transform.Find ("Leftknee").gameObject.SendMessage ("ColorUp");
			Tiyokoparent2.transform.Find ("Leftshoulder").gameObject.SendMessage ("ColorUp");
			Tiyokoparent2.transform.Find ("Leftitem").gameObject.SendMessage ("ColorUp");
			Tiyokoparent2.transform.Find ("Mouse").gameObject.SendMessage ("ColorUp");
			Tiyokoparent2.transform.Find ("Nose").gameObject.SendMessage ("ColorUp");
			Tiyokoparent2.transform.Find ("Rightarm").gameObject.SendMessage ("ColorUp");
			Tiyokoparent2.transform.Find ("Righteye").gameObject.SendMessage ("ColorUp");
			Tiyokoparent2.transform.Find ("Rightfoot").gameObject.SendMessage ("ColorUp");
			Tiyokoparent2.transform.Find ("Rightknee").gameObject.SendMessage ("ColorUp");
			Tiyokoparent2.transform.Find ("Rightshoulder").gameObject.SendMessage ("ColorUp");
			Tiyokoparent2.transform.Find ("Rightitem").gameObject.SendMessage ("ColorUp");
			Pretiyoko2number = -1;
			Pretiyoko2Act = false;
			Pretiyoko2.SetActive(false);
		} else if (MyNumber == -5) {
			if(Tiyokonumber > Pretiyoko3number) {
				Tiyokonumber = Tiyokonumber - 15;
			}
			if(Pretiyoko1number > Pretiyoko3number) {
				Pretiyoko1number = Pretiyoko1number - 15;
			}
			if(Pretiyoko2number > Pretiyoko3number) {
				Pretiyoko2number = Pretiyoko2number - 15;
			}
			for(var a = i -1;a >= 0;a--){
				if (a != MyNumber) {
					if(Layernumber[a] > Pretiyoko3number) {
						Layernumber [a] = Layernumber [a] - 15;
					}
				}
			}
			var pos = Pretiyoko3.transform.position;
			pos.x = 10;
			pos.y = -40;
			Pretiyoko3.transform.position = pos;
			var scale = Pretiyoko3.transform.localScale;
			scale.x = 1;
			scale.y = 1;
			Pretiyoko3.transform.localScale = scale;
			Tiyoko3Button.SendMessage ("ToglleON");
			Tiyokoparent3.transform.Find ("Accessorie").gameObject.SendMessage ("ColorUp");
			Tiyokoparent3.transform.Find ("Accessorie2").gameObject.SendMessage ("ColorUp");
			Tiyokoparent3.transform.Find ("BackAccessorie").gameObject.SendMessage ("ColorUp");
			Tiyokoparent3.transform.Find ("Backhair").gameObject.SendMessage ("ColorUp");
			Tiyokoparent3.transform.Find ("Bangs").gameObject.SendMessage ("ColorUp");
			Tiyokoparent3.transform.Find ("Body").gameObject.SendMessage ("ColorUp");
			Tiyokoparent3.transform.Find ("Center").gameObject.SendMessage ("ColorUp");
			Tiyokoparent3.transform.Find ("Face").gameObject.SendMessage ("ColorUp");
			Tiyokoparent3.transform.Find ("Leftarm").gameObject.SendMessage ("ColorUp");
			Tiyokoparent3.transform.Find ("Lefteye").gameObject.SendMessage ("ColorUp");
			Tiyokoparent3.transform.Find ("Leftfoot").gameObject.SendMessage ("ColorUp");
			Tiyokoparent3.transform.Find ("Leftknee").gameObject.SendMessage ("ColorUp");
			Tiyokoparent3.transform.Find ("Leftshoulder").gameObject.SendMessage ("ColorUp");
			Tiyokoparent3.transform.Find ("Leftitem").gameObject.SendMessage ("ColorUp");
			Tiyokoparent3.transform.Find ("Mouse").gameObject.SendMessage ("ColorUp");
			Tiyokoparent3.transform.Find ("Nose").gameObject.SendMessage ("ColorUp");
			Tiyokoparent3.transform.Find ("Rightarm").gameObject.SendMessage ("ColorUp");
			Tiyokoparent3.transform.Find ("Righteye").gameObject.SendMessage ("ColorUp");
			Tiyokoparent3.transform.Find ("Rightfoot").gameObject.SendMessage ("ColorUp");
			Tiyokoparent3.transform.Find ("Rightknee").gameObject.SendMessage ("ColorUp");
			Tiyokoparent3.transform.Find ("Rightshoulder").gameObject.SendMessage ("ColorUp");
			Tiyokoparent3.transform.Find ("Rightitem").gameObject.SendMessage ("ColorUp");
			Pretiyoko3number = -1;
			Pretiyoko3Act = false;
			Pretiyoko3.SetActive(false);
		} else {
			if (PrefabsStamp [MyNumber].name != "Text") {	
				// Stamps behind the removed one move forward 1. Every stamp above the removed index
				// is renumbered through NumberName and MyNumberList to keep pace with the array
				// compaction below.
				for (var j = 0;j <= MyNumberList.Length-1;j++) {
					// The removed stamp's rank is not greater than itself, so it keeps that value
					// until it is marked -1 below.
					if(Layernumber[j] > Layernumber [MyNumber]) {
						Layernumber [j] = Layernumber [j] -1;
					}
					if (j > MyNumber) {
						// NumberName gives each later object its new index j - 1, the slot it will
						// occupy after compaction.
						PrefabsStamp [j].SendMessage ("NumberName",j-1);
						MyNumberList [j] = MyNumberList[j]-1;
					}
				}
				// Characters behind the removed sticker move forward 1; an absent one at -1 is
				// never behind it.
				if (Tiyokonumber > Layernumber [MyNumber]) {
					Tiyokonumber=Tiyokonumber-1;
				}
				if (Pretiyoko1number > Layernumber [MyNumber]) {
					Pretiyoko1number=Pretiyoko1number-1;
				}
				if (Pretiyoko2number > Layernumber [MyNumber]) {
					Pretiyoko2number=Pretiyoko2number-1;
				}
				if (Pretiyoko3number > Layernumber [MyNumber]) {
					Pretiyoko3number=Pretiyoko3number-1;
				}
			} else {
				// Text leaves a gap of two. Example: text at 0 (outline 1) and main at 2; deleting
				// the text puts the main character at 0.
				for (var j = 0;j <= MyNumberList.Length-1;j++) {
					if(Layernumber[j] > Layernumber [MyNumber]) {
						Layernumber [j] = Layernumber [j] -2;
					}
					if (j > MyNumber) {
						PrefabsStamp [j].SendMessage ("NumberName",j-1);
						MyNumberList [j] = MyNumberList[j]-1;
					}
				}
				if (Tiyokonumber > Layernumber [MyNumber]) {
					Tiyokonumber=Tiyokonumber-2;
				}
				if (Pretiyoko1number > Layernumber [MyNumber]) {
					Pretiyoko1number=Pretiyoko1number-2;
				}
				if (Pretiyoko2number > Layernumber [MyNumber]) {
					Pretiyoko2number=Pretiyoko2number-2;
				}
				if (Pretiyoko3number > Layernumber [MyNumber]) {
					Pretiyoko3number=Pretiyoko3number-2;
				}
			}
			// The removed slot is marked null and -1, and each list then drops its first match.
			// List.Remove removes only the first occurrence, so this depends on no earlier slot
			// holding null or -1.
			PrefabsStamp[MyNumber] = null;
			Layernumber[MyNumber] = -1;
			MyNumberList [MyNumber] = -1;
			List<GameObject> stampList = new List<GameObject> (PrefabsStamp);
			List<int> layerList = new List<int> (Layernumber);
			List<int> numberList = new List<int> (MyNumberList);
			stampList.Remove (null);
			layerList.Remove (-1);
			numberList.Remove (-1);
			PrefabsStamp = stampList.ToArray ();
			Layernumber = layerList.ToArray ();
			MyNumberList = numberList.ToArray ();
			// Touchrange entries are not marked, so its slot is removed by index instead.
			List<GameObject> touchrangeList = new List<GameObject> (Touchrange);
			touchrangeList.RemoveAt (MyNumber);
			Touchrange = touchrangeList.ToArray ();
			i = i - 1;
		}
		// Nothing is selected afterwards, so while StampCanvas is active, the LayerCheck inside
		// Layerdrawing turns both layer buttons and flip off.
		MyNumber = -2;
		Layerdrawing ();
	}
	/// <summary>
	/// Sent by Stampchange when a sticker has been dragged in: the ranks are applied again.
	/// </summary>
	public void Layersave () {
		Layerdrawing ();
	}

	/// <summary>
	/// Writes every rank to the renderers. Each placed item gets sortingOrder -rank, text also sets
	/// its outline children to -rank - 1 on the ChiyokoStamp layer, and each character part gets
	/// minus its owner's rank minus a fixed offset, so a higher rank draws further back. Root
	/// objects get z = rank × 1e-30 with x and y kept. LayerCheck then refreshes the buttons, but
	/// only while StampCanvas is active.
	/// </summary>
	public void Layerdrawing () {
		for (var c = i-1;c >= 0;c--){
			if (PrefabsStamp[c] != null){
				if (PrefabsStamp [c].name != "Text") {
					SVGStamp = PrefabsStamp [c].GetComponent<SVGImporter.SVGRenderer> ();
					// Example: ranks [0, 1] give orders 0 and -1, so slot 0 is drawn in front.
					SVGStamp.sortingOrder = -Layernumber [c];
				} else {
					PrefabsStamp [c].GetComponent<Renderer> ().sortingOrder = -Layernumber [c];
					PrefabsStamp [c].GetComponent<Renderer> ().sortingLayerName = "ChiyokoStamp";
					for (var d = 0; d < PrefabsStamp [c].transform.childCount; d++) {
						if (PrefabsStamp [c].transform.GetChild (d).name == "outline") {
							// The outline is one order behind its text, filling the text's second
							// rank.
							PrefabsStamp [c].transform.GetChild (d).GetComponent<Renderer> ().sortingOrder = -Layernumber [c] - 1;
							PrefabsStamp [c].transform.GetChild (d).GetComponent<Renderer> ().sortingLayerName = "ChiyokoStamp";
						}
					}
				}
				var StampRayerUp = PrefabsStamp [c].transform.position;
				// The z offset is tiny: rank 15 gives 1.5e-29.
				StampRayerUp.z = 1e-30f * Layernumber[c];
				PrefabsStamp [c].transform.position = StampRayerUp;
			}
		}
		// Main character: offsets run from 0 for Accessorie to 14 for Backhair, filling its 15
		// ranks. Example: at rank 2, Accessorie gets -2 and Backhair -16, while a stamp at rank 17
		// gets -17 and is behind every part.
		SVGAccessorie.sortingOrder = -Tiyokonumber;
		SVGAccessorie2.sortingOrder = -Tiyokonumber-1;
		SVGBackhair.sortingOrder = -Tiyokonumber-14;
		SVGBangs.sortingOrder = -Tiyokonumber-3;
		SVGBangsline.sortingOrder = -Tiyokonumber-2;
		SVGBody.sortingOrder = -Tiyokonumber-6;
		SVGCenter.sortingOrder = -Tiyokonumber-7;
		SVGFace.sortingOrder = -Tiyokonumber-5;
		SVGLeftarm.sortingOrder = -Tiyokonumber-12;
		SVGLefteye.sortingOrder = -Tiyokonumber-4;
		SVGLeftfoot.sortingOrder = -Tiyokonumber-8;
		SVGLeftknee.sortingOrder = -Tiyokonumber-9;
		SVGLeftshoulder.sortingOrder = -Tiyokonumber-11;
		SVGLeftitem.sortingOrder = -Tiyokonumber-10;
		SVGMouse.sortingOrder = -Tiyokonumber-4;
		SVGNose.sortingOrder = -Tiyokonumber-4;
		SVGRightarm.sortingOrder = -Tiyokonumber-12;
		SVGRighteye.sortingOrder = -Tiyokonumber-4;
		SVGRightfoot.sortingOrder = -Tiyokonumber-8;
		SVGRightknee.sortingOrder = -Tiyokonumber-9;
		SVGRightshoulder.sortingOrder = -Tiyokonumber-11;
		SVGRightitem.sortingOrder = -Tiyokonumber-10;
		SVGLeftcloseeye.sortingOrder = -Tiyokonumber-4;
		SVGRightcloseeye.sortingOrder = -Tiyokonumber-4;
		SVGRightSmileeye.sortingOrder = -Tiyokonumber-4;
		SVGLeftSmileeye.sortingOrder = -Tiyokonumber-4;
		SVGRightkyaeye.sortingOrder = -Tiyokonumber-4;
		SVGLeftkyaeye.sortingOrder = -Tiyokonumber-4;
		SVGRightKiraeye.sortingOrder = -Tiyokonumber-4;
		SVGLeftKiraeye.sortingOrder = -Tiyokonumber-4;
		SVGRightShockeye.sortingOrder = -Tiyokonumber-4;
		SVGLeftShockeye.sortingOrder = -Tiyokonumber-4;
		SVGRightSadeye.sortingOrder = -Tiyokonumber-4;
		SVGLeftSadeye.sortingOrder = -Tiyokonumber-4;
		SVGOMouse.sortingOrder = -Tiyokonumber-4;
		SVGSmileMouse.sortingOrder = -Tiyokonumber-4;
		SVGNicoMouse.sortingOrder = -Tiyokonumber-4;
		SVGScaredMouse.sortingOrder = -Tiyokonumber-4;
		SVGAngrryMouse.sortingOrder = -Tiyokonumber-4;
		SVGWorryMouse.sortingOrder = -Tiyokonumber-4;
		SVGWowMouse.sortingOrder = -Tiyokonumber-4;
		SVGOpenMouse.sortingOrder = -Tiyokonumber-4;
		SVGEatMouse.sortingOrder = -Tiyokonumber-4;
		SVGStickMouse.sortingOrder = -Tiyokonumber-4;
		SVGBackAccessorie.sortingOrder = -Tiyokonumber-13;

		// The optional characters use the same offsets with their own ranks. An absent one stays
		// at -1, so its parts get orders from 1 down to -13.
		SVGPretiyoko1Accessorie.sortingOrder = -Pretiyoko1number;
		SVGPretiyoko1Accessorie2.sortingOrder = -Pretiyoko1number-1;
		SVGPretiyoko1Backhair.sortingOrder = -Pretiyoko1number-14;
		SVGPretiyoko1Bangs.sortingOrder = -Pretiyoko1number-3;
		SVGPretiyoko1Bangsline.sortingOrder = -Pretiyoko1number-2;
		SVGPretiyoko1Body.sortingOrder = -Pretiyoko1number-6;
		SVGPretiyoko1Center.sortingOrder = -Pretiyoko1number-7;
		SVGPretiyoko1Face.sortingOrder = -Pretiyoko1number-5;
		SVGPretiyoko1Leftarm.sortingOrder = -Pretiyoko1number-12;
		SVGPretiyoko1Lefteye.sortingOrder = -Pretiyoko1number-4;
		SVGPretiyoko1Leftfoot.sortingOrder = -Pretiyoko1number-8;
		SVGPretiyoko1Leftknee.sortingOrder = -Pretiyoko1number-9;
		SVGPretiyoko1Leftshoulder.sortingOrder = -Pretiyoko1number-11;
		SVGPretiyoko1Leftitem.sortingOrder = -Pretiyoko1number-10;
		SVGPretiyoko1Mouse.sortingOrder = -Pretiyoko1number-4;
		SVGPretiyoko1Nose.sortingOrder = -Pretiyoko1number-4;
		SVGPretiyoko1Rightarm.sortingOrder = -Pretiyoko1number-12;
		SVGPretiyoko1Righteye.sortingOrder = -Pretiyoko1number-4;
		SVGPretiyoko1Rightfoot.sortingOrder = -Pretiyoko1number-8;
		SVGPretiyoko1Rightknee.sortingOrder = -Pretiyoko1number-9;
		SVGPretiyoko1Rightshoulder.sortingOrder = -Pretiyoko1number-11;
		SVGPretiyoko1Rightitem.sortingOrder = -Pretiyoko1number-10;
		SVGPretiyoko1Leftcloseeye.sortingOrder = -Pretiyoko1number-4;
		SVGPretiyoko1Rightcloseeye.sortingOrder = -Pretiyoko1number-4;
		SVGPretiyoko1RightSmileeye.sortingOrder = -Pretiyoko1number-4;
		SVGPretiyoko1LeftSmileeye.sortingOrder = -Pretiyoko1number-4;
		SVGPretiyoko1Rightkyaeye.sortingOrder = -Pretiyoko1number-4;
		SVGPretiyoko1Leftkyaeye.sortingOrder = -Pretiyoko1number-4;
		SVGPretiyoko1RightKiraeye.sortingOrder = -Pretiyoko1number-4;
		SVGPretiyoko1LeftKiraeye.sortingOrder = -Pretiyoko1number-4;
		SVGPretiyoko1RightShockeye.sortingOrder = -Pretiyoko1number-4;
		SVGPretiyoko1LeftShockeye.sortingOrder = -Pretiyoko1number-4;
		SVGPretiyoko1RightSadeye.sortingOrder = -Pretiyoko1number-4;
		SVGPretiyoko1LeftSadeye.sortingOrder = -Pretiyoko1number-4;
		SVGPretiyoko1OMouse.sortingOrder = -Pretiyoko1number-4;
		SVGPretiyoko1SmileMouse.sortingOrder = -Pretiyoko1number-4;
		SVGPretiyoko1NicoMouse.sortingOrder = -Pretiyoko1number-4;
		SVGPretiyoko1ScaredMouse.sortingOrder = -Pretiyoko1number-4;
		SVGPretiyoko1AngrryMouse.sortingOrder = -Pretiyoko1number-4;
		SVGPretiyoko1WorryMouse.sortingOrder = -Pretiyoko1number-4;
		SVGPretiyoko1WowMouse.sortingOrder = -Pretiyoko1number-4;
		SVGPretiyoko1OpenMouse.sortingOrder = -Pretiyoko1number-4;
		SVGPretiyoko1EatMouse.sortingOrder = -Pretiyoko1number-4;
		SVGPretiyoko1StickMouse.sortingOrder = -Pretiyoko1number-4;
		SVGPretiyoko1BackAccessorie.sortingOrder = -Pretiyoko1number-13;

		SVGPretiyoko2Accessorie.sortingOrder = -Pretiyoko2number;
		SVGPretiyoko2Accessorie2.sortingOrder = -Pretiyoko2number-1;
		SVGPretiyoko2Backhair.sortingOrder = -Pretiyoko2number-14;
		SVGPretiyoko2Bangs.sortingOrder = -Pretiyoko2number-3;
		SVGPretiyoko2Bangsline.sortingOrder = -Pretiyoko2number-2;
		SVGPretiyoko2Body.sortingOrder = -Pretiyoko2number-6;
		SVGPretiyoko2Center.sortingOrder = -Pretiyoko2number-7;
		SVGPretiyoko2Face.sortingOrder = -Pretiyoko2number-5;
		SVGPretiyoko2Leftarm.sortingOrder = -Pretiyoko2number-12;
		SVGPretiyoko2Lefteye.sortingOrder = -Pretiyoko2number-4;
		SVGPretiyoko2Leftfoot.sortingOrder = -Pretiyoko2number-8;
		SVGPretiyoko2Leftknee.sortingOrder = -Pretiyoko2number-9;
		SVGPretiyoko2Leftshoulder.sortingOrder = -Pretiyoko2number-11;
		SVGPretiyoko2Leftitem.sortingOrder = -Pretiyoko2number-10;
		SVGPretiyoko2Mouse.sortingOrder = -Pretiyoko2number-4;
		SVGPretiyoko2Nose.sortingOrder = -Pretiyoko2number-4;
		SVGPretiyoko2Rightarm.sortingOrder = -Pretiyoko2number-12;
		SVGPretiyoko2Righteye.sortingOrder = -Pretiyoko2number-4;
		SVGPretiyoko2Rightfoot.sortingOrder = -Pretiyoko2number-8;
		SVGPretiyoko2Rightknee.sortingOrder = -Pretiyoko2number-9;
		SVGPretiyoko2Rightshoulder.sortingOrder = -Pretiyoko2number-11;
		SVGPretiyoko2Rightitem.sortingOrder = -Pretiyoko2number-10;
		SVGPretiyoko2Leftcloseeye.sortingOrder = -Pretiyoko2number-4;
		SVGPretiyoko2Rightcloseeye.sortingOrder = -Pretiyoko2number-4;
		SVGPretiyoko2RightSmileeye.sortingOrder = -Pretiyoko2number-4;
		SVGPretiyoko2LeftSmileeye.sortingOrder = -Pretiyoko2number-4;
		SVGPretiyoko2Rightkyaeye.sortingOrder = -Pretiyoko2number-4;
		SVGPretiyoko2Leftkyaeye.sortingOrder = -Pretiyoko2number-4;
		SVGPretiyoko2RightKiraeye.sortingOrder = -Pretiyoko2number-4;
		SVGPretiyoko2LeftKiraeye.sortingOrder = -Pretiyoko2number-4;
		SVGPretiyoko2RightShockeye.sortingOrder = -Pretiyoko2number-4;
		SVGPretiyoko2LeftShockeye.sortingOrder = -Pretiyoko2number-4;
		SVGPretiyoko2RightSadeye.sortingOrder = -Pretiyoko2number-4;
		SVGPretiyoko2LeftSadeye.sortingOrder = -Pretiyoko2number-4;
		SVGPretiyoko2OMouse.sortingOrder = -Pretiyoko2number-4;
		SVGPretiyoko2SmileMouse.sortingOrder = -Pretiyoko2number-4;
		SVGPretiyoko2NicoMouse.sortingOrder = -Pretiyoko2number-4;
		SVGPretiyoko2ScaredMouse.sortingOrder = -Pretiyoko2number-4;
		SVGPretiyoko2AngrryMouse.sortingOrder = -Pretiyoko2number-4;
		SVGPretiyoko2WorryMouse.sortingOrder = -Pretiyoko2number-4;
		SVGPretiyoko2WowMouse.sortingOrder = -Pretiyoko2number-4;
		SVGPretiyoko2OpenMouse.sortingOrder = -Pretiyoko2number-4;
		SVGPretiyoko2EatMouse.sortingOrder = -Pretiyoko2number-4;
		SVGPretiyoko2StickMouse.sortingOrder = -Pretiyoko2number-4;
		SVGPretiyoko2BackAccessorie.sortingOrder = -Pretiyoko2number-13;

		SVGPretiyoko3Accessorie.sortingOrder = -Pretiyoko3number;
		SVGPretiyoko3Accessorie2.sortingOrder = -Pretiyoko3number-1;
		SVGPretiyoko3Backhair.sortingOrder = -Pretiyoko3number-14;
		SVGPretiyoko3Bangs.sortingOrder = -Pretiyoko3number-3;
		SVGPretiyoko3Bangsline.sortingOrder = -Pretiyoko3number-2;
		SVGPretiyoko3Body.sortingOrder = -Pretiyoko3number-6;
		SVGPretiyoko3Center.sortingOrder = -Pretiyoko3number-7;
		SVGPretiyoko3Face.sortingOrder = -Pretiyoko3number-5;
		SVGPretiyoko3Leftarm.sortingOrder = -Pretiyoko3number-12;
		SVGPretiyoko3Lefteye.sortingOrder = -Pretiyoko3number-4;
		SVGPretiyoko3Leftfoot.sortingOrder = -Pretiyoko3number-8;
		SVGPretiyoko3Leftknee.sortingOrder = -Pretiyoko3number-9;
		SVGPretiyoko3Leftshoulder.sortingOrder = -Pretiyoko3number-11;
		SVGPretiyoko3Leftitem.sortingOrder = -Pretiyoko3number-10;
		SVGPretiyoko3Mouse.sortingOrder = -Pretiyoko3number-4;
		SVGPretiyoko3Nose.sortingOrder = -Pretiyoko3number-4;
		SVGPretiyoko3Rightarm.sortingOrder = -Pretiyoko3number-12;
		SVGPretiyoko3Righteye.sortingOrder = -Pretiyoko3number-4;
		SVGPretiyoko3Rightfoot.sortingOrder = -Pretiyoko3number-8;
		SVGPretiyoko3Rightknee.sortingOrder = -Pretiyoko3number-9;
		SVGPretiyoko3Rightshoulder.sortingOrder = -Pretiyoko3number-11;
		SVGPretiyoko3Rightitem.sortingOrder = -Pretiyoko3number-10;
		SVGPretiyoko3Leftcloseeye.sortingOrder = -Pretiyoko3number-4;
		SVGPretiyoko3Rightcloseeye.sortingOrder = -Pretiyoko3number-4;
		SVGPretiyoko3RightSmileeye.sortingOrder = -Pretiyoko3number-4;
		SVGPretiyoko3LeftSmileeye.sortingOrder = -Pretiyoko3number-4;
		SVGPretiyoko3Rightkyaeye.sortingOrder = -Pretiyoko3number-4;
		SVGPretiyoko3Leftkyaeye.sortingOrder = -Pretiyoko3number-4;
		SVGPretiyoko3RightKiraeye.sortingOrder = -Pretiyoko3number-4;
		SVGPretiyoko3LeftKiraeye.sortingOrder = -Pretiyoko3number-4;
		SVGPretiyoko3RightShockeye.sortingOrder = -Pretiyoko3number-4;
		SVGPretiyoko3LeftShockeye.sortingOrder = -Pretiyoko3number-4;
		SVGPretiyoko3RightSadeye.sortingOrder = -Pretiyoko3number-4;
		SVGPretiyoko3LeftSadeye.sortingOrder = -Pretiyoko3number-4;
		SVGPretiyoko3OMouse.sortingOrder = -Pretiyoko3number-4;
		SVGPretiyoko3SmileMouse.sortingOrder = -Pretiyoko3number-4;
		SVGPretiyoko3NicoMouse.sortingOrder = -Pretiyoko3number-4;
		SVGPretiyoko3ScaredMouse.sortingOrder = -Pretiyoko3number-4;
		SVGPretiyoko3AngrryMouse.sortingOrder = -Pretiyoko3number-4;
		SVGPretiyoko3WorryMouse.sortingOrder = -Pretiyoko3number-4;
		SVGPretiyoko3WowMouse.sortingOrder = -Pretiyoko3number-4;
		SVGPretiyoko3OpenMouse.sortingOrder = -Pretiyoko3number-4;
		SVGPretiyoko3EatMouse.sortingOrder = -Pretiyoko3number-4;
		SVGPretiyoko3StickMouse.sortingOrder = -Pretiyoko3number-4;
		SVGPretiyoko3BackAccessorie.sortingOrder = -Pretiyoko3number-13;

		// Each character root gets the same rank-based z as the stamps.
		var RayerUp = objChiyoko.transform.position;
		RayerUp.z = 1e-30f * Tiyokonumber;
		objChiyoko.transform.position = RayerUp;
		RayerUp = Pretiyoko1.transform.position;
		RayerUp.z = 1e-30f * Pretiyoko1number;
		Pretiyoko1.transform.position = RayerUp;
		RayerUp = Pretiyoko2.transform.position;
		RayerUp.z = 1e-30f * Pretiyoko2number;
		Pretiyoko2.transform.position = RayerUp;
		RayerUp = Pretiyoko3.transform.position;
		RayerUp.z = 1e-30f * Pretiyoko3number;
		Pretiyoko3.transform.position = RayerUp;

		// The button refresh is skipped while StampCanvas is inactive.
		if (StampCanvas.activeInHierarchy == true) {
			LayerCheck();
		}
	}	

	/// <summary>
	/// Turns on the touch range of the current selection. The main character's is always turned on,
	/// an optional character's only while it is active in the hierarchy, and a placed item's only
	/// when its Touchrange child is already active in the hierarchy. With -2, nothing happens.
	/// </summary>
	void TouchrangeActive() {
		if (MyNumber == -1) {
			objChiyoko.transform.Find ("Touchrange").SendMessage("Touchrangeture");
		} else if (MyNumber == -3) {
			if(Pretiyoko1.activeInHierarchy){
				Pretiyoko1.transform.Find ("Touchrange").SendMessage("Touchrangeture");
			}
		} else if (MyNumber == -4) {
			if(Pretiyoko2.activeInHierarchy){
				Pretiyoko2.transform.Find ("Touchrange").SendMessage("Touchrangeture");
			}
		} else if (MyNumber == -5) {
			if(Pretiyoko3.activeInHierarchy){
				Pretiyoko3.transform.Find ("Touchrange").SendMessage("Touchrangeture");
			}
		} else if (MyNumber != -2 && MyNumber != -1 && (PrefabsStamp[MyNumber].transform.Find ("Touchrange").gameObject.activeInHierarchy)) {
			PrefabsStamp[MyNumber].transform.Find ("Touchrange").SendMessage("Touchrangeture");
		}
	}

	/// <summary>
	/// Yielding on the AsyncOperation from UnloadUnusedAssets resumes the coroutine only after the
	/// unload has finished.
	/// </summary>
	IEnumerator Unload(){
		yield return Resources.UnloadUnusedAssets();
	}

	/// <summary>
	/// Turns off every touch range: the main character's, each optional character's that is active
	/// in the hierarchy, and each non-null one among the first i placed items. Unlike wakunonReset,
	/// it does not check whether a placed item's range is active.
	/// </summary>
	void ALLTouchrangeOFF() {
		TiyokoTouchrange.SendMessage("Touchrangefalse");
		if (Pretiyoko1.activeInHierarchy) {
			Pretiyoko1Touchrange.SendMessage("Touchrangefalse");
		}
		if (Pretiyoko2.activeInHierarchy) {
			Pretiyoko2Touchrange.SendMessage("Touchrangefalse");
		}
		if (Pretiyoko3.activeInHierarchy) {
			Pretiyoko3Touchrange.SendMessage("Touchrangefalse");
		}
		for (var a=i-1;a >= 0;a--) {	
			if(Touchrange[a] != null) {	
				Touchrange [a].SendMessage("Touchrangefalse");
			}
		}
	}

	/// <summary>
	/// Brings optional character -3, -4 or -5 on stage at the front. It activates the object,
	/// passes it lay through NumberName and its slot 1 to 3 through slotchangeLoad, switches its
	/// touch range on, makes it the pinch target, sets its Act flag and drops it in with
	/// StampVelocity. Every item already present moves back 15, so the new character's parts take
	/// ranks 0 to 14, and it becomes the selection.
	/// </summary>
	public void TiyokoPrefab(int lay) {
		if (lay == -3) {
			Pretiyoko1.SetActive (true);
			Pretiyoko1.SendMessage ("NumberName", lay);
			Pretiyoko1.SendMessage ("slotchangeLoad",1);
			Pretiyoko1.SendMessage ("Loadonly");
			Pretiyoko1.SendMessage("NoGravity");
			Pretiyoko1Touchrange.SendMessage ("Touchrangeture");
			pinch.SendMessage ("changepinch", Pretiyoko1);
			// The other two optional characters move back 15 only if present, so absent ones keep
			// -1.
			Pretiyoko1Act = true;
			if (Pretiyoko2Act == true) {
				Pretiyoko2number=Pretiyoko2number+15;
			}
			if (Pretiyoko3Act == true) {
				Pretiyoko3number=Pretiyoko3number+15;
			}
			// ColorDown is the counterpart of the ColorUp sent by Delset and Reset.
			Tiyokoparent1.transform.Find("Accessorie").gameObject.SendMessage("ColorDown");
			Tiyokoparent1.transform.Find("Accessorie2").gameObject.SendMessage("ColorDown");
			Tiyokoparent1.transform.Find("BackAccessorie").gameObject.SendMessage("ColorDown");
			Tiyokoparent1.transform.Find("Backhair").gameObject.SendMessage("ColorDown");
			Tiyokoparent1.transform.Find("Bangs").gameObject.SendMessage("ColorDown");
			Tiyokoparent1.transform.Find("Body").gameObject.SendMessage("ColorDown");
			Tiyokoparent1.transform.Find("Center").gameObject.SendMessage("ColorDown");
			Tiyokoparent1.transform.Find("Face").gameObject.SendMessage("ColorDown");
			Tiyokoparent1.transform.Find("Leftarm").gameObject.SendMessage("ColorDown");
			Tiyokoparent1.transform.Find("Lefteye").gameObject.SendMessage("ColorDown");
			Tiyokoparent1.transform.Find("Leftfoot").gameObject.SendMessage("ColorDown");
			Tiyokoparent1.transform.Find("Leftknee").gameObject.SendMessage("ColorDown");
			Tiyokoparent1.transform.Find("Leftshoulder").gameObject.SendMessage("ColorDown");
			Tiyokoparent1.transform.Find("Leftitem").gameObject.SendMessage("ColorDown");
			Tiyokoparent1.transform.Find("Mouse").gameObject.SendMessage("ColorDown");
			Tiyokoparent1.transform.Find("Nose").gameObject.SendMessage("ColorDown");
			Tiyokoparent1.transform.Find("Rightarm").gameObject.SendMessage("ColorDown");
			Tiyokoparent1.transform.Find("Righteye").gameObject.SendMessage("ColorDown");
			Tiyokoparent1.transform.Find("Rightfoot").gameObject.SendMessage("ColorDown");
			Tiyokoparent1.transform.Find("Rightknee").gameObject.SendMessage("ColorDown");
			Tiyokoparent1.transform.Find("Rightshoulder").gameObject.SendMessage("ColorDown");
			Tiyokoparent1.transform.Find("Rightitem").gameObject.SendMessage("ColorDown");
			// The new character takes the front block, ranks 0 to 14.
			Pretiyoko1number = 0;
			StartCoroutine ("StampVelocity",Pretiyoko1);
		} else if (lay == -4) {
			Pretiyoko2.SetActive (true);
			Pretiyoko2.SendMessage ("NumberName", lay);
			Pretiyoko2.SendMessage ("slotchangeLoad",2);
			Pretiyoko2.SendMessage ("Loadonly");
			Pretiyoko2.SendMessage("NoGravity");
			Pretiyoko2Touchrange.SendMessage ("Touchrangeture");
			pinch.SendMessage ("changepinch", Pretiyoko2);
			Pretiyoko2Act = true;
			if (Pretiyoko1Act == true) {
				Pretiyoko1number=Pretiyoko1number+15;
			}
			if (Pretiyoko3Act == true) {
				Pretiyoko3number=Pretiyoko3number+15;
			}
			Tiyokoparent2.transform.Find("Accessorie").gameObject.SendMessage("ColorDown");
			Tiyokoparent2.transform.Find("Accessorie2").gameObject.SendMessage("ColorDown");
			Tiyokoparent2.transform.Find("BackAccessorie").gameObject.SendMessage("ColorDown");
			Tiyokoparent2.transform.Find("Backhair").gameObject.SendMessage("ColorDown");
			Tiyokoparent2.transform.Find("Bangs").gameObject.SendMessage("ColorDown");
			Tiyokoparent2.transform.Find("Body").gameObject.SendMessage("ColorDown");
			Tiyokoparent2.transform.Find("Center").gameObject.SendMessage("ColorDown");
			Tiyokoparent2.transform.Find("Face").gameObject.SendMessage("ColorDown");
			Tiyokoparent2.transform.Find("Leftarm").gameObject.SendMessage("ColorDown");
			Tiyokoparent2.transform.Find("Lefteye").gameObject.SendMessage("ColorDown");
			Tiyokoparent2.transform.Find("Leftfoot").gameObject.SendMessage("ColorDown");
			Tiyokoparent2.transform.Find("Leftknee").gameObject.SendMessage("ColorDown");
			Tiyokoparent2.transform.Find("Leftshoulder").gameObject.SendMessage("ColorDown");
			Tiyokoparent2.transform.Find("Leftitem").gameObject.SendMessage("ColorDown");
			Tiyokoparent2.transform.Find("Mouse").gameObject.SendMessage("ColorDown");
			Tiyokoparent2.transform.Find("Nose").gameObject.SendMessage("ColorDown");
			Tiyokoparent2.transform.Find("Rightarm").gameObject.SendMessage("ColorDown");
			Tiyokoparent2.transform.Find("Righteye").gameObject.SendMessage("ColorDown");
			Tiyokoparent2.transform.Find("Rightfoot").gameObject.SendMessage("ColorDown");
			Tiyokoparent2.transform.Find("Rightknee").gameObject.SendMessage("ColorDown");
			Tiyokoparent2.transform.Find("Rightshoulder").gameObject.SendMessage("ColorDown");
			Tiyokoparent2.transform.Find("Rightitem").gameObject.SendMessage("ColorDown");
			Pretiyoko2number = 0;
			StartCoroutine ("StampVelocity",Pretiyoko2);
		} else if (lay == -5) {
			Pretiyoko3.SetActive (true);
			Pretiyoko3.SendMessage ("NumberName", lay);
			Pretiyoko3.SendMessage ("slotchangeLoad",3);
			Pretiyoko3.SendMessage ("Loadonly");
			Pretiyoko3.SendMessage("NoGravity");
			Pretiyoko3Touchrange.SendMessage ("Touchrangeture");
			pinch.SendMessage ("changepinch", Pretiyoko3);
			Pretiyoko3Act = true;
			if (Pretiyoko1Act == true) {
				Pretiyoko1number=Pretiyoko1number+15;
			}
			if (Pretiyoko2Act == true) {
				Pretiyoko2number=Pretiyoko2number+15;
			}
			Tiyokoparent3.transform.Find("Accessorie").gameObject.SendMessage("ColorDown");
			Tiyokoparent3.transform.Find("Accessorie2").gameObject.SendMessage("ColorDown");
			Tiyokoparent3.transform.Find("BackAccessorie").gameObject.SendMessage("ColorDown");
			Tiyokoparent3.transform.Find("Backhair").gameObject.SendMessage("ColorDown");
			Tiyokoparent3.transform.Find("Bangs").gameObject.SendMessage("ColorDown");
			Tiyokoparent3.transform.Find("Body").gameObject.SendMessage("ColorDown");
			Tiyokoparent3.transform.Find("Center").gameObject.SendMessage("ColorDown");
			Tiyokoparent3.transform.Find("Face").gameObject.SendMessage("ColorDown");
			Tiyokoparent3.transform.Find("Leftarm").gameObject.SendMessage("ColorDown");
			Tiyokoparent3.transform.Find("Lefteye").gameObject.SendMessage("ColorDown");
			Tiyokoparent3.transform.Find("Leftfoot").gameObject.SendMessage("ColorDown");
			Tiyokoparent3.transform.Find("Leftknee").gameObject.SendMessage("ColorDown");
			Tiyokoparent3.transform.Find("Leftshoulder").gameObject.SendMessage("ColorDown");
			Tiyokoparent3.transform.Find("Leftitem").gameObject.SendMessage("ColorDown");
			Tiyokoparent3.transform.Find("Mouse").gameObject.SendMessage("ColorDown");
			Tiyokoparent3.transform.Find("Nose").gameObject.SendMessage("ColorDown");
			Tiyokoparent3.transform.Find("Rightarm").gameObject.SendMessage("ColorDown");
			Tiyokoparent3.transform.Find("Righteye").gameObject.SendMessage("ColorDown");
			Tiyokoparent3.transform.Find("Rightfoot").gameObject.SendMessage("ColorDown");
			Tiyokoparent3.transform.Find("Rightknee").gameObject.SendMessage("ColorDown");
			Tiyokoparent3.transform.Find("Rightshoulder").gameObject.SendMessage("ColorDown");
			Tiyokoparent3.transform.Find("Rightitem").gameObject.SendMessage("ColorDown");
			Pretiyoko3number = 0;
			StartCoroutine ("StampVelocity",Pretiyoko3);
		}
		// wakunonReset turns off the stamp ranges and the main character's, but not the optional
		// characters', so the range just switched on stays on.
		wakunonReset();
		MyNumber = lay;
		// These shifts run for any lay value; a value outside -5 to -3 skips only the character
		// steps above.
		Tiyokonumber=Tiyokonumber+15;
		// Example: main at 0 and a sticker at 15 become 15 and 30.
		for(var a = i-1;a >= 0;a--){
			Layernumber[a] = Layernumber[a] + 15;
		}
		Layerdrawing ();
	}

	/// <summary>
	/// Toggles a placed item's mirror about the y axis with a 0.3-second iTween rotation;
	/// characters and an empty selection are ignored.
	/// </summary>
	public void StampFlip() {
		if(MyNumber >= 0) {
			// localRotation is a quaternion, so .y is its y component, not an angle. At 0 the item
			// is unrotated and turns to 180 degrees; any other value, including one mid-turn,
			// turns it back to 0.
			if(PrefabsStamp[MyNumber].transform.localRotation.y == 0) {
				iTween.RotateTo (PrefabsStamp[MyNumber], iTween.Hash ("y", 180, "time", 0.3f ,"easeType", iTween.EaseType.easeInOutCubic));
			} else {
				iTween.RotateTo (PrefabsStamp[MyNumber], iTween.Hash ("y", 0, "time", 0.3f,"easeType", iTween.EaseType.easeInOutCubic));
			} 
		}
	}
}
