/*
 * Builds the stamp picker. MakePrefabs clones one icon per initial and added stamp name under
 * parentObject and removes the lock overlay where it is allowed. It then calls SETLoad, which
 * reads three saved sets of part names from PlayerPrefs and calls MakeSETPrefabs to clone one
 * preview per part into three parent rows. Destroyprefabs later removes everything by searching
 * for the tags set during creation. Clones are set up through SendMessage, so Original and
 * SETOriginal need receivers for each message name used, and Start separately reports the added
 * stamps to GameMaster.
 */
using UnityEngine;
using UnityEngine.UI;
using SVGImporter;

/// <summary>
/// The prefabs array holds initial stamps first and added stamps after them. SETprefabs is reused
/// for all three set rows.
/// </summary>
public class Stampselect : MonoBehaviour
{
    //スタンプのプレハブ生成用プレハブ
    public GameObject Original;

    //スタンプのプレハブ親オブジェクト生成
    public GameObject parentObject;

    //チュートリアル
    public GameObject Tutorial;

    // セット数取得
    public GameObject GameCheck;

    //LUCKYSETでも表示
    //SET用のプレハブ生成用プレハブ
    public GameObject SETOriginal;

    //LUCKYSET用のプレハブ親オブジェクト
    public GameObject Tiyoko1;
    /// <summary>
    /// Row parents for the set previews: the Type1 batch goes under parentTiyoko1, Type2 under
    /// parentTiyoko2 and Type3 under parentTiyoko3.
    /// </summary>
    public GameObject parentTiyoko1;
    public GameObject parentTiyoko2;
    public GameObject parentTiyoko3;

    //最初に生成するスタンプのプレハブ
    // 元の生成したプレハブた
    private GameObject[] prefabs;
    //生成するスタンプのプレハブ
    private GameObject[] desprefabs;

    //LUCKYSETでも表示
    //SETで生成するスタンプのプレハブ
    private GameObject[] SETprefabs;
    //SETで破壊するスタンプのプレハブ
    private GameObject[] SETdesprefabs;

    ////初期スタンプの配列  
    [Header("----初期アイテム----")]
    public string[] StampType;
    //追加スタンプの配列
    [Header("----追加アイテム----")]
    public string[] ADDStampType;

    ////LUCKYSETでも表示
    ////スタンプセットの部位の配列
    public string[] Part;
    ////スタンプセットの配列（1つ目）
    public string[] Type1;
    ////スタンプセットの配列（2つ目）
    public string[] Type2;
    ////スタンプセットの配列（3つ目）
    public string[] Type3;

    //ここからUFOキャッチャー用
    [Header("----UFOキャッチャー用----")]
    //UFOキャッチャー用変数
    // GameMaster のオブジェクトを探しに行くために使っているだけ。
    // ここには GameMasterのオブジェクト、もしくは nullが入る
    public GameObject GameMaster;
    /// <summary>
    /// When true and ADDStampType is non-empty, Start sends messages to GameMaster, so GameMaster
    /// must be assigned in that case.
    /// </summary>
    public bool GameMode;
    //値格納
    private string Parts = "Stamp";
    /// <summary>
    /// Sent as the SetColor value for each stamp in Start, and never changed.
    /// </summary>
    private string StampColor = string.Empty;

