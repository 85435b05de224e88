/*
 * Builds the scroll list of selectable items for one body part, named by Parts, and handles random
 * picks and the GameMode reporting at start. Partschange sends Destroyprefabs to every tab object,
 * sizes prefabs to Type.Length + ADDType.Length, and clones Original once per entry. Initial
 * entries come from Type, with colors from the ColorNN field of the same number. Added entries
 * come from ADDType, with colors from ADDColorNN, and keep a lock overlay unless a PlayerPrefs key
 * "Unlock" + part + type + color exists. One frame later SelectionMove hands the finished array to
 * DressUpCanvas, and only index numbers 0 to 40 have color fields.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class Partsselect : MonoBehaviour
{
    // どのパーツを何色に色変更するかの処理

    public GameObject Original;
    /// <summary>
    /// Parent of every item Partschange creates. SetParent is called with one argument, which keeps
    /// the clone's world position, so each clone's local scale is set to 70 by hand later in the
    /// same loop.
    /// </summary>
    public GameObject parentObject;
    /// <summary>
    /// Receives Move once all items exist. The hand-off to DressUpCanvas and TabContent then waits
    /// one frame inside SelectionMove.
    /// </summary>
    public GameObject ScrollView;
    /// <summary>
    /// Gets NowPartsChange with Parts and then PartsChange with the whole prefabs array, in that
    /// order, one frame after Partschange.
    /// </summary>
    public GameObject DressUpCanvas;
    /// <summary>
    /// Gets TabMove with Parts as the last message that SelectionMove sends.
    /// </summary>
    public GameObject TabContent;
    /// <summary>
    /// Gets SelectRandomParts with Parts, then one ADDRandomItem per unlocked added type and color,
    /// sent as a single string of the type followed by the color.
    /// </summary>
    public GameObject Randam;
    /// <summary>
    /// This field and the other Tab fields down to TabWall are each sent Destroyprefabs at the
    /// start of Partschange. An unassigned one stops Partschange with an exception before any item
    /// is built.
    /// </summary>
    public GameObject TabAccessorie;
    public GameObject TabAccessorie2;
    public GameObject TabBangs;
    public GameObject TabBangsline;
    public GameObject TabBody;
    public GameObject TabFace;
    public GameObject TabArm;
    public GameObject TabEye;
    public GameObject TabFoot;
    public GameObject TabShoulder;
    public GameObject TabMouse;
    public GameObject TabNose;
    public GameObject TabRightitem;
    public GameObject TabLeftitem;
    public GameObject TabBackAccessorie;
    public GameObject TabWall;
    /// <summary>
    /// Holds the items built by the latest Partschange. Slots 0 to Type.Length - 1 are initial
    /// items and the rest are added items in ADDType order. Array.Resize creates the array on the
    /// first call, while it is still null.
    /// </summary>
    GameObject[] prefabs;
    /// <summary>
    /// Scratch array filled by Destroyprefabs with every tagged item found; each entry is set to
    /// null once that item has been destroyed.
    /// </summary>
    GameObject[] desprefabs;    

    // どのパーツを変更するか
    //
    // Parts : Accessorie, Bangs, Body, Eye, Foot, Nose, Mouse
    //         Rightitem, Shoulder

    public string Parts;
    

    // アイテムの種類
    // 初期アイテム

    [Header("----初期アイテム----")]
    public string[] Type;

    // 色配列定義

    public string[] Color00;
    /// <summary>
    /// Color00 through Color40 pair with Type[0] through Type[40]. PrefabsColor sends list NN whole
    /// to item NN, and an empty list sends nothing, so that item gets no CreateColor at all.
    /// </summary>
    public string[] Color01;
    public string[] Color02;
    public string[] Color03;
    public string[] Color04;
    public string[] Color05;
    public string[] Color06;
    public string[] Color07;
    public string[] Color08;
    public string[] Color09;
    public string[] Color10;
    public string[] Color11;
    public string[] Color12;
    public string[] Color13;
    public string[] Color14;
    public string[] Color15;
    public string[] Color16;
    public string[] Color17;
    public string[] Color18;
    public string[] Color19;
    public string[] Color20;
    public string[] Color21;
    public string[] Color22;
    public string[] Color23;
    public string[] Color24;
    public string[] Color25;
    public string[] Color26;
    public string[] Color27;
    public string[] Color28;
    public string[] Color29;
    public string[] Color30;
    public string[] Color31;
    public string[] Color32;
    public string[] Color33;
    public string[] Color34;
    public string[] Color35;
    public string[] Color36;
    public string[] Color37;
    public string[] Color38;
    public string[] Color39;
    public string[] Color40;

    [Header("----追加アイテム----")]
    // 追加アイテムの種類
    public string[] ADDType;

    // 色配列定義
    
    public string[] ADDColor00;
    /// <summary>
    /// ADDColor00 through ADDColor40 pair with ADDType[0] through ADDType[40]. They drive the
    /// unlock checks in ADDRandom and Partschange, the colors sent to added items, and the values
    /// reported to GameMaster in Start.
    /// </summary>
    public string[] ADDColor01;
    public string[] ADDColor02;
    public string[] ADDColor03;
    public string[] ADDColor04;
    public string[] ADDColor05;
    public string[] ADDColor06;
    public string[] ADDColor07;
    public string[] ADDColor08;
    public string[] ADDColor09;
    public string[] ADDColor10;
    public string[] ADDColor11;
    public string[] ADDColor12;
    public string[] ADDColor13;
    public string[] ADDColor14;
    public string[] ADDColor15;
    public string[] ADDColor16;
    public string[] ADDColor17;
    public string[] ADDColor18;
    public string[] ADDColor19;
    public string[] ADDColor20;
    public string[] ADDColor21;
    public string[] ADDColor22;
    public string[] ADDColor23;
    public string[] ADDColor24;
    public string[] ADDColor25;
    public string[] ADDColor26;
    public string[] ADDColor27;
    public string[] ADDColor28;
    public string[] ADDColor29;
    public string[] ADDColor30;
    public string[] ADDColor31;
    public string[] ADDColor32;
    public string[] ADDColor33;
    public string[] ADDColor34;
    public string[] ADDColor35;
    public string[] ADDColor36;
    public string[] ADDColor37;
    public string[] ADDColor38;
    public string[] ADDColor39;
    public string[] ADDColor40;

    /// <summary>
    /// Set by ADDColorSearch to the very array object of one ADDColorNN field, not a copy. Any
    /// change made through ADDColored therefore changes that field as well.
    /// </summary>
    string[] ADDColored;
    public bool Destroycheck;

    [Header("----UFOキャッチャー用----")]
    public GameObject GameMaster;
    /// <summary>
    /// When true, Start reports added items to GameMaster instead of calling ADDRandom; Start reads
    /// the flag once.
    /// </summary>
    public bool GameMode;

    /// <summary>
    /// Sends SelectRandomParts first. Then, for each added type index from 0 to 40, it sends one
    /// ADDRandomItem for each color whose unlock key is stored. For example, with Parts "Mouse",
    /// ADDType[1] "normal1" and ADDColor01 {"a","b"}, only a stored key "UnlockMousenormal1b" leads
    /// to ADDRandomItem("normal1b"). ADDType entries beyond index 40 match no branch and send
    /// nothing. Start calls this method when GameMode is false.
    /// </summary>
    public void ADDRandom()
    {
        // 最初のランダマイザーのタイプと色決め
        Randam.SendMessage("SelectRandomParts",Parts);

        // ゲットしていた追加アイテムのランダム化
        for (int i = 0; i < ADDType.Length; i++)
        {
            // The unlock keys below use "Accessorie" in place of "Accessorie2", as Partschange does.
            string PartsKind = Parts == "Accessorie2" ? "Accessorie" : Parts;
            // Each branch picks the ADDColorNN whose number equals i. Inside a branch only the
            // color varies, so the key is "Unlock" + PartsKind + ADDType[i] + color, and the
            // message text is the same string without the prefix and the part.
            if (i == 0)
            {
                // An empty ADDColorNN runs no iterations, so its type adds no candidates to
                // Randam.
                for (int j = 0; j < ADDColor00.Length; j++)
                {
                    // PlayerPrefs.HasKey only tests whether the key is present, so any stored
                    // value counts as unlocked.
                    if (PlayerPrefs.HasKey("Unlock" + PartsKind + ADDType[i] + ADDColor00[j]))
                        Randam.SendMessage("ADDRandomItem", ADDType[i] + ADDColor00[j]);
                }
            }
            else if (i == 1)
            {
                for (int j = 0; j < ADDColor01.Length; j++)
                {
                    if (PlayerPrefs.HasKey("Unlock" + PartsKind + ADDType[i] + ADDColor01[j]))
                        Randam.SendMessage("ADDRandomItem", ADDType[i] + ADDColor01[j]);
                }
            }
            else if (i == 2)
            {
                for (int j = 0; j < ADDColor02.Length; j++)
                {
                    if (PlayerPrefs.HasKey("Unlock" + PartsKind + ADDType[i] + ADDColor02[j]))
                        Randam.SendMessage("ADDRandomItem", ADDType[i] + ADDColor02[j]);
                }
            }
            else if (i == 3)
            {
                for (int j = 0; j < ADDColor03.Length; j++)
                {
                    if (PlayerPrefs.HasKey("Unlock" + PartsKind + ADDType[i] + ADDColor03[j]))
                        Randam.SendMessage("ADDRandomItem", ADDType[i] + ADDColor03[j]);
                }
            }
            else if (i == 4)
            {
                for (int j = 0; j < ADDColor04.Length; j++)
                {
                    if (PlayerPrefs.HasKey("Unlock" + PartsKind + ADDType[i] + ADDColor04[j]))
                        Randam.SendMessage("ADDRandomItem", ADDType[i] + ADDColor04[j]);
                }
            }
            else if (i == 5)
            {
                for (int j = 0; j < ADDColor05.Length; j++)
                {
                    if (PlayerPrefs.HasKey("Unlock" + PartsKind + ADDType[i] + ADDColor05[j]))
                        Randam.SendMessage("ADDRandomItem", ADDType[i] + ADDColor05[j]);
                }
            }
            else if (i == 6)
            {
                for (int j = 0; j < ADDColor06.Length; j++)
                {
                    if (PlayerPrefs.HasKey("Unlock" + PartsKind + ADDType[i] + ADDColor06[j]))
                        Randam.SendMessage("ADDRandomItem", ADDType[i] + ADDColor06[j]);
                }
            }
            else if (i == 7)
            {
                for (int j = 0; j < ADDColor07.Length; j++)
                {
                    if (PlayerPrefs.HasKey("Unlock" + PartsKind + ADDType[i] + ADDColor07[j]))
                        Randam.SendMessage("ADDRandomItem", ADDType[i] + ADDColor07[j]);
                }
            }
            else if (i == 8)
            {
                for (int j = 0; j < ADDColor08.Length; j++)
                {
                    if (PlayerPrefs.HasKey("Unlock" + PartsKind + ADDType[i] + ADDColor08[j]))
                        Randam.SendMessage("ADDRandomItem", ADDType[i] + ADDColor08[j]);
                }
            }
            else if (i == 9)
            {
                for (int j = 0; j < ADDColor09.Length; j++)
                {
                    if (PlayerPrefs.HasKey("Unlock" + PartsKind + ADDType[i] + ADDColor09[j]))
                        Randam.SendMessage("ADDRandomItem", ADDType[i] + ADDColor09[j]);
                }
            }
            else if (i == 10)
            {
                for (int j = 0; j < ADDColor10.Length; j++)
                {
                    if (PlayerPrefs.HasKey("Unlock" + PartsKind + ADDType[i] + ADDColor10[j]))
                        Randam.SendMessage("ADDRandomItem", ADDType[i] + ADDColor10[j]);
                }
            }
            else if (i == 11)
            {
                for (int j = 0; j < ADDColor11.Length; j++)
                {
                    if (PlayerPrefs.HasKey("Unlock" + PartsKind + ADDType[i] + ADDColor11[j]))
                        Randam.SendMessage("ADDRandomItem", ADDType[i] + ADDColor11[j]);
                }
            }
            else if (i == 12)
            {
                for (int j = 0; j < ADDColor12.Length; j++)
                {
                    if (PlayerPrefs.HasKey("Unlock" + PartsKind + ADDType[i] + ADDColor12[j]))
                        Randam.SendMessage("ADDRandomItem", ADDType[i] + ADDColor12[j]);
                }
            }
            else if (i == 13)
            {
                for (int j = 0; j < ADDColor13.Length; j++)
                {
                    if (PlayerPrefs.HasKey("Unlock" + PartsKind + ADDType[i] + ADDColor13[j]))
                        Randam.SendMessage("ADDRandomItem", ADDType[i] + ADDColor13[j]);
                }
            }
            else if (i == 14)
            {
                for (int j = 0; j < ADDColor14.Length; j++)
                {
                    if (PlayerPrefs.HasKey("Unlock" + PartsKind + ADDType[i] + ADDColor14[j]))
                        Randam.SendMessage("ADDRandomItem", ADDType[i] + ADDColor14[j]);
                }
            }
            else if (i == 15)
            {
                for (int j = 0; j < ADDColor15.Length; j++)
                {
                    if (PlayerPrefs.HasKey("Unlock" + PartsKind + ADDType[i] + ADDColor15[j]))
                        Randam.SendMessage("ADDRandomItem", ADDType[i] + ADDColor15[j]);
                }
            }
            else if (i == 16)
            {
                for (int j = 0; j < ADDColor16.Length; j++)
                {
                    if (PlayerPrefs.HasKey("Unlock" + PartsKind + ADDType[i] + ADDColor16[j]))
                        Randam.SendMessage("ADDRandomItem", ADDType[i] + ADDColor16[j]);
                }
            }
            else if (i == 17)
            {
                for (int j = 0; j < ADDColor17.Length; j++)
                {
                    if (PlayerPrefs.HasKey("Unlock" + PartsKind + ADDType[i] + ADDColor17[j]))
                        Randam.SendMessage("ADDRandomItem", ADDType[i] + ADDColor17[j]);
                }
            }
            else if (i == 18)
            {
                for (int j = 0; j < ADDColor18.Length; j++)
                {
                    if (PlayerPrefs.HasKey("Unlock" + PartsKind + ADDType[i] + ADDColor18[j]))
                        Randam.SendMessage("ADDRandomItem", ADDType[i] + ADDColor18[j]);
                }
            }
            else if (i == 19)
            {
                for (int j = 0; j < ADDColor19.Length; j++)
                {
                    if (PlayerPrefs.HasKey("Unlock" + PartsKind + ADDType[i] + ADDColor19[j]))
                        Randam.SendMessage("ADDRandomItem", ADDType[i] + ADDColor19[j]);
                }
            }
            else if (i == 20)
            {
                for (int j = 0; j < ADDColor20.Length; j++)
                {
                    if (PlayerPrefs.HasKey("Unlock" + PartsKind + ADDType[i] + ADDColor20[j]))
                        Randam.SendMessage("ADDRandomItem", ADDType[i] + ADDColor20[j]);
                }
            }
            else if (i == 21)
            {
                for (int j = 0; j < ADDColor21.Length; j++)
                {
                    if (PlayerPrefs.HasKey("Unlock" + PartsKind + ADDType[i] + ADDColor21[j]))
                        Randam.SendMessage("ADDRandomItem", ADDType[i] + ADDColor21[j]);
                }
            }
            else if (i == 22)
            {
                for (int j = 0; j < ADDColor22.Length; j++)
                {
                    if (PlayerPrefs.HasKey("Unlock" + PartsKind + ADDType[i] + ADDColor22[j]))
                        Randam.SendMessage("ADDRandomItem", ADDType[i] + ADDColor22[j]);
                }
            }
            else if (i == 23)
            {
                for (int j = 0; j < ADDColor23.Length; j++)
                {
                    if (PlayerPrefs.HasKey("Unlock" + PartsKind + ADDType[i] + ADDColor23[j]))
                        Randam.SendMessage("ADDRandomItem", ADDType[i] + ADDColor23[j]);
                }
            }
            else if (i == 24)
            {
                for (int j = 0; j < ADDColor24.Length; j++)
                {
                    if (PlayerPrefs.HasKey("Unlock" + PartsKind + ADDType[i] + ADDColor24[j]))
                        Randam.SendMessage("ADDRandomItem", ADDType[i] + ADDColor24[j]);
                }
            }
            else if (i == 25)
            {
                for (int j = 0; j < ADDColor25.Length; j++)
                {
                    if (PlayerPrefs.HasKey("Unlock" + PartsKind + ADDType[i] + ADDColor25[j]))
                        Randam.SendMessage("ADDRandomItem", ADDType[i] + ADDColor25[j]);
                }
            }
            else if (i == 26)
            {
                for (int j = 0; j < ADDColor26.Length; j++)
                {
                    if (PlayerPrefs.HasKey("Unlock" + PartsKind + ADDType[i] + ADDColor26[j]))
                        Randam.SendMessage("ADDRandomItem", ADDType[i] + ADDColor26[j]);
                }
            }
            else if (i == 27)
            {
                for (int j = 0; j < ADDColor27.Length; j++)
                {
                    if (PlayerPrefs.HasKey("Unlock" + PartsKind + ADDType[i] + ADDColor27[j]))
                        Randam.SendMessage("ADDRandomItem", ADDType[i] + ADDColor27[j]);
                }
            }
            else if (i == 28)
            {
                for (int j = 0; j < ADDColor28.Length; j++)
                {
                    if (PlayerPrefs.HasKey("Unlock" + PartsKind + ADDType[i] + ADDColor28[j]))
                        Randam.SendMessage("ADDRandomItem", ADDType[i] + ADDColor28[j]);
                }
            }
            else if (i == 29)
            {
                for (int j = 0; j < ADDColor29.Length; j++)
                {
                    if (PlayerPrefs.HasKey("Unlock" + PartsKind + ADDType[i] + ADDColor29[j]))
                        Randam.SendMessage("ADDRandomItem", ADDType[i] + ADDColor29[j]);
                }
            }
            else if (i == 30)
            {
                for (int j = 0; j < ADDColor30.Length; j++)
                {
                    if (PlayerPrefs.HasKey("Unlock" + PartsKind + ADDType[i] + ADDColor30[j]))
                        Randam.SendMessage("ADDRandomItem", ADDType[i] + ADDColor30[j]);
                }
            }
            else if (i == 31)
            {
                for (int j = 0; j < ADDColor31.Length; j++)
                {
                    if (PlayerPrefs.HasKey("Unlock" + PartsKind + ADDType[i] + ADDColor31[j]))
                        Randam.SendMessage("ADDRandomItem", ADDType[i] + ADDColor31[j]);
                }
            }
            else if (i == 32)
            {
                for (int j = 0; j < ADDColor32.Length; j++)
                {
                    if (PlayerPrefs.HasKey("Unlock" + PartsKind + ADDType[i] + ADDColor32[j]))
                        Randam.SendMessage("ADDRandomItem", ADDType[i] + ADDColor32[j]);
                }
            }
            else if (i == 33)
            {
                for (int j = 0; j < ADDColor33.Length; j++)
                {
                    if (PlayerPrefs.HasKey("Unlock" + PartsKind + ADDType[i] + ADDColor33[j]))
                        Randam.SendMessage("ADDRandomItem", ADDType[i] + ADDColor33[j]);
                }
            }
            else if (i == 34)
            {
                for (int j = 0; j < ADDColor34.Length; j++)
                {
                    if (PlayerPrefs.HasKey("Unlock" + PartsKind + ADDType[i] + ADDColor34[j]))
                        Randam.SendMessage("ADDRandomItem", ADDType[i] + ADDColor34[j]);
                }
            }
            else if (i == 35)
            {
                for (int j = 0; j < ADDColor35.Length; j++)
                {
                    if (PlayerPrefs.HasKey("Unlock" + PartsKind + ADDType[i] + ADDColor35[j]))
                        Randam.SendMessage("ADDRandomItem", ADDType[i] + ADDColor35[j]);
                }
            }
            else if (i == 36)
            {
                for (int j = 0; j < ADDColor36.Length; j++)
                {
                    if (PlayerPrefs.HasKey("Unlock" + PartsKind + ADDType[i] + ADDColor36[j]))
                        Randam.SendMessage("ADDRandomItem", ADDType[i] + ADDColor36[j]);
                }
            }
            else if (i == 37)
            {
                for (int j = 0; j < ADDColor37.Length; j++)
                {
                    if (PlayerPrefs.HasKey("Unlock" + PartsKind + ADDType[i] + ADDColor37[j]))
                        Randam.SendMessage("ADDRandomItem", ADDType[i] + ADDColor37[j]);
                }
            }
            else if (i == 38)
            {
                for (int j = 0; j < ADDColor38.Length; j++)
                {
                    if (PlayerPrefs.HasKey("Unlock" + PartsKind + ADDType[i] + ADDColor38[j]))
                        Randam.SendMessage("ADDRandomItem", ADDType[i] + ADDColor38[j]);
                }
            }
            else if (i == 39)
            {
                for (int j = 0; j < ADDColor39.Length; j++)
                {
                    if (PlayerPrefs.HasKey("Unlock" + PartsKind + ADDType[i] + ADDColor39[j]))
                        Randam.SendMessage("ADDRandomItem", ADDType[i] + ADDColor39[j]);
                }
            }
            else if (i == 40)
            {
                for (int j = 0; j < ADDColor40.Length; j++)
                {
                    if (PlayerPrefs.HasKey("Unlock" + PartsKind + ADDType[i] + ADDColor40[j]))
                        Randam.SendMessage("ADDRandomItem", ADDType[i] + ADDColor40[j]);
                }
            }
        }
    }

    /// <summary>
    /// Rebuilds the item list for Parts from scratch, and the order of steps matters. SendMessage
    /// runs its receivers immediately, so the Destroyprefabs messages finish before any new item
    /// below is tagged "prefabs". Each item is then set up by messages in a fixed sequence that
    /// ends with Spritechange, so the sprite is built after the part, type and colors are set.
    /// Initial items always lose their lock overlay, while added items lose it only when a color is
    /// unlocked. Finally ScrollView is told to move, and SelectionMove delivers the array a frame
    /// later.
    /// </summary>
    public void Partschange()
    {

        //Tabの表示消し
        TabAccessorie.SendMessage("Destroyprefabs");
        TabAccessorie2.SendMessage("Destroyprefabs");
        TabBangs.SendMessage("Destroyprefabs");
        TabBangsline.SendMessage("Destroyprefabs");
        TabBody.SendMessage("Destroyprefabs");
        TabFace.SendMessage("Destroyprefabs");
        TabArm.SendMessage("Destroyprefabs");
        TabEye.SendMessage("Destroyprefabs");
        TabFoot.SendMessage("Destroyprefabs");
        TabShoulder.SendMessage("Destroyprefabs");
        TabMouse.SendMessage("Destroyprefabs");
        TabNose.SendMessage("Destroyprefabs");
        TabRightitem.SendMessage("Destroyprefabs");
        TabLeftitem.SendMessage("Destroyprefabs");
        TabBackAccessorie.SendMessage("Destroyprefabs");
        TabWall.SendMessage("Destroyprefabs");

        // 配列の要素数+配列の要素数の分、配列を増設
        System.Array.Resize(ref prefabs, Type.Length + ADDType.Length);

        // 初期配列の要素数分のプレハブ作成
        for (int i = 0; i < Type.Length; i++)
        {
            // プレハブを作成
            prefabs[i] = Instantiate(Original);

            // Parenting comes before SetActive(true), so the item is already inside the list when
            // it first becomes active.
            prefabs[i].transform.SetParent(parentObject.transform);
            prefabs[i].SetActive(true);

            // パーツ名の作成
            prefabs[i].SendMessage("CreateParts", Parts);

            // タイプの作成。Accessorie : bunny1 や Mouse : normal1 や Nose : onigiri1 など
            prefabs[i].SendMessage("Createtype", Type[i]);

            // 最初に何色（の配列）を見せるか決めて、現在の色にコピー(一色にしたら箱（画像）が大きく表示されるのを回避)
            PrefabsColor(i);

            // プレハブの名前
            prefabs[i].name = Type[i];

            // スプライトを変更
            prefabs[i].SendMessage("Spritechange");

            // アニメ再生
            prefabs[i].SendMessage("playanime", i);

            // The "prefabs" tag is how Destroyprefabs later finds this item to remove it.
            prefabs[i].tag = "prefabs";

            // 2017 5/17追加　スクロールView 選択パーツのプレハブ生成時、ポップアップ表示消す
            GameObject LockRenderer = prefabs[i].transform.Find("LockRenderer").gameObject;

            // svgの消去=true
            LockRenderer.GetComponent<SVGImporter.SVGRenderer>().vectorGraphics = null;
            // Transform.Find searches direct children by name and returns null when none matches,
            // so Original needs a child named LockRenderer or the .gameObject access throws. The
            // graphic, mesh and material are cleared before Destroy because Destroy takes effect
            // only at the end of the frame, and clearing them stops the overlay drawing until
            // then.
            LockRenderer.GetComponent<MeshFilter>().mesh = null;
            LockRenderer.GetComponent<MeshRenderer>().material = null;
            // gameObjectを消去＝ポップアップ表示消える              
            Destroy(LockRenderer);

            // 2017.6.14　一時はみ出し対応
            SVGImporter.SVGRenderer Nomalsvg = prefabs[i].GetComponent<SVGImporter.SVGRenderer>();
            // Sorting order 4 draws the item's SVG above renderers in the same sorting layer that
            // have a lower order.
            Nomalsvg.sortingOrder = 4;

            // 5/17追加　スクロールView 拡大
            RectTransform Nomalrect = prefabs[i].GetComponent<RectTransform>();
            // Scale 70 on x and y enlarges the item inside the scroll view, while z stays 1.
            Nomalrect.localScale = new Vector3(70f, 70f, 1);
        }

        // アイテム増加分を作成
        if (ADDType.Length > 0)
        {
            // Index i continues after the initial items, so i - Type.Length is the position in
            // ADDType. With Type.Length 3 and ADDType.Length 2, i runs 3 and 4 and reads
            // ADDType[0] and ADDType[1]. The playanime argument continues this numbering too.
            for (int i = Type.Length; i < Type.Length + ADDType.Length; i++)
            {
                // プレハブを作成
                prefabs[i] = Instantiate(Original);

                // Set-up mirrors the initial loop, with two differences: ADDItemStatus is sent
                // right after Createtype, and colors come from ADDPrefabsColor, which is given the
                // absolute index.
                prefabs[i].transform.SetParent(parentObject.transform);
                prefabs[i].SetActive(true);

                // パーツ名の作成
                prefabs[i].SendMessage("CreateParts", Parts);

                // タイプの作成。Accessorie : bunny1 や Mouse : normal1 や Nose : onigiri1 など
                prefabs[i].SendMessage("Createtype", ADDType[i - Type.Length]);

                // アイテムが追加だと判定させ、ロックを解除させる処理
                prefabs[i].SendMessage("ADDItemStatus");

                // 最初に何色（の配列）を見せるか決めて、現在の色にコピー(一色にしたら箱（画像）が大きく表示されるのを回避)
                ADDPrefabsColor(i);

                // プレハブの名前
                prefabs[i].name = ADDType[i - Type.Length];

                // スプライトを変更
                prefabs[i].SendMessage("Spritechange");

                // アニメ再生
                prefabs[i].SendMessage("playanime", i);

                // The added item is tagged before its unlock check. Sorting order and scale are
                // applied afterwards, with the same values as for initial items.
                prefabs[i].tag = "prefabs";

                // 2017 5/16追加　入った色向けの選択スイッチ
                ADDColorSearch(i - Type.Length);
                // Looks for the first color of this added type whose unlock key is stored. On a
                // hit, the matched color is swapped to position 0, the LockRenderer child is
                // removed, and j is set to the length to end the loop; with no hit the overlay
                // stays. Example: ADDColored {"red","blue","green"} with only the blue key stored:
                // j=1 matches, the array becomes {"blue","red","green"}, and the loop stops. A hit
                // at j=0 swaps the element with itself.
                for (int j = 0; j < ADDColored.Length; j++)
                {
                    // The value depends only on Parts, so it comes out the same on every pass of
                    // this loop.
                    string PartsKind;

                    // シークレットのとき（my attの時とひとつにまとめることができなかったため急遽追加）
                    if (Parts == "Accessorie2")
                    {
                        // With Parts "Accessorie2", ADDType[0] "bunny1" and color "red", the key
                        // checked is "UnlockAccessoriebunny1red". That is the same key the
                        // "Accessorie" list checks, so the two lists share one set of unlocks.
                        PartsKind = "Accessorie";
                    }
                    else
                    {
                        // Every other part name goes into the key as it stands.
                        PartsKind = Parts;
                    }

                    // The unlock check uses "Accessorie" in place of "Accessorie2", so both
                    // accessory lists share one set of unlock keys; ADDRandom maps it the same way.
                    if (PlayerPrefs.HasKey("Unlock" + PartsKind + ADDType[i - Type.Length] + ADDColored[j]))
                    {
                        // 入ってる部分だけ先頭入れ替え
                        string rebuy = ADDColored[0];
                        // ADDColored is the ADDColorNN array itself, so this swap reorders that
                        // field for as long as this component lives. Later ADDRandom, Partschange
                        // and Start runs see the unlocked color first. The swap happens after
                        // CreateColor has already been sent with this same array.
                        ADDColored[0] = ADDColored[j];
                        ADDColored[j] = rebuy;

                        // 2017 5/16 該当のプレハブをロック状態では表示させないようにする処理
                        // svg画像を消去
                        GameObject LockRenderer = prefabs[i].transform.Find("LockRenderer").gameObject;

                        // svgの消去=true
                        LockRenderer.GetComponent<SVGImporter.SVGRenderer>().vectorGraphics = null;
                        // Same overlay removal as for initial items, with the same need for a
                        // direct child named LockRenderer. It runs at most once per item because
                        // the loop ends right after.
                        LockRenderer.GetComponent<MeshFilter>().mesh = null;
                        LockRenderer.GetComponent<MeshRenderer>().material = null;
                        // gameObjectを消去              
                        Destroy(LockRenderer);

                        // ループを終了させる
                        j = ADDColored.Length;
                    }
                }


                // 一時はみ出し対応
                SVGImporter.SVGRenderer AddNomalsvg = prefabs[i].GetComponent<SVGImporter.SVGRenderer>();
                // Applied to every added item, whether or not it stayed locked.
                AddNomalsvg.sortingOrder = 4;

                // 5/17追加　スクロールView 拡大
                RectTransform AddNomalrect = prefabs[i].GetComponent<RectTransform>();
                // Same scale as the initial items.
                AddNomalrect.localScale = new Vector3(70f, 70f, 1);
            }
        }


        // スライド画面重ね合わせ
        ScrollView.SendMessage("Move");

        // 動確後　すぐに消すと画面がガタガタするのを防止
        StartCoroutine(SelectionMove());
    }

    // 色同期処理
    public void PrefabsColor(int i)
    {
        // Picks the ColorNN whose number equals the item index i and sends it as CreateColor; for
        // example, i = 2 sends Color02. If that list is empty, or i is above 40, no branch runs
        // and the item gets no CreateColor. Partschange calls this between Createtype and
        // Spritechange.
        if (i == 0 && Color00.Length != 0)
        {
            prefabs[i].SendMessage("CreateColor", Color00);
        }
        else if (i == 1 && Color01.Length != 0)
        {
            prefabs[i].SendMessage("CreateColor", Color01);
        }
        else if (i == 2 && Color02.Length != 0)
        {
            prefabs[i].SendMessage("CreateColor", Color02);
        }
        else if (i == 3 && Color03.Length != 0)
        {
            prefabs[i].SendMessage("CreateColor", Color03);
        }
        else if (i == 4 && Color04.Length != 0)
        {
            prefabs[i].SendMessage("CreateColor", Color04);
        }
        else if (i == 5 && Color05.Length != 0)
        {
            prefabs[i].SendMessage("CreateColor", Color05);
        }
        else if (i == 6 && Color06.Length != 0)
        {
            prefabs[i].SendMessage("CreateColor", Color06);
        }
        else if (i == 7 && Color07.Length != 0)
        {
            prefabs[i].SendMessage("CreateColor", Color07);
        }
        else if (i == 8 && Color08.Length != 0)
        {
            prefabs[i].SendMessage("CreateColor", Color08);
        }
        else if (i == 9 && Color09.Length != 0)
        {
            prefabs[i].SendMessage("CreateColor", Color09);
        }
        else if (i == 10 && Color10.Length != 0)
        {
            prefabs[i].SendMessage("CreateColor", Color10);
        }
        else if (i == 11 && Color11.Length != 0)
        {
            prefabs[i].SendMessage("CreateColor", Color11);
        }
        else if (i == 12 && Color12.Length != 0)
        {
            prefabs[i].SendMessage("CreateColor", Color12);
        }
        else if (i == 13 && Color13.Length != 0)
        {
            prefabs[i].SendMessage("CreateColor", Color13);
        }
        else if (i == 14 && Color14.Length != 0)
        {
            prefabs[i].SendMessage("CreateColor", Color14);
        }
        else if (i == 15 && Color15.Length != 0)
        {
            prefabs[i].SendMessage("CreateColor", Color15);
        }
        else if (i == 16 && Color16.Length != 0)
        {
            prefabs[i].SendMessage("CreateColor", Color16);
        }
        else if (i == 17 && Color17.Length != 0)
        {
            prefabs[i].SendMessage("CreateColor", Color17);
        }
        else if (i == 18 && Color18.Length != 0)
        {
            prefabs[i].SendMessage("CreateColor", Color18);
        }
        else if (i == 19 && Color19.Length != 0)
        {
            prefabs[i].SendMessage("CreateColor", Color19);
        }
        else if (i == 20 && Color20.Length != 0)
        {
            prefabs[i].SendMessage("CreateColor", Color20);
        }
        else if (i == 21 && Color21.Length != 0)
        {
            prefabs[i].SendMessage("CreateColor", Color21);
        }
        else if (i == 22 && Color22.Length != 0)
        {
            prefabs[i].SendMessage("CreateColor", Color22);
        }
        else if (i == 23 && Color23.Length != 0)
        {
            prefabs[i].SendMessage("CreateColor", Color23);
        }
        else if (i == 24 && Color24.Length != 0)
        {
            prefabs[i].SendMessage("CreateColor", Color24);
        }
        else if (i == 25 && Color25.Length != 0)
        {
            prefabs[i].SendMessage("CreateColor", Color25);
        }
        else if (i == 26 && Color26.Length != 0)
        {
            prefabs[i].SendMessage("CreateColor", Color26);
        }
        else if (i == 27 && Color27.Length != 0)
        {
            prefabs[i].SendMessage("CreateColor", Color27);
        }
        else if (i == 28 && Color28.Length != 0)
        {
            prefabs[i].SendMessage("CreateColor", Color28);
        }
        else if (i == 29 && Color29.Length != 0)
        {
            prefabs[i].SendMessage("CreateColor", Color29);
        }
        else if (i == 30 && Color30.Length != 0)
        {
            prefabs[i].SendMessage("CreateColor", Color30);
        }
        else if (i == 31 && Color31.Length != 0)
        {
            prefabs[i].SendMessage("CreateColor", Color31);
        }
        else if (i == 32 && Color32.Length != 0)
        {
            prefabs[i].SendMessage("CreateColor", Color32);
        }
        else if (i == 33 && Color33.Length != 0)
        {
            prefabs[i].SendMessage("CreateColor", Color33);
        }
        else if (i == 34 && Color34.Length != 0)
        {
            prefabs[i].SendMessage("CreateColor", Color34);
        }
        else if (i == 35 && Color35.Length != 0)
        {
            prefabs[i].SendMessage("CreateColor", Color35);
        }
        else if (i == 36 && Color36.Length != 0)
        {
            prefabs[i].SendMessage("CreateColor", Color36);
        }
        else if (i == 37 && Color37.Length != 0)
        {
            prefabs[i].SendMessage("CreateColor", Color37);
        }
        else if (i == 38 && Color38.Length != 0)
        {
            prefabs[i].SendMessage("CreateColor", Color38);
        }
        else if (i == 39 && Color39.Length != 0)
        {
            prefabs[i].SendMessage("CreateColor", Color39);
        }
        else if (i == 40 && Color40.Length != 0)
        {
            prefabs[i].SendMessage("CreateColor", Color40);
        }
    }

    // 色同期処理
    public void ADDPrefabsColor(int i)
    {
        // Callers pass the absolute index in prefabs. Subtracting Type.Length gives the position
        // in ADDType, so with Type.Length 4, i = 6 selects ADDColor02.
        int AddItem = i - Type.Length;

        // An empty list, or a position above 40, sends no CreateColor to the item.
        if (AddItem == 0 && ADDColor00.Length != 0)
        {
            prefabs[i].SendMessage("CreateColor", ADDColor00);
        }
        else if (AddItem == 1 && ADDColor01.Length != 0)
        {
            prefabs[i].SendMessage("CreateColor", ADDColor01);
        }
        else if (AddItem == 2 && ADDColor02.Length != 0)
        {
            prefabs[i].SendMessage("CreateColor", ADDColor02);
        }
        else if (AddItem == 3 && ADDColor03.Length != 0)
        {
            prefabs[i].SendMessage("CreateColor", ADDColor03);
        }
        else if (AddItem == 4 && ADDColor04.Length != 0)
        {
            prefabs[i].SendMessage("CreateColor", ADDColor04);
        }
        else if (AddItem == 5 && ADDColor05.Length != 0)
        {
            prefabs[i].SendMessage("CreateColor", ADDColor05);
        }
        else if (AddItem == 6 && ADDColor06.Length != 0)
        {
            prefabs[i].SendMessage("CreateColor", ADDColor06);
        }
        else if (AddItem == 7 && ADDColor07.Length != 0)
        {
            prefabs[i].SendMessage("CreateColor", ADDColor07);
        }
        else if (AddItem == 8 && ADDColor08.Length != 0)
        {
            prefabs[i].SendMessage("CreateColor", ADDColor08);
        }
        else if (AddItem == 9 && ADDColor09.Length != 0)
        {
            prefabs[i].SendMessage("CreateColor", ADDColor09);
        }
        else if (AddItem == 10 && ADDColor10.Length != 0)
        {
            prefabs[i].SendMessage("CreateColor", ADDColor10);
        }
        else if (AddItem == 11 && ADDColor11.Length != 0)
        {
            prefabs[i].SendMessage("CreateColor", ADDColor11);
        }
        else if (AddItem == 12 && ADDColor12.Length != 0)
        {
            prefabs[i].SendMessage("CreateColor", ADDColor12);
        }
        else if (AddItem == 13 && ADDColor13.Length != 0)
        {
            prefabs[i].SendMessage("CreateColor", ADDColor13);
        }
        else if (AddItem == 14 && ADDColor14.Length != 0)
        {
            prefabs[i].SendMessage("CreateColor", ADDColor14);
        }
        else if (AddItem == 15 && ADDColor15.Length != 0)
        {
            prefabs[i].SendMessage("CreateColor", ADDColor15);
        }
        else if (AddItem == 16 && ADDColor16.Length != 0)
        {
            prefabs[i].SendMessage("CreateColor", ADDColor16);
        }
        else if (AddItem == 17 && ADDColor17.Length != 0)
        {
            prefabs[i].SendMessage("CreateColor", ADDColor17);
        }
        else if (AddItem == 18 && ADDColor18.Length != 0)
        {
            prefabs[i].SendMessage("CreateColor", ADDColor18);
        }
        else if (AddItem == 19 && ADDColor19.Length != 0)
        {
            prefabs[i].SendMessage("CreateColor", ADDColor19);
        }
        else if (AddItem == 20 && ADDColor20.Length != 0)
        {
            prefabs[i].SendMessage("CreateColor", ADDColor20);
        }
        else if (AddItem == 21 && ADDColor21.Length != 0)
        {
            prefabs[i].SendMessage("CreateColor", ADDColor21);
        }
        else if (AddItem == 22 && ADDColor22.Length != 0)
        {
            prefabs[i].SendMessage("CreateColor", ADDColor22);
        }
        else if (AddItem == 23 && ADDColor23.Length != 0)
        {
            prefabs[i].SendMessage("CreateColor", ADDColor23);
        }
        else if (AddItem == 24 && ADDColor24.Length != 0)
        {
            prefabs[i].SendMessage("CreateColor", ADDColor24);
        }
        else if (AddItem == 25 && ADDColor25.Length != 0)
        {
            prefabs[i].SendMessage("CreateColor", ADDColor25);
        }
        else if (AddItem == 26 && ADDColor26.Length != 0)
        {
            prefabs[i].SendMessage("CreateColor", ADDColor26);
        }
        else if (AddItem == 27 && ADDColor27.Length != 0)
        {
            prefabs[i].SendMessage("CreateColor", ADDColor27);
        }
        else if (AddItem == 28 && ADDColor28.Length != 0)
        {
            prefabs[i].SendMessage("CreateColor", ADDColor28);
        }
        else if (AddItem == 29 && ADDColor29.Length != 0)
        {
            prefabs[i].SendMessage("CreateColor", ADDColor29);
        }
        else if (AddItem == 30 && ADDColor30.Length != 0)
        {
            prefabs[i].SendMessage("CreateColor", ADDColor30);
        }
        else if (AddItem == 31 && ADDColor31.Length != 0)
        {
            prefabs[i].SendMessage("CreateColor", ADDColor31);
        }
        else if (AddItem == 32 && ADDColor32.Length != 0)
        {
            prefabs[i].SendMessage("CreateColor", ADDColor32);
        }
        else if (AddItem == 33 && ADDColor33.Length != 0)
        {
            prefabs[i].SendMessage("CreateColor", ADDColor33);
        }
        else if (AddItem == 34 && ADDColor34.Length != 0)
        {
            prefabs[i].SendMessage("CreateColor", ADDColor34);
        }
        else if (AddItem == 35 && ADDColor35.Length != 0)
        {
            prefabs[i].SendMessage("CreateColor", ADDColor35);
        }
        else if (AddItem == 36 && ADDColor36.Length != 0)
        {
            prefabs[i].SendMessage("CreateColor", ADDColor36);
        }
        else if (AddItem == 37 && ADDColor37.Length != 0)
        {
            prefabs[i].SendMessage("CreateColor", ADDColor37);
        }
        else if (AddItem == 38 && ADDColor38.Length != 0)
        {
            prefabs[i].SendMessage("CreateColor", ADDColor38);
        }
        else if (AddItem == 39 && ADDColor39.Length != 0)
        {
            prefabs[i].SendMessage("CreateColor", ADDColor39);
        }
        else if (AddItem == 40 && ADDColor40.Length != 0)
        {
            prefabs[i].SendMessage("CreateColor", ADDColor40);
        }
    }
    // 生成したプレハブを削除
    public void Destroyprefabs()
    {
        // FindGameObjectsWithTag returns only active objects that carry the tag anywhere in the
        // scene. This therefore removes every active item tagged "prefabs", not only the ones this
        // component built, and an inactive tagged object survives.
        desprefabs = GameObject.FindGameObjectsWithTag("prefabs");
        // Each found object needs an SVGRenderer, a MeshFilter and a MeshRenderer, since the
        // accesses below call members on all three components.
        for (int i = 0; i < desprefabs.Length; i++)
        {
            // 子にのみ一時追加の画像処理　主に衣装画像対応 
            desprefabs[i].GetComponent<SVGImporter.SVGRenderer>().vectorGraphics = null;
            // Clearing the graphic, mesh and material first keeps the object from drawing for the
            // rest of this frame, because Destroy is deferred until the frame ends.
            desprefabs[i].GetComponent<MeshFilter>().mesh = null;
            desprefabs[i].GetComponent<MeshRenderer>().material = null;

            // ゲームオブジェクトを削除
            Destroy(desprefabs[i]);
            // Nulling the slot drops only this scratch array's reference. The prefabs array still
            // holds its own references, which Unity reports as null once they are destroyed, until
            // the next Partschange overwrites them.
            desprefabs[i] = null;
        }
    }

    /// <summary>
    /// Coroutine started at the end of Partschange. It waits one frame, so the Destroy calls made
    /// during that Partschange have taken effect. It then sends three messages in order: the part
    /// name and the item array to DressUpCanvas, then the part name to TabContent.
    /// </summary>
    IEnumerator SelectionMove()
    {
        yield return null;
        //現在変更するパーツはどこ？　を伝える
        DressUpCanvas.SendMessage("NowPartsChange", Parts);
        // ドレスアップキャンバスに変更中のパーツ情報を送付
        DressUpCanvas.SendMessage("PartsChange", prefabs);
        // 現在のタブがどこかを伝える
        TabContent.SendMessage("TabMove", Parts);
    }

    // ガチャ引かずにスキップして画面移動したときに、新規アイテムが追加できなくなってしまうのを防ぐ。元の配列を保持させる
    public void Cancellation(string NewType)
    {
        // Appends NewType to Type, so the next Partschange builds one more initial item for it; an
        // empty string is ignored. Example: Type {"a","b","c"} plus "d" gives length 4, and
        // Partschange then colors item 3 with Color03. A null value is not equal to string.Empty,
        // so it is appended.
        if (NewType != string.Empty)
        {
            // Array.Resize allocates a new array one element longer and copies the old entries, so
            // Type now refers to the new array.
            System.Array.Resize(ref Type, Type.Length + 1);
            // The new entry goes last, so earlier items keep their indices and their pairing with
            // ColorNN.
            Type[Type.Length - 1] = NewType;
        }
    }

    // Unrock sends each new item's text with Cancellation; a part's card shows no text, so only
    // the sticker one (AddStamp) keeps it.
    public void CancellationText(string NewTypeText)
    {
    }

    /// <summary>
    /// Points ADDColored at ADDColorNN for NN = i. The tests are separate ifs, but at most one can
    /// match. For i outside 0 to 40 none matches, and ADDColored keeps the array from the previous
    /// call.
    /// </summary>
    public void ADDColorSearch(int i)
    {
        if (i == 0)
            ADDColored = ADDColor00;
        if (i == 1)
            ADDColored = ADDColor01;
        if (i == 2)
            ADDColored = ADDColor02;
        if (i == 3)
            ADDColored = ADDColor03;
        if (i == 4)
            ADDColored = ADDColor04;
        if (i == 5)
            ADDColored = ADDColor05;
        if (i == 6)
            ADDColored = ADDColor06;
        if (i == 7)
            ADDColored = ADDColor07;
        if (i == 8)
            ADDColored = ADDColor08;
        if (i == 9)
            ADDColored = ADDColor09;
        if (i == 10)
            ADDColored = ADDColor10;
        if (i == 11)
            ADDColored = ADDColor11;
        if (i == 12)
            ADDColored = ADDColor12;
        if (i == 13)
            ADDColored = ADDColor13;
        if (i == 14)
            ADDColored = ADDColor14;
        if (i == 15)
            ADDColored = ADDColor15;
        if (i == 16)
            ADDColored = ADDColor16;
        if (i == 17)
            ADDColored = ADDColor17;
        if (i == 18)
            ADDColored = ADDColor18;
        if (i == 19)
            ADDColored = ADDColor19;
        if (i == 20)
            ADDColored = ADDColor20;
        if (i == 21)
            ADDColored = ADDColor21;
        if (i == 22)
            ADDColored = ADDColor22;
        if (i == 23)
            ADDColored = ADDColor23;
        if (i == 24)
            ADDColored = ADDColor24;
        if (i == 25)
            ADDColored = ADDColor25;
        if (i == 26)
            ADDColored = ADDColor26;
        if (i == 27)
            ADDColored = ADDColor27;
        if (i == 28)
            ADDColored = ADDColor28;
        if (i == 29)
            ADDColored = ADDColor29;
        if (i == 30)
            ADDColored = ADDColor30;
        if (i == 31)
            ADDColored = ADDColor31;
        if (i == 32)
            ADDColored = ADDColor32;
        if (i == 33)
            ADDColored = ADDColor33;
        if (i == 34)
            ADDColored = ADDColor34;
        if (i == 35)
            ADDColored = ADDColor35;
        if (i == 36)
            ADDColored = ADDColor36;
        if (i == 37)
            ADDColored = ADDColor37;
        if (i == 38)
            ADDColored = ADDColor38;
        if (i == 39)
            ADDColored = ADDColor39;
        // Index 40 is the last with a field; ADDType entries past it never get a color list here.
        if (i == 40)
            ADDColored = ADDColor40;

    }

    /// <summary>
    /// Unity calls Start once, before this component's first Update. Both branches test the same
    /// GameMode flag, so exactly one of them runs.
    /// </summary>
    private void Start()
    {
        //ランダムに処理　ここについていた処理を移動
        if (!GameMode)
        {
            // Feeds Randam only with the added items whose unlock keys are stored.
            ADDRandom();
        }

        //UFO(Setでいいよね)
        if (GameMode)
        {
            // In GameMode the messages go in this order: SetDress, then SetParts, then one group
            // for each non-empty ADDColorNN from 00 to 40. Each group is one SetType with
            // ADDType[NN], followed by every color in that list. No unlock check is made here.
            GameMaster.SendMessage("SetDress");

            // SetParts carries Parts as it stands; unlike the unlock keys, "Accessorie2" is not
            // mapped here.
            GameMaster.SendMessage("SetParts", Parts);
            // ADDType[n] is read only when ADDColorn is non-empty. ADDType therefore needs more
            // than n entries for every non-empty color list, or the index throws.
            if (ADDColor00.Length >= 1)
            {
                GameMaster.SendMessage("SetType", ADDType[0]);
                // Each color goes as its own SetColor message right after its type, so the stream
                // stays grouped type by type in index order.
                for (int j = 0; j < ADDColor00.Length; j++)
                {
                    GameMaster.SendMessage("SetColor", ADDColor00[j]);
                }
            }
            if (ADDColor01.Length >= 1)
            {
                GameMaster.SendMessage("SetType", ADDType[1]);
                for (int j = 0; j < ADDColor01.Length; j++)
                {
                    GameMaster.SendMessage("SetColor", ADDColor01[j]);
                }
            }
            if (ADDColor02.Length >= 1)
            {
                GameMaster.SendMessage("SetType", ADDType[2]);
                for (int j = 0; j < ADDColor02.Length; j++)
                {
                    GameMaster.SendMessage("SetColor", ADDColor02[j]);
                }
            }
            if (ADDColor03.Length >= 1)
            {
                GameMaster.SendMessage("SetType", ADDType[3]);
                for (int j = 0; j < ADDColor03.Length; j++)
                {
                    GameMaster.SendMessage("SetColor", ADDColor03[j]);
                }
            }
            if (ADDColor04.Length >= 1)
            {
                GameMaster.SendMessage("SetType", ADDType[4]);
                for (int j = 0; j < ADDColor04.Length; j++)
                {
                    GameMaster.SendMessage("SetColor", ADDColor04[j]);
                }
            }
            if (ADDColor05.Length >= 1)
            {
                GameMaster.SendMessage("SetType", ADDType[5]);
                for (int j = 0; j < ADDColor05.Length; j++)
                {
                    GameMaster.SendMessage("SetColor", ADDColor05[j]);
                }
            }
            if (ADDColor06.Length >= 1)
            {
                GameMaster.SendMessage("SetType", ADDType[6]);
                for (int j = 0; j < ADDColor06.Length; j++)
                {
                    GameMaster.SendMessage("SetColor", ADDColor06[j]);
                }
            }
            if (ADDColor07.Length >= 1)
            {
                GameMaster.SendMessage("SetType", ADDType[7]);
                for (int j = 0; j < ADDColor07.Length; j++)
                {
                    GameMaster.SendMessage("SetColor", ADDColor07[j]);
                }
            }
            if (ADDColor08.Length >= 1)
            {
                GameMaster.SendMessage("SetType", ADDType[8]);
                for (int j = 0; j < ADDColor08.Length; j++)
                {
                    GameMaster.SendMessage("SetColor", ADDColor08[j]);
                }
            }
            if (ADDColor09.Length >= 1)
            {
                GameMaster.SendMessage("SetType", ADDType[9]);
                for (int j = 0; j < ADDColor09.Length; j++)
                {
                    GameMaster.SendMessage("SetColor", ADDColor09[j]);
                }
            }
            if (ADDColor10.Length >= 1)
            {
                GameMaster.SendMessage("SetType", ADDType[10]);
                for (int j = 0; j < ADDColor10.Length; j++)
                {
                    GameMaster.SendMessage("SetColor", ADDColor10[j]);
                }
            }
            if (ADDColor11.Length >= 1)
            {
                GameMaster.SendMessage("SetType", ADDType[11]);
                for (int j = 0; j < ADDColor11.Length; j++)
                {
                    GameMaster.SendMessage("SetColor", ADDColor11[j]);
                }
            }
            if (ADDColor12.Length >= 1)
            {
                GameMaster.SendMessage("SetType", ADDType[12]);
                for (int j = 0; j < ADDColor12.Length; j++)
                {
                    GameMaster.SendMessage("SetColor", ADDColor12[j]);
                }
            }
            if (ADDColor13.Length >= 1)
            {
                GameMaster.SendMessage("SetType", ADDType[13]);
                for (int j = 0; j < ADDColor13.Length; j++)
                {
                    GameMaster.SendMessage("SetColor", ADDColor13[j]);
                }
            }
            if (ADDColor14.Length >= 1)
            {
                GameMaster.SendMessage("SetType", ADDType[14]);
                for (int j = 0; j < ADDColor14.Length; j++)
                {
                    GameMaster.SendMessage("SetColor", ADDColor14[j]);
                }
            }
            if (ADDColor15.Length >= 1)
            {
                GameMaster.SendMessage("SetType", ADDType[15]);
                for (int j = 0; j < ADDColor15.Length; j++)
                {
                    GameMaster.SendMessage("SetColor", ADDColor15[j]);
                }
            }
            if (ADDColor16.Length >= 1)
            {
                GameMaster.SendMessage("SetType", ADDType[16]);
                for (int j = 0; j < ADDColor16.Length; j++)
                {
                    GameMaster.SendMessage("SetColor", ADDColor16[j]);
                }
            }
            if (ADDColor17.Length >= 1)
            {
                GameMaster.SendMessage("SetType", ADDType[17]);
                for (int j = 0; j < ADDColor17.Length; j++)
                {
                    GameMaster.SendMessage("SetColor", ADDColor17[j]);
                }
            }
            if (ADDColor18.Length >= 1)
            {
                GameMaster.SendMessage("SetType", ADDType[18]);
                for (int j = 0; j < ADDColor18.Length; j++)
                {
                    GameMaster.SendMessage("SetColor", ADDColor18[j]);
                }
            }
            if (ADDColor19.Length >= 1)
            {
                GameMaster.SendMessage("SetType", ADDType[19]);
                for (int j = 0; j < ADDColor19.Length; j++)
                {
                    GameMaster.SendMessage("SetColor", ADDColor19[j]);
                }
            }
            if (ADDColor20.Length >= 1)
            {
                GameMaster.SendMessage("SetType", ADDType[20]);
                for (int j = 0; j < ADDColor20.Length; j++)
                {
                    GameMaster.SendMessage("SetColor", ADDColor20[j]);
                }
            }
            if (ADDColor21.Length >= 1)
            {
                GameMaster.SendMessage("SetType", ADDType[21]);
                for (int j = 0; j < ADDColor21.Length; j++)
                {
                    GameMaster.SendMessage("SetColor", ADDColor21[j]);
                }
            }
            if (ADDColor22.Length >= 1)
            {
                GameMaster.SendMessage("SetType", ADDType[22]);
                for (int j = 0; j < ADDColor22.Length; j++)
                {
                    GameMaster.SendMessage("SetColor", ADDColor22[j]);
                }
            }
            if (ADDColor23.Length >= 1)
            {
                GameMaster.SendMessage("SetType", ADDType[23]);
                for (int j = 0; j < ADDColor23.Length; j++)
                {
                    GameMaster.SendMessage("SetColor", ADDColor23[j]);
                }
            }
            if (ADDColor24.Length >= 1)
            {
                GameMaster.SendMessage("SetType", ADDType[24]);
                for (int j = 0; j < ADDColor24.Length; j++)
                {
                    GameMaster.SendMessage("SetColor", ADDColor24[j]);
                }
            }
            if (ADDColor25.Length >= 1)
            {
                GameMaster.SendMessage("SetType", ADDType[25]);
                for (int j = 0; j < ADDColor25.Length; j++)
                {
                    GameMaster.SendMessage("SetColor", ADDColor25[j]);
                }
            }
            if (ADDColor26.Length >= 1)
            {
                GameMaster.SendMessage("SetType", ADDType[26]);
                for (int j = 0; j < ADDColor26.Length; j++)
                {
                    GameMaster.SendMessage("SetColor", ADDColor26[j]);
                }
            }
            if (ADDColor27.Length >= 1)
            {
                GameMaster.SendMessage("SetType", ADDType[27]);
                for (int j = 0; j < ADDColor27.Length; j++)
                {
                    GameMaster.SendMessage("SetColor", ADDColor27[j]);
                }
            }
            if (ADDColor28.Length >= 1)
            {
                GameMaster.SendMessage("SetType", ADDType[28]);
                for (int j = 0; j < ADDColor28.Length; j++)
                {
                    GameMaster.SendMessage("SetColor", ADDColor28[j]);
                }
            }
            if (ADDColor29.Length >= 1)
            {
                GameMaster.SendMessage("SetType", ADDType[29]);
                for (int j = 0; j < ADDColor29.Length; j++)
                {
                    GameMaster.SendMessage("SetColor", ADDColor29[j]);
                }
            }
            if (ADDColor30.Length >= 1)
            {
                GameMaster.SendMessage("SetType", ADDType[30]);
                for (int j = 0; j < ADDColor30.Length; j++)
                {
                    GameMaster.SendMessage("SetColor", ADDColor30[j]);
                }
            }
            if (ADDColor31.Length >= 1)
            {
                GameMaster.SendMessage("SetType", ADDType[31]);
                for (int j = 0; j < ADDColor31.Length; j++)
                {
                    GameMaster.SendMessage("SetColor", ADDColor31[j]);
                }
            }
            if (ADDColor32.Length >= 1)
            {
                GameMaster.SendMessage("SetType", ADDType[32]);
                for (int j = 0; j < ADDColor32.Length; j++)
                {
                    GameMaster.SendMessage("SetColor", ADDColor32[j]);
                }
            }
            if (ADDColor33.Length >= 1)
            {
                GameMaster.SendMessage("SetType", ADDType[33]);
                for (int j = 0; j < ADDColor33.Length; j++)
                {
                    GameMaster.SendMessage("SetColor", ADDColor33[j]);
                }
            }
            if (ADDColor34.Length >= 1)
            {
                GameMaster.SendMessage("SetType", ADDType[34]);
                for (int j = 0; j < ADDColor34.Length; j++)
                {
                    GameMaster.SendMessage("SetColor", ADDColor34[j]);
                }
            }
            if (ADDColor35.Length >= 1)
            {
                GameMaster.SendMessage("SetType", ADDType[35]);
                for (int j = 0; j < ADDColor35.Length; j++)
                {
                    GameMaster.SendMessage("SetColor", ADDColor35[j]);
                }
            }
            if (ADDColor36.Length >= 1)
            {
                GameMaster.SendMessage("SetType", ADDType[36]);
                for (int j = 0; j < ADDColor36.Length; j++)
                {
                    GameMaster.SendMessage("SetColor", ADDColor36[j]);
                }
            }
            if (ADDColor37.Length >= 1)
            {
                GameMaster.SendMessage("SetType", ADDType[37]);
                for (int j = 0; j < ADDColor37.Length; j++)
                {
                    GameMaster.SendMessage("SetColor", ADDColor37[j]);
                }
            }
            if (ADDColor38.Length >= 1)
            {
                GameMaster.SendMessage("SetType", ADDType[38]);
                for (int j = 0; j < ADDColor38.Length; j++)
                {
                    GameMaster.SendMessage("SetColor", ADDColor38[j]);
                }
            }
            if (ADDColor39.Length >= 1)
            {
                GameMaster.SendMessage("SetType", ADDType[39]);
                for (int j = 0; j < ADDColor39.Length; j++)
                {
                    GameMaster.SendMessage("SetColor", ADDColor39[j]);
                }
            }
            if (ADDColor40.Length >= 1)
            {
                // This is the last group, because types beyond ADDType[40] have no color list and
                // are never reported.
                GameMaster.SendMessage("SetType", ADDType[40]);
                for (int j = 0; j < ADDColor40.Length; j++)
                {
                    GameMaster.SendMessage("SetColor", ADDColor40[j]);
                }
            }
        }
    }

}
