/*
 * Keeps a per-category record of chosen type names, sends the current category's choice to a set
 * of receiver objects through the SearchType message, and draws two highlight markers cloned from
 * one template: a TabSelection marker under the Content child named in TabMove, and a Selection
 * marker under whatever parentObject is. NowParts picks which of the seventeen stored type fields
 * each method reads or writes, and it starts as Bangs. PartsChange supplies the receivers that
 * Change and SearchOnly reuse later, and SearchAnswer moves parentObject before redrawing the
 * Selection marker. The Load methods fill the stored types without sending anything.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using DG.Tweening;

public class SelectionMove : MonoBehaviour {

    /// <summary>
    /// Template cloned for both markers; each clone is activated after Instantiate, so the template
    /// itself may stay inactive.
    /// </summary>
    public GameObject OriginalSelection;
    /// <summary>
    /// Parent for new Selection markers; TabMove sets it to the tab it marks and SearchAnswer to
    /// the object it receives, and Move reads it without checking for null.
    /// </summary>
    public GameObject parentObject;
    /// <summary>
    /// Its direct children are looked up by name in TabMove, so each tab name passed there needs a
    /// matching child.
    /// </summary>
    public GameObject Content;
    public GameObject[] SearchObject;
    /// <summary>
    /// Receivers of SearchType; set only by PartsChange and reused by Change and SearchOnly.
    /// </summary>
    public GameObject[] ObjPrefabs;

    /// <summary>
    /// Last tab or type name given to TabMove or Change, or the current category's stored type
    /// after LoadWall.
    /// </summary>
    public string FindType;
    /// <summary>
    /// Category key, compared exactly and case-sensitively by every branch chain below; a key that
    /// matches no branch makes those methods skip their category work.
    /// </summary>
    public string NowParts;

    /// <summary>
    /// One stored type name per category, written by Change for the current category or by the
    /// matching Load method, and read when sending SearchType.
    /// </summary>
    public string AccessorieType,
                  Accessorie2Type,
                  BackhairType,
                  BangsType,
                  BangslineType,
                  BodyType,
                  FaceType,
                  ArmType,
                  EyeType,
                  FootType,
                  ShoulderType,
                  MouseType,
                  NoseType,
                  RightitemType,
                  LeftitemType,
                  BackAccessorieType,
                  WallType;


    /// <summary>
    /// A NowPartsChange call made before Start runs is overwritten here.
    /// </summary>
    void Start() {
        NowParts = "Bangs";
    }

    /// <summary>
    /// Marks the tab named Parts: removes every existing TabSelection marker, then parents a fresh
    /// clone under the Content child of that name and makes that child the new parentObject.
    /// </summary>
    public void TabMove(string Parts) {
        FindType = Parts;
        var TabSelections = GameObject.FindGameObjectsWithTag("TabSelection");
        for (int i = 0; i < TabSelections.Length; i++) {
            // Destroy takes effect only at the end of the frame, but the clone below is tagged
            // after this search ran, so it is never caught by it.
            Destroy(TabSelections[i]);
        }
        var selection = Instantiate(OriginalSelection);
        selection.SetActive(true);
        // Find returns null when Content has no child with this name, and reading gameObject then
        // throws, leaving the clone just made without a parent or tag.
        parentObject = Content.transform.Find(FindType).gameObject;
        // SetParent keeps the world position by default, so the local position is set only after
        // parenting, which makes it relative to the tab.
        selection.transform.SetParent(parentObject.transform);
        // The tag lets the next TabMove find and remove this marker; it is kept apart from the
        // Selection tag so TabMove and Move each clear only their own marker.
        selection.tag = "TabSelection";
        var rd = parentObject.GetComponent<RectTransform>();
        var rs = selection.GetComponent<RectTransform>();
        rs.localPosition = rd.localPosition;
        // Places the marker at the tab's pivot, 0.075 local units lower.
        rs.localPosition = new Vector3(0, -0.075f, 0);
        // The Vector2 converts to a Vector3 with z set to 0.
        rs.localScale = new Vector2(0.1368437f, 0.123f);
    }

    /// <summary>
    /// Redraws the single Selection marker: clears all existing ones and puts a new clone at the
    /// local origin of parentObject.
    /// </summary>
    public void Move() {
        var Selections = GameObject.FindGameObjectsWithTag("Selection");
        for (int i = 0; i < Selections.Length; i++) {
            Destroy(Selections[i]);
        }
        var selection = Instantiate(OriginalSelection);
        selection.SetActive(true);
        // parentObject must already be set by TabMove, SearchAnswer or the inspector, or this line
        // throws.
        selection.transform.SetParent(parentObject.transform);
        selection.tag = "Selection";
        var rs = selection.GetComponent<RectTransform>();
        // Set after parenting, so zero means the parent's pivot, not the world origin.
        rs.localPosition = new Vector3(0, 0, 0);
    }

    /// <summary>
    /// Stores the receivers and sends each one SearchType with the stored type of the current
    /// category. Example: NowParts Eye with EyeType B sends SearchType(B) to every element; an
    /// empty array sends nothing.
    /// </summary>
    public void PartsChange(GameObject[] prefabs) {
        ObjPrefabs = prefabs;
        if (NowParts == "Accessorie") {
            for (int i = 0; i < ObjPrefabs.Length; i++) {
                // SendMessage calls the matching methods on the receiver right away, and with the
                // default options it logs an error if none of its components has SearchType.
                ObjPrefabs[i].SendMessage("SearchType", AccessorieType);
            }
        } else if (NowParts == "Accessorie2") {
            for (int i = 0; i < ObjPrefabs.Length; i++) {
                ObjPrefabs[i].SendMessage("SearchType", Accessorie2Type);
            }
        } else if (NowParts == "Backhair") {
            for (int i = 0; i < ObjPrefabs.Length; i++) {
                ObjPrefabs[i].SendMessage("SearchType", BackhairType);
            }
        } else if (NowParts == "Bangs") {
            for (int i = 0; i < ObjPrefabs.Length; i++) {
                ObjPrefabs[i].SendMessage("SearchType", BangsType);
            }
        } else if (NowParts == "Bangsline") {
            for (int i = 0; i < ObjPrefabs.Length; i++) {
                ObjPrefabs[i].SendMessage("SearchType", BangslineType);
            }
        } else if (NowParts == "Body") {
            for (int i = 0; i < ObjPrefabs.Length; i++) {
                ObjPrefabs[i].SendMessage("SearchType", BodyType);
            }
        } else if (NowParts == "Face") {
            for (int i = 0; i < ObjPrefabs.Length; i++) {
                ObjPrefabs[i].SendMessage("SearchType", FaceType);
            }
        } else if (NowParts == "Arm") {
            for (int i = 0; i < ObjPrefabs.Length; i++) {
                ObjPrefabs[i].SendMessage("SearchType", ArmType);
            }
        } else if (NowParts == "Eye") {
            for (int i = 0; i < ObjPrefabs.Length; i++) {
                ObjPrefabs[i].SendMessage("SearchType", EyeType);
            }
        } else if (NowParts == "Foot") {
            for (int i = 0; i < ObjPrefabs.Length; i++) {
                ObjPrefabs[i].SendMessage("SearchType", FootType);
            }
        } else if (NowParts == "Shoulder") {
            for (int i = 0; i < ObjPrefabs.Length; i++) {
                ObjPrefabs[i].SendMessage("SearchType", ShoulderType);
            }
        } else if (NowParts == "Mouse") {
            for (int i = 0; i < ObjPrefabs.Length; i++) {
                ObjPrefabs[i].SendMessage("SearchType", MouseType);
            }
        } else if (NowParts == "Nose") {
            for (int i = 0; i < ObjPrefabs.Length; i++) {
                ObjPrefabs[i].SendMessage("SearchType", NoseType);
            }
        } else if (NowParts == "Rightitem") {
            for (int i = 0; i < ObjPrefabs.Length; i++) {
                ObjPrefabs[i].SendMessage("SearchType", RightitemType);
            }
        } else if (NowParts == "Leftitem") {
            for (int i = 0; i < ObjPrefabs.Length; i++) {
                ObjPrefabs[i].SendMessage("SearchType", LeftitemType);
            }
        } else if (NowParts == "BackAccessorie") {
            for (int i = 0; i < ObjPrefabs.Length; i++) {
                ObjPrefabs[i].SendMessage("SearchType", BackAccessorieType);
            }
        } else if (NowParts == "Wall") {
            for (int i = 0; i < ObjPrefabs.Length; i++) {
                ObjPrefabs[i].SendMessage("SearchType", WallType);
            }
        }
    }

    /// <summary>
    /// Makes obj the marker parent and redraws the Selection marker there; the TabSelection marker
    /// stays where it is.
    /// </summary>
    public void SearchAnswer(GameObject obj) {
        parentObject = obj;
        Move();
    }

    /// <summary>
    /// Only switches the category; nothing is sent again or redrawn until PartsChange, Change or
    /// SearchOnly is called.
    /// </summary>
    public void NowPartsChange(string Parts) {
        NowParts = Parts;
    }

    /// <summary>
    /// Records Type as the current category's choice, sends it again to the receivers from the last
    /// PartsChange, then redraws the Selection marker. Example: NowParts Face and Type T3 set
    /// FaceType and FindType to T3 and send SearchType(T3) to each receiver.
    /// </summary>
    public void Change(string Type) {
        FindType = Type;
        if (NowParts == "Accessorie") {
            AccessorieType = Type;
        } else if (NowParts == "Accessorie2") {
            Accessorie2Type = Type;
        } else if (NowParts == "Backhair") {
            BackhairType = Type;
        } else if (NowParts == "Bangs") {
            BangsType = Type;
        } else if (NowParts == "Bangsline") {
            BangslineType = Type;
        } else if (NowParts == "Body") {
            BodyType = Type;
        } else if (NowParts == "Face") {
            FaceType = Type;
        } else if (NowParts == "Arm") {
            ArmType = Type;
        } else if (NowParts == "Eye") {
            EyeType = Type;
        } else if (NowParts == "Foot") {
            FootType = Type;
        } else if (NowParts == "Shoulder") {
            ShoulderType = Type;
        } else if (NowParts == "Mouse") {
            MouseType = Type;
        } else if (NowParts == "Nose") {
            NoseType = Type;
        } else if (NowParts == "Rightitem") {
            RightitemType = Type;
        } else if (NowParts == "Leftitem") {
            LeftitemType = Type;
        } else if (NowParts == "BackAccessorie") {
            BackAccessorieType = Type;
        } else if (NowParts == "Wall") {
            WallType = Type;
        }

        // This second chain reads the field just written, so the value sent equals Type whenever
        // NowParts matched a branch above.
        if (NowParts == "Accessorie") {
            // ObjPrefabs is whatever PartsChange last stored; if it is null, Length throws here.
            for (int i = 0; i < ObjPrefabs.Length; i++) {
                ObjPrefabs[i].SendMessage("SearchType", AccessorieType);
            }
        } else if (NowParts == "Accessorie2") {
            for (int i = 0; i < ObjPrefabs.Length; i++) {
                ObjPrefabs[i].SendMessage("SearchType", Accessorie2Type);
            }
        } else if (NowParts == "Backhair") {
            for (int i = 0; i < ObjPrefabs.Length; i++) {
                ObjPrefabs[i].SendMessage("SearchType", BackhairType);
            }
        } else if (NowParts == "Bangs") {
            for (int i = 0; i < ObjPrefabs.Length; i++) {
                ObjPrefabs[i].SendMessage("SearchType", BangsType);
            }
        } else if (NowParts == "Bangsline") {
            for (int i = 0; i < ObjPrefabs.Length; i++) {
                ObjPrefabs[i].SendMessage("SearchType", BangslineType);
            }
        } else if (NowParts == "Body") {
            for (int i = 0; i < ObjPrefabs.Length; i++) {
                ObjPrefabs[i].SendMessage("SearchType", BodyType);
            }
        } else if (NowParts == "Face") {
            for (int i = 0; i < ObjPrefabs.Length; i++) {
                ObjPrefabs[i].SendMessage("SearchType", FaceType);
            }
        } else if (NowParts == "Arm") {
            for (int i = 0; i < ObjPrefabs.Length; i++) {
                ObjPrefabs[i].SendMessage("SearchType", ArmType);
            }
        } else if (NowParts == "Eye") {
            for (int i = 0; i < ObjPrefabs.Length; i++) {
                ObjPrefabs[i].SendMessage("SearchType", EyeType);
            }
        } else if (NowParts == "Foot") {
            for (int i = 0; i < ObjPrefabs.Length; i++) {
                ObjPrefabs[i].SendMessage("SearchType", FootType);
            }
        } else if (NowParts == "Shoulder") {
            for (int i = 0; i < ObjPrefabs.Length; i++) {
                ObjPrefabs[i].SendMessage("SearchType", ShoulderType);
            }
        } else if (NowParts == "Mouse") {
            for (int i = 0; i < ObjPrefabs.Length; i++) {
                ObjPrefabs[i].SendMessage("SearchType", MouseType);
            }
        } else if (NowParts == "Nose") {
            for (int i = 0; i < ObjPrefabs.Length; i++) {
                ObjPrefabs[i].SendMessage("SearchType", NoseType);
            }
        } else if (NowParts == "Rightitem") {
            for (int i = 0; i < ObjPrefabs.Length; i++) {
                ObjPrefabs[i].SendMessage("SearchType", RightitemType);
            }
        } else if (NowParts == "Leftitem") {
            for (int i = 0; i < ObjPrefabs.Length; i++) {
                ObjPrefabs[i].SendMessage("SearchType", LeftitemType);
            }
        } else if (NowParts == "BackAccessorie") {
            for (int i = 0; i < ObjPrefabs.Length; i++) {
                ObjPrefabs[i].SendMessage("SearchType", BackAccessorieType);
            }
        } else if (NowParts == "Wall") {
            for (int i = 0; i < ObjPrefabs.Length; i++) {
                ObjPrefabs[i].SendMessage("SearchType", WallType);
            }
        }

        // Move runs after all messages, so if a receiver calls SearchAnswer while handling
        // SearchType, the marker ends up under that object.
        Move();
    }

    /// <summary>
    /// Same sending as PartsChange, but with the receivers already stored and no stored type
    /// changed, followed by a redraw of the Selection marker.
    /// </summary>
    public void SearchOnly() {
        if (NowParts == "Accessorie") {
            for (int i = 0; i < ObjPrefabs.Length; i++) {
                ObjPrefabs[i].SendMessage("SearchType", AccessorieType);
            }
        } else if (NowParts == "Accessorie2") {
            for (int i = 0; i < ObjPrefabs.Length; i++) {
                ObjPrefabs[i].SendMessage("SearchType", Accessorie2Type);
            }
        } else if (NowParts == "Backhair") {
            for (int i = 0; i < ObjPrefabs.Length; i++) {
                ObjPrefabs[i].SendMessage("SearchType", BackhairType);
            }
        } else if (NowParts == "Bangs") {
            for (int i = 0; i < ObjPrefabs.Length; i++) {
                ObjPrefabs[i].SendMessage("SearchType", BangsType);
            }
        } else if (NowParts == "Bangsline") {
            for (int i = 0; i < ObjPrefabs.Length; i++) {
                ObjPrefabs[i].SendMessage("SearchType", BangslineType);
            }
        } else if (NowParts == "Body") {
            for (int i = 0; i < ObjPrefabs.Length; i++) {
                ObjPrefabs[i].SendMessage("SearchType", BodyType);
            }
        } else if (NowParts == "Face") {
            for (int i = 0; i < ObjPrefabs.Length; i++) {
                ObjPrefabs[i].SendMessage("SearchType", FaceType);
            }
        } else if (NowParts == "Arm") {
            for (int i = 0; i < ObjPrefabs.Length; i++) {
                ObjPrefabs[i].SendMessage("SearchType", ArmType);
            }
        } else if (NowParts == "Eye") {
            for (int i = 0; i < ObjPrefabs.Length; i++) {
                ObjPrefabs[i].SendMessage("SearchType", EyeType);
            }
        } else if (NowParts == "Foot") {
            for (int i = 0; i < ObjPrefabs.Length; i++) {
                ObjPrefabs[i].SendMessage("SearchType", FootType);
            }
        } else if (NowParts == "Shoulder") {
            for (int i = 0; i < ObjPrefabs.Length; i++) {
                ObjPrefabs[i].SendMessage("SearchType", ShoulderType);
            }
        } else if (NowParts == "Mouse") {
            for (int i = 0; i < ObjPrefabs.Length; i++) {
                ObjPrefabs[i].SendMessage("SearchType", MouseType);
            }
        } else if (NowParts == "Nose") {
            for (int i = 0; i < ObjPrefabs.Length; i++) {
                ObjPrefabs[i].SendMessage("SearchType", NoseType);
            }
        } else if (NowParts == "Rightitem") {
            for (int i = 0; i < ObjPrefabs.Length; i++) {
                ObjPrefabs[i].SendMessage("SearchType", RightitemType);
            }
        } else if (NowParts == "Leftitem") {
            for (int i = 0; i < ObjPrefabs.Length; i++) {
                ObjPrefabs[i].SendMessage("SearchType", LeftitemType);
            }
        } else if (NowParts == "BackAccessorie") {
            for (int i = 0; i < ObjPrefabs.Length; i++) {
                ObjPrefabs[i].SendMessage("SearchType", BackAccessorieType);
            }
        } else if (NowParts == "Wall") {
            for (int i = 0; i < ObjPrefabs.Length; i++) {
                ObjPrefabs[i].SendMessage("SearchType", WallType);
            }
        }
        // Runs even when NowParts matched no branch, so the marker is still redrawn under the
        // current parentObject.
        Move();
    }

    /// <summary>
    /// Each Load method sets one stored type without sending, redrawing or touching FindType.
    /// </summary>
    public void LoadAccessorie(string Type) { AccessorieType = Type; }
    public void LoadAccessorie2(string Type) { Accessorie2Type = Type; }
    public void LoadBackhair(string Type) { BackhairType = Type; }
    public void LoadBangs(string Type) { BangsType = Type; }
    public void LoadBangsline(string Type) { BangslineType = Type; }
    public void LoadBody(string Type) { BodyType = Type; }
    public void LoadFace(string Type) { FaceType = Type; }
    public void LoadArm(string Type) { ArmType = Type; }
    public void LoadEye(string Type) { EyeType = Type; }
    public void LoadFoot(string Type) { FootType = Type; }
    public void LoadShoulder(string Type) { ShoulderType = Type; }
    public void LoadMouse(string Type) { MouseType = Type; }
    public void LoadNose(string Type) { NoseType = Type; }
    public void LoadRightitem(string Type) { RightitemType = Type; }
    public void LoadLeftitem(string Type) { LeftitemType = Type; }
    public void LoadBackAccessorie(string Type) { BackAccessorieType = Type; }
    /// <summary>
    /// Besides storing the wall type, copies the current category's stored type into FindType; Load
    /// calls made after this one do not reach FindType. Example: NowParts Bangs with BangsType A
    /// gives FindType A.
    /// </summary>
    public void LoadWall(string Type) {
        WallType = Type;
        if (NowParts == "Accessorie") {
            FindType = AccessorieType;
        } else if (NowParts == "Accessorie2") {
            FindType = Accessorie2Type;
        } else if (NowParts == "Backhair") {
            FindType = BackhairType;
        } else if (NowParts == "Bangs") {
            FindType = BangsType;
        } else if (NowParts == "Bangsline") {
            FindType = BangslineType;
        } else if (NowParts == "Body") {
            FindType = BodyType;
        } else if (NowParts == "Face") {
            FindType = FaceType;
        } else if (NowParts == "Arm") {
            FindType = ArmType;
        } else if (NowParts == "Eye") {
            FindType = EyeType;
        } else if (NowParts == "Foot") {
            FindType = FootType;
        } else if (NowParts == "Shoulder") {
            FindType = ShoulderType;
        } else if (NowParts == "Mouse") {
            FindType = MouseType;
        } else if (NowParts == "Nose") {
            FindType = NoseType;
        } else if (NowParts == "Rightitem") {
            FindType = RightitemType;
        } else if (NowParts == "Leftitem") {
            FindType = LeftitemType;
        } else if (NowParts == "BackAccessorie") {
            FindType = BackAccessorieType;
        } else if (NowParts == "Wall") {
            FindType = WallType;
        }
    }
}