    //スタンプのプレハブ生成用プレハブ取得・生成
    /// <summary>
    /// スタンプ選択時の刺青プレハブを生成します
    /// </summary>
    public void MakePrefabs()
    {
        //配列をスタンプの数に変更
        // 配列の要素数を増やす
        System.Array.Resize(ref prefabs, StampType.Length + ADDStampType.Length);

        //スタンプの数リピート
        for (int i = 0; i < StampType.Length; i++)
        {
            //プレハブ生成
            prefabs[i] = Instantiate(Original);

            // プレハブを生成したらそこで親を設定する。
            prefabs[i].transform.SetParent(parentObject.transform);
            // The clone is activated right after parenting, so it ends up active whatever state
            // Original is kept in.
            prefabs[i].SetActive(true);

            //プレハブに刺青のインデックス番号入力を指示
            prefabs[i].SendMessage("Createtype", StampType[i]);
            //刺青の絵に入れ替え指示
            prefabs[i].SendMessage("Spritechange");

            // デザインと関係なくタグはつけておきたい。
            prefabs[i].tag = "StampPrefabsIcon";

            //刺青生成前からSVGRendererあるのでfindはしない
            //SVGRenderer取得
            SVGRenderer SVGRenderor = prefabs[i].GetComponent<SVGRenderer>();

            // この刺青はui上にあるのでui用のlayerにするのOK
            //SVGimporterGameObject表示order設定
            SVGRenderor.sortingOrder = 4;

            //layer変更
            prefabs[i].layer = LayerMask.NameToLayer("UI");

            //GameObject小っちゃくする
            RectTransform rect = prefabs[i].GetComponent<RectTransform>();
            // This runs after SetParent, so the final local scale is 20 by 20 relative to
            // parentObject, whatever scale SetParent computed to keep the world size.
            rect.localScale = new Vector3(20, 20, 1);

            // 使用者の表示名と刺青削除取得オブジェクトの名称を同じにする
            prefabs[i].name = StampType[i];

            //初期アイテムはロック表示を外す
            GameObject relock = prefabs[i].transform.Find("LockRenderer").gameObject;
            // transform.Find returns null when there is no child named LockRenderer, and
            // .gameObject then throws. The child's graphic, mesh and material references are
            // cleared before Destroy, which only takes effect at the end of the frame.
            relock.GetComponent<SVGRenderer>().vectorGraphics = null;
            relock.GetComponent<MeshFilter>().mesh = null;
            relock.GetComponent<MeshRenderer>().material = null;
            Destroy(relock);
            
            // Only the first initial stamp is handed to the tutorial. With an empty StampType, no
            // message is sent.
            if (i == 0)
            {
                Tutorial.SendMessage("StampPrefabschange", prefabs[i]);
            }
        }

        // With no added stamps this block is skipped. Otherwise j starts at StampType.Length, so
        // with 3 initial stamps, j = 3 reads ADDStampType[0] and j = 4 reads ADDStampType[1].
        if (ADDStampType.Length > 0)
        {
            //追加アイテムの数リピート
            for (int j = StampType.Length; j < (StampType.Length + ADDStampType.Length); j++)
            {
                //プレハブ生成
                prefabs[j] = Instantiate(Original);
                prefabs[j].transform.SetParent(parentObject.transform);
                prefabs[j].SetActive(true);

                //プレハブに刺青のインデックス番号入力を指示
                prefabs[j].SendMessage("Createtype", ADDStampType[j - (StampType.Length)]);
                //刺青の絵に入れ替え指示
                prefabs[j].SendMessage("Spritechange");

                //find取得
                prefabs[j].tag = "StampPrefabsIcon";

                //SVGRenderer取得
                SVGRenderer SVGRenderor = prefabs[j].GetComponent<SVGRenderer>();

                //SVGimporterGameObject表示order設定
                SVGRenderor.sortingOrder = 4;

                //layer変更
                prefabs[j].layer = LayerMask.NameToLayer("UI");

                //GameObject小っちゃくする
                RectTransform rect = prefabs[j].GetComponent<RectTransform>();
                rect.localScale = new Vector3(20, 20, 1);

                //生成したプレハブに名前を変更
                prefabs[j].name = ADDStampType[j - (StampType.Length)];

                //刺青ロック状態開放 == もし、解放のフラグが入っていたら
                if ((UnityEngine.PlayerPrefs.HasKey("UnlockStamp" + ADDStampType[j - (StampType.Length)])) == true)
                {
                    //LockRenderer非表示
                    GameObject relock = prefabs[j].transform.Find("LockRenderer").gameObject;
                    // An added stamp loses its lock overlay only when PlayerPrefs has an
                    // UnlockStamp key for its name. Only the key's presence is checked, not its
                    // value; otherwise the LockRenderer child stays on the icon.
                    relock.GetComponent<SVGRenderer>().vectorGraphics = null;
                    relock.GetComponent<MeshFilter>().mesh = null;
                    relock.GetComponent<MeshRenderer>().material = null;
                    Destroy(relock);
                }
            } // END for
        } // END if

        //SET条件に見せる
        SETLoad();
    }

