/*
 * Unlocks dress-up parts and stamps by rank index. FoodUnrock saves the index in the PlayerPrefsX
 * int array "NewType". For every part whose entry at that index is non-empty, it sends
 * Cancellation and CancellationText to that part's icon object and spawns a tagged pop-up icon.
 * Start replays every saved index with restore set, so icons unlock again without pop-ups, then
 * writes the original array back. The counter o numbers pop-ups in the order they appear, and
 * PrefabEnd destroys them and restarts the count.
 */
using UnityEngine;
using UnityEngine.UI;
using SVGImporter;

public class Unrock : MonoBehaviour
{
    /// <summary>
    /// Receives the stamp's Cancellation and CancellationText messages, as the Icon fields do for
    /// the dress-up parts.
    /// </summary>
    public GameObject StampMG;

    public GameObject IconAccessorie;
    public GameObject IconBangs;
    public GameObject IconBody;
    public GameObject IconFace;
    public GameObject IconLeftarm;
    public GameObject IconLefteye;
    public GameObject IconLeftfoot;
    public GameObject IconLeftshoulder;
    public GameObject IconMouse;
    public GameObject IconNose;
    public GameObject IconRightarm;
    public GameObject IconRighteye;
    public GameObject IconRightfoot;
    public GameObject IconRightshoulder;
    public GameObject IconBackAccessorie;
    public GameObject IconWall;

    public GameObject DressUpCanvas;
    public GameObject StampCanvas;
    public GameObject FoodCanvas;
	// 映し元のやつ
	public GameObject OriginalItem;
	// 生成したアイテムの親
	public GameObject Item;

	// 解放に必要なそれぞれの要素を入れた文字列からgetして変数に代入
	public string[] AddAccessorie;
    public string[] AddBackhair;
    public string[] AddBangs;
    public string[] AddBody;
    public string[] AddFace;
    public string[] AddLeftarm;
    public string[] AddLefteye;
    public string[] AddLeftfoot;
    public string[] AddLeftshoulder;
    public string[] AddMouse;
    public string[] AddNose;
    public string[] AddRightarm;
    public string[] AddRighteye;
    public string[] AddRightfoot;
    public string[] AddRightshoulder;
    public string[] AddBackAccessorie;
    public string[] AddWall;
    public string[] AddStamp;


	/// <summary>
	/// Each Text array runs parallel to the Add array of the same part: entry i is sent as
	/// CancellationText whenever Add entry i is non-empty.
	/// </summary>
	public string[] AddAccessorieText;
	public string[] AddBangsText;
    public string[] AddBodyText;
    public string[] AddFaceText;
    public string[] AddLeftarmText;
    public string[] AddLefteyeText;
    public string[] AddLeftfootText;
    public string[] AddLeftshoulderText;
    public string[] AddMouseText;
    public string[] AddNoseText;
    public string[] AddRightarmText;
    public string[] AddRighteyeText;
    public string[] AddRightfootText;
    public string[] AddRightshoulderText;
    public string[] AddBackAccessorieText;
    public string[] AddWallText;
    public string[] AddStampText;

    // パーツ名
    public string Parts;


	/// <summary>
	/// ItemPrefab and StampPrefab read o as each pop-up's order number. It grows by one per
	/// non-empty entry and goes back to zero in Start and PrefabEnd.
	/// </summary>
	public int o;
	// Set while Start offers the saved ranks again, so no pop-ups are spawned.
	private bool restore;

	// On start the ranks saved under "NewType" are unlocked again, and the canvases keep their state.
	void Start()
	{
		// FoodUnrock turns both canvases on and then off, so their state before the replay is
		// saved here and set back afterwards.
		bool dress = DressUpCanvas.activeSelf, stamp = StampCanvas.activeSelf;
		int[] intArray = PlayerPrefsX.GetIntArray("NewType");
		// restore is true only for this loop. It makes ItemPrefab and StampPrefab skip spawning,
		// while the icon messages are still sent.
		restore = true;
		for (int j = 0; j < intArray.Length; j++) FoodUnrock(intArray[j]);
		restore = false;
		// The replay also advanced o, so it is cleared before the first real unlock.
		o = 0;
		// FoodUnrock appends each index it is given, so replaying a saved [2,5] leaves [2,5,2,5].
		// Writing back the array read before the loop restores [2,5].
		PlayerPrefsX.SetIntArray("NewType", intArray);
		DressUpCanvas.SetActive(dress);
		StampCanvas.SetActive(stamp);
	}