    /// <summary>
    /// プレハブの生成後LUCKYSETの情報を取得
    /// </summary>
    public void SETLoad()
    {
        // MakeSETPrefabs pairs index k of each TypeN array with Part[k], so this key order must
        // match the order of Part. Each TypeN needs at least 23 slots (0 to 22). A missing key
        // yields an empty string, and Startcheck seeds these keys on first run.
        Type1[0] = PlayerPrefs.GetString("Accessorie1");
        Type1[1] = PlayerPrefs.GetString("Accessorie21");
        Type1[2] = PlayerPrefs.GetString("BackAccessorie1");
        Type1[3] = PlayerPrefs.GetString("Backhair1");
        Type1[4] = PlayerPrefs.GetString("Bangs1");
        Type1[5] = PlayerPrefs.GetString("Body1");
        Type1[6] = PlayerPrefs.GetString("Face1");
        Type1[7] = PlayerPrefs.GetString("Leftarm1");
        Type1[8] = PlayerPrefs.GetString("Lefteye1");
        Type1[9] = PlayerPrefs.GetString("Leftfoot1");
        Type1[10] = PlayerPrefs.GetString("Leftknee1");
        Type1[11] = PlayerPrefs.GetString("Leftshoulder1");
        Type1[12] = PlayerPrefs.GetString("Leftitem1");
        Type1[13] = PlayerPrefs.GetString("Mouse1");
        Type1[14] = PlayerPrefs.GetString("Nose1");
        Type1[15] = PlayerPrefs.GetString("Rightarm1");
        Type1[16] = PlayerPrefs.GetString("Righteye1");
        Type1[17] = PlayerPrefs.GetString("Rightfoot1");
        Type1[18] = PlayerPrefs.GetString("Rightknee1");
        Type1[19] = PlayerPrefs.GetString("Rightshoulder1");
        Type1[20] = PlayerPrefs.GetString("Rightitem1");
        Type1[21] = PlayerPrefs.GetString("Center1");
        Type1[22] = PlayerPrefs.GetString("Bangsline1");
        // The same 23 part keys with suffix 2 fill the second set.
        Type2[0] = PlayerPrefs.GetString("Accessorie2");
        Type2[1] = PlayerPrefs.GetString("Accessorie22");
        Type2[2] = PlayerPrefs.GetString("BackAccessorie2");
        Type2[3] = PlayerPrefs.GetString("Backhair2");
        Type2[4] = PlayerPrefs.GetString("Bangs2");
        Type2[5] = PlayerPrefs.GetString("Body2");
        Type2[6] = PlayerPrefs.GetString("Face2");
        Type2[7] = PlayerPrefs.GetString("Leftarm2");
        Type2[8] = PlayerPrefs.GetString("Lefteye2");
        Type2[9] = PlayerPrefs.GetString("Leftfoot2");
        Type2[10] = PlayerPrefs.GetString("Leftknee2");
        Type2[11] = PlayerPrefs.GetString("Leftshoulder2");
        Type2[12] = PlayerPrefs.GetString("Leftitem2");
        Type2[13] = PlayerPrefs.GetString("Mouse2");
        Type2[14] = PlayerPrefs.GetString("Nose2");
        Type2[15] = PlayerPrefs.GetString("Rightarm2");
        Type2[16] = PlayerPrefs.GetString("Righteye2");
        Type2[17] = PlayerPrefs.GetString("Rightfoot2");
        Type2[18] = PlayerPrefs.GetString("Rightknee2");
        Type2[19] = PlayerPrefs.GetString("Rightshoulder2");
        Type2[20] = PlayerPrefs.GetString("Rightitem2");
        Type2[21] = PlayerPrefs.GetString("Center2");
        Type2[22] = PlayerPrefs.GetString("Bangsline2");
        // The same 23 part keys with suffix 3 fill the third set.
        Type3[0] = PlayerPrefs.GetString("Accessorie3");
        Type3[1] = PlayerPrefs.GetString("Accessorie23");
        Type3[2] = PlayerPrefs.GetString("BackAccessorie3");
        Type3[3] = PlayerPrefs.GetString("Backhair3");
        Type3[4] = PlayerPrefs.GetString("Bangs3");
        Type3[5] = PlayerPrefs.GetString("Body3");
        Type3[6] = PlayerPrefs.GetString("Face3");
        Type3[7] = PlayerPrefs.GetString("Leftarm3");
        Type3[8] = PlayerPrefs.GetString("Lefteye3");
        Type3[9] = PlayerPrefs.GetString("Leftfoot3");
        Type3[10] = PlayerPrefs.GetString("Leftknee3");
        Type3[11] = PlayerPrefs.GetString("Leftshoulder3");
        Type3[12] = PlayerPrefs.GetString("Leftitem3");
        Type3[13] = PlayerPrefs.GetString("Mouse3");
        Type3[14] = PlayerPrefs.GetString("Nose3");
        Type3[15] = PlayerPrefs.GetString("Rightarm3");
        Type3[16] = PlayerPrefs.GetString("Righteye3");
        Type3[17] = PlayerPrefs.GetString("Rightfoot3");
        Type3[18] = PlayerPrefs.GetString("Rightknee3");
        Type3[19] = PlayerPrefs.GetString("Rightshoulder3");
        Type3[20] = PlayerPrefs.GetString("Rightitem3");
        Type3[21] = PlayerPrefs.GetString("Center3");
        Type3[22] = PlayerPrefs.GetString("Bangsline3");
        // This is called only after all three arrays are filled, because the previews are built
        // from them.
        MakeSETPrefabs();
    }

    //スタンプの生成（SET選択時用）
    /// <summary>
    /// スタンプ選択時の刺青（LUCKYSET用）プレハブを生成します
    /// </summary>
    public void MakeSETPrefabs()
    {
        //スマイルモードで生成
        if (Tiyoko1.activeInHierarchy == true)
        {
            //配列をスタンプの数に変更
            System.Array.Resize(ref SETprefabs, Type1.Length);

            //スタンプの数リピート
            for (int i = 0; i < Type1.Length; i++)
            {
                //プレハブ生成
                SETprefabs[i] = Instantiate(SETOriginal);
                // プレハブを生成したら親を設定
                SETprefabs[i].transform.SetParent(parentTiyoko1.transform);
                // This code is reached only while Tiyoko1 is active in the hierarchy; otherwise no
                // set previews are built. Part needs at least Type1.Length entries, because
                // Part[i] is both sent and used as the name.
                SETprefabs[i].SetActive(true);

                //プレハブに部位を入力指示
                SETprefabs[i].SendMessage("SendPart", Part[i]);
                //プレハブにスタンプセットインデックス１番号入力を指示
                SETprefabs[i].SendMessage("Spritechange", Type1[i]);

                // Destroyprefabs searches for this tag. It also keeps set previews apart from the
                // StampPrefabsIcon picker icons.
                SETprefabs[i].tag = "SETPrefabs";

                // SendMessage requires a receiver by default, so Unity logs an error if
                // SETOriginal has no changeLayerName method.
                SETprefabs[i].SendMessage("changeLayerName", "Stamp");

                ////生成したプレハブに名前を変更
                SETprefabs[i].name = Part[i];
            }

            // The resize keeps the first batch's references only for them to be overwritten below.
            // After the third loop the array holds just the Type3 previews, and earlier previews
            // stay reachable through their parents and the SETPrefabs tag.
            System.Array.Resize(ref SETprefabs, Type2.Length);
            //スタンプの数リピート
            for (int j = 0; j < Type2.Length; j++)
            {
                SETprefabs[j] = Instantiate(SETOriginal);
                SETprefabs[j].transform.SetParent(parentTiyoko2.transform);
                SETprefabs[j].SetActive(true);

                //プレハブに部位を入力指示
                SETprefabs[j].SendMessage("SendPart", Part[j]);
                //プレハブにスタンプセットインデックス２番号入力を指示
                SETprefabs[j].SendMessage("Spritechange", Type2[j]);

                SETprefabs[j].tag = "SETPrefabs";
                SETprefabs[j].SendMessage("changeLayerName", "Stamp");

                ////生成したプレハブに名前を変更
                SETprefabs[j].name = Part[j];
            }

            // The same pattern builds the third row under parentTiyoko3. Part needs at least
            // Type3.Length entries.
            System.Array.Resize(ref SETprefabs, Type3.Length);
            //スタンプの数リピート
            for (int k = 0; k < Type3.Length; k++)
            {
                //プレハブ生成
                SETprefabs[k] = Instantiate(SETOriginal);
                SETprefabs[k].transform.SetParent(parentTiyoko3.transform);
                SETprefabs[k].SetActive(true);

                //プレハブに部位を入力指示
                SETprefabs[k].SendMessage("SendPart", Part[k]);
                //プレハブにスタンプセットインデックス３番号入力を指示
                SETprefabs[k].SendMessage("Spritechange", Type3[k]);

                SETprefabs[k].tag = "SETPrefabs";
                SETprefabs[k].SendMessage("changeLayerName", "Stamp");

                ////生成したプレハブに名前を変更
                SETprefabs[k].name = Part[k];
            }
        }
    }//スタンププレハブ生成