	// i番目に入っているパスの文字列からgetして変数に代入
	// この場合だと0に何か入ってたらifの中に飛んで、1に何か入っていたら、ifの時のように実行
	public void FoodUnrock(int i)
	{
        // The index is saved before any part is handled, even when every entry at that index is
        // empty, and a repeated index is stored again.
        int[] intArray = PlayerPrefsX.GetIntArray("NewType");

        // On an empty saved array this gives length one, holding only i.
        System.Array.Resize(ref intArray, intArray.Length + 1);   //配列の要素数を+1する
        intArray[intArray.Length - 1] = i; //追加した配列に、プレイヤーが新しく手に入れたTypeを記録する
        PlayerPrefsX.SetIntArray("NewType", intArray);

        //解放したら着替え中のトグルの絵柄を変える
        DressUpCanvas.SetActive(true);
        // Every Add and Text array must be longer than i. Otherwise an IndexOutOfRangeException
        // stops the method part-way, after the index has already been saved.
        if (AddAccessorie[i] != string.Empty)
		{
			IconAccessorie.SendMessage("Cancellation",AddAccessorie[i]);
            IconAccessorie.SendMessage("CancellationText", AddAccessorieText[i]);
        
			// Parts must be set before ItemPrefab, which builds the resource path from it: Parts
			// "Accessorie" with type "03" loads "Icon/IconAccessorie03".
			Parts = "Accessorie";
			// o is raised before the spawn, so the first pop-up after a reset gets 1. A rank that
			// unlocks Bangs and Face numbers them 1 and 2.
			o++;
			ItemPrefab(AddAccessorie[i]);
		}
		if (AddBangs[i] != string.Empty)
		{
			IconBangs.SendMessage("Cancellation", AddBangs[i]);
            IconBangs.SendMessage("CancellationText", AddBangsText[i]);

            Parts = "Bangs";
			o++;
			ItemPrefab(AddBangs[i]);
		}
		if (AddBody[i] != string.Empty)
		{
			IconBody.SendMessage("Cancellation", AddBody[i]);
            IconBody.SendMessage("CancellationText", AddBodyText[i]);

            Parts = "Body";
			o++;
			ItemPrefab(AddBody[i]);
		}
		if (AddFace[i] != string.Empty)
		{
			IconFace.SendMessage("Cancellation", AddFace[i]);
            IconFace.SendMessage("CancellationText", AddFaceText[i]);

            Parts = "Face";
			o++;
			ItemPrefab(AddFace[i]);
		}
		if (AddLeftarm[i] != string.Empty)
		{
			IconLeftarm.SendMessage("Cancellation", AddLeftarm[i]);
            IconLeftarm.SendMessage("CancellationText", AddLeftarmText[i]);

            Parts = "Leftarm";
			o++;
			ItemPrefab(AddLeftarm[i]);
		}
		if (AddLefteye[i] != string.Empty)
		{
			IconLefteye.SendMessage("Cancellation", AddLefteye[i]);
            IconLefteye.SendMessage("CancellationText", AddLefteyeText[i]);

            Parts = "Lefteye";
			o++;
			ItemPrefab(AddLefteye[i]);
		}
		if (AddLeftfoot[i] != string.Empty)
		{
			IconLeftfoot.SendMessage("Cancellation", AddLeftfoot[i]);
            IconLeftfoot.SendMessage("CancellationText", AddLeftfootText[i]);

            Parts = "Leftfoot";
			o++;
			ItemPrefab(AddLeftfoot[i]);
		}
		if (AddLeftshoulder[i] != string.Empty)
		{
			IconLeftshoulder.SendMessage("Cancellation", AddLeftshoulder[i]);
            IconLeftshoulder.SendMessage("CancellationText", AddLeftshoulderText[i]);

            Parts = "Leftshoulder";
			o++;
			ItemPrefab(AddLeftshoulder[i]);
		}
		if (AddMouse[i] != string.Empty)
		{
			IconMouse.SendMessage("Cancellation", AddMouse[i]);
            IconMouse.SendMessage("CancellationText", AddMouseText[i]);

            Parts = "Mouse";
			o++;
			ItemPrefab(AddMouse[i]);
		}
		if (AddNose[i] != string.Empty)
		{
			IconNose.SendMessage("Cancellation", AddNose[i]);
            IconNose.SendMessage("CancellationText", AddNoseText[i]);

            Parts = "Nose";
			o++;
			ItemPrefab(AddNose[i]);
		}
		if (AddRightarm[i] != string.Empty)
		{
			IconRightarm.SendMessage("Cancellation", AddRightarm[i]);
            IconRightarm.SendMessage("CancellationText", AddRightarmText[i]);

            Parts = "Rightarm";
			o++;
			ItemPrefab(AddRightarm[i]);
		}
		if (AddRighteye[i] != string.Empty)
		{
			IconRighteye.SendMessage("Cancellation", AddRighteye[i]);
            IconRighteye.SendMessage("CancellationText", AddRighteyeText[i]);

            Parts = "Righteye";
			o++;
			ItemPrefab(AddRighteye[i]);
		}
		if (AddRightfoot[i] != string.Empty)
		{
			IconRightfoot.SendMessage("Cancellation", AddRightfoot[i]);
            IconRightfoot.SendMessage("CancellationText", AddRightfootText[i]);

            Parts = "Rightfoot";
			o++;
			ItemPrefab(AddRightfoot[i]);
		}
		if (AddRightshoulder[i] != string.Empty)
		{
			IconRightshoulder.SendMessage("Cancellation", AddRightshoulder[i]);
            IconRightshoulder.SendMessage("CancellationText", AddRightshoulderText[i]);

            Parts = "Rightshoulder";
			o++;
			ItemPrefab(AddRightshoulder[i]);
		}
		if (AddBackAccessorie[i] != string.Empty)
		{
			IconBackAccessorie.SendMessage("Cancellation", AddBackAccessorie[i]);
            IconBackAccessorie.SendMessage("CancellationText", AddBackAccessorieText[i]);

            Parts = "BackAccessorie";
			o++;
			ItemPrefab(AddBackAccessorie[i]);
		}
		if (AddWall[i] != string.Empty)
		{
			IconWall.SendMessage("Cancellation", AddWall[i]);
            IconWall.SendMessage("CancellationText", AddWallText[i]);

            Parts = "Wall";
			o++;
			ItemPrefab(AddWall[i]);
		}

        StampCanvas.SetActive(true);
        // The stamp branch leaves Parts alone, because StampPrefab loads from "Stamp/" plus the
        // type alone.
        if (AddStamp[i] != string.Empty)
        {
            StampMG.SendMessage("Cancellation", AddStamp[i]);
            StampMG.SendMessage("CancellationText", AddStampText[i]);

            o++;
            StampPrefab(AddStamp[i]);
        }
        // Both canvases end inactive whatever they were before; only Start sets back the earlier
        // state.
        DressUpCanvas.SetActive(false);
        StampCanvas.SetActive(false);
    }