    /// <summary>
    /// prefabsの子を削除するよ
    /// これでLockRendererのゴミ削除になる
    /// </summary>
    public void Destroyprefabs()
    {
        // prefabsFindして刺青削除
        //タグ選択
        //任意のタグが付いたゲームオブジェクト全てを取得して配列で返す
        desprefabs = GameObject.FindGameObjectsWithTag("StampPrefabsIcon");
        // FindGameObjectsWithTag returns only active objects, so a tagged icon that is inactive at
        // this moment is not removed. Each found object must carry an SVGRenderer, a MeshFilter
        // and a MeshRenderer, or the assignments below throw.
        for (int m = 0; m < desprefabs.Length; m++)
        {
            desprefabs[m].GetComponent<SVGRenderer>().vectorGraphics = null;
            desprefabs[m].GetComponent<MeshFilter>().mesh = null;
            desprefabs[m].GetComponent<MeshRenderer>().material = null;
            Destroy(desprefabs[m]);
            // Nulling the slot drops this array's reference at once. The object itself lives until
            // the end of the frame, so a tag search later in the same frame still finds it.
            desprefabs[m] = null;
        }

        // SETprefabsFindして刺青削除
        //タグ選択
        SETdesprefabs = GameObject.FindGameObjectsWithTag("SETPrefabs");
        // Set previews get the same teardown, found by the SETPrefabs tag.
        for (int n = 0; n < SETdesprefabs.Length; n++)
        {
            SETdesprefabs[n].GetComponent<SVGRenderer>().vectorGraphics = null;
            SETdesprefabs[n].GetComponent<MeshFilter>().mesh = null;
            SETdesprefabs[n].GetComponent<MeshRenderer>().material = null;
            Destroy(SETdesprefabs[n]);
            SETdesprefabs[n] = null;
        }
    } // Destroyprefabs END


    /// <summary>
    /// Activates GameCheck first and then sends it In.
    /// </summary>
    public void GameReminder()
    {
        GameCheck.SetActive(true);
        GameCheck.SendMessage("In");
    }

    //ゲーム専用処理
    void Start()
    {
        //ゲーム内表示用
        //ゲーム用コード開始
        if (GameMode && 0 < ADDStampType.Length)
        {
            //スタンプ取得
            GameMaster.SendMessage("SetStamp");

            //スタンプの数リピート
            for (int j = 0; j < ADDStampType.Length; j++)
            {
                //プレハブに刺青のインデックス番号入力を指示
                //位置　色の設定を送る
                GameMaster.SendMessage("SetParts", Parts);
                // Start sends SetStamp once and then three messages per added stamp in a fixed
                // order: the parts value Stamp, the stamp name, then the empty color string. With
                // two added stamps, GameMaster receives seven messages in all.
                GameMaster.SendMessage("SetType", ADDStampType[j]);
                GameMaster.SendMessage("SetColor", StampColor);
            }
        }
        //用コード終了
    }
}