	//　ここ変数がガバガバになるけど宣言しなかったら型変換が面倒
	public void ItemPrefab(string type)
	{
		// パスの文字列が空だったらなにもしない。

		// パスの文字列に何か入っていたらプレハブを生成してシーン上に表示

		if (type != string.Empty && !restore)
		{
			// プレハブ
			GameObject gobj = Instantiate(OriginalItem);

			// The copy is activated here because Instantiate copies the template's active state.
			gobj.SetActive(true);

			// ヒエラルキー上でのプレハブの親アンカー
			gobj.transform.parent = Item.transform;

			// PrefabEnd finds these pop-ups later by the NewItem tag.
			gobj.tag = "NewItem";
			// playanime receives o, this pop-up's order number within the current batch.
			gobj.SendMessage("playanime", o);

			//　svgに変換かけるやつ。　貼り替えるために呼び出し。
			SVGRenderer _svgRenderer = gobj.GetComponent<SVGRenderer>();

			//　変換前のsvg画像を担う代入変数。　ただし文字列なんて入れたらあかん。
			_svgRenderer.vectorGraphics = Resources.Load<SVGAsset>("Icon/Icon" + Parts + type);

			// The fixed 0.19 scale is set after parenting, so it is relative to the Item parent.
			RectTransform RectedTransform = gobj.GetComponent<RectTransform>();
			RectedTransform.localScale = new Vector2(0.19f, 0.19f);
		}

	}

    //　ここ変数がガバガバになるけど宣言しなかったら型変換が面倒
    public void StampPrefab(string type)
    {
        // パスの文字列が空だったらなにもしない。

        // パスの文字列に何か入っていたらプレハブを生成してシーン上に表示

        if (type != string.Empty && !restore)
        {
            // プレハブ
            GameObject gobj = Instantiate(OriginalItem);

            gobj.SetActive(true);

            // ヒエラルキー上でのプレハブの親アンカー
            gobj.transform.parent = Item.transform;

            gobj.tag = "NewItem";
            // Stamps share the o sequence with parts, so a stamp unlocked with two parts is
            // numbered 3.
            gobj.SendMessage("playanime", o);

            //　svgに変換かけるやつ。　貼り替えるために呼び出し。
            SVGRenderer _svgRenderer = gobj.GetComponent<SVGRenderer>();

            //　変換前のsvg画像を担う代入変数。　ただし文字列なんて入れたらあかん。
            _svgRenderer.vectorGraphics = Resources.Load<SVGAsset>("Stamp/" + type);

            RectTransform RectedTransform = gobj.GetComponent<RectTransform>();
            RectedTransform.localScale = new Vector2(0.19f, 0.19f);
        }

    }

    /// <summary>
    /// FindGameObjectsWithTag searches the whole scene, so this removes every active NewItem
    /// object, not only ones spawned here. Resetting o makes the next batch number from 1 again.
    /// </summary>
    public void PrefabEnd()
	{
		GameObject[] gameObject = GameObject.FindGameObjectsWithTag("NewItem");

		//結果に対して処理

		for (int i = 0; i < gameObject.Length; i++)
		{
			Destroy(gameObject[i]);
		}

		// oの中を初期化
		o = 0;
	}
}
