using UnityEngine;
using UnityEngine.UI;
using SVGImporter;

/// <summary>
/// Spawns pop-up icons under Item and later clears them all by tag.
/// </summary>
public class PrefabItem : MonoBehaviour
{
	// 映し元のやつ
	public GameObject OriginalItem;
	// 生成したアイテムの親
	public GameObject Item;

	// パーツ名
	public string Parts;

	private int itemNumber;

	// Use this for initialization
	void Start()
	{
	}

	//　映し元のテキスト
	public void PartsSet(string Partsed)
    {
		Parts = Partsed;

		// itemNumber counts PartsSet calls since the last PrefabEnd and is sent to playanime as the
		// icon's order number.
		itemNumber++;
    }

	//　ここ変数がガバガバになるけど宣言しなかったら型変換が面倒
	public void ItemPrefab(string type)
	{
		// パスの文字列が空だったらなにもしない。

		// パスの文字列に何か入っていたらプレハブを生成してシーン上に表示

		if (type != string.Empty)
		{
			// プレハブ
			GameObject gobj = Instantiate(OriginalItem);

			gobj.SetActive(true);

			// ヒエラルキー上でのプレハブの親アンカー
			gobj.transform.parent = Item.transform;

			gobj.tag = "NewItem";
			// The clone needs a playanime receiver; SendMessage reports an error otherwise.
			gobj.SendMessage("playanime", itemNumber);

			//　svgに変換かけるやつ。　貼り替えるために呼び出し。
			SVGRenderer _svgRenderer = gobj.GetComponent<SVGRenderer>();

			//　変換前のsvg画像を担う代入変数。　ただし文字列なんて入れたらあかん。
			_svgRenderer.vectorGraphics = Resources.Load<SVGAsset>("Icon/Icon" + Parts + type);

			// Scale is set after reparenting, so 0.19 is relative to Item rather than to the
			// world.
			RectTransform RectedTransform = gobj.GetComponent<RectTransform>();
			RectedTransform.localScale = new Vector2(0.19f, 0.19f);
		}

	}

	//　ここ変数がガバガバになるけど宣言しなかったら型変換が面倒
	public void StampPrefab(string type)
	{
		// パスの文字列が空だったらなにもしない。

		// パスの文字列に何か入っていたらプレハブを生成してシーン上に表示

		if (type != string.Empty)
		{
			// プレハブ
			GameObject gobj = Instantiate(OriginalItem);

			gobj.SetActive(true);

			// ヒエラルキー上でのプレハブの親アンカー
			gobj.transform.parent = Item.transform;

			gobj.tag = "NewItem";
			gobj.SendMessage("playanime", itemNumber);

			//　svgに変換かけるやつ。　貼り替えるために呼び出し。
			SVGRenderer _svgRenderer = gobj.GetComponent<SVGRenderer>();

			//　変換前のsvg画像を担う代入変数。　ただし文字列なんて入れたらあかん。
			_svgRenderer.vectorGraphics = Resources.Load<SVGAsset>("Stamp/" + type);

			RectTransform RectedTransform = gobj.GetComponent<RectTransform>();
			RectedTransform.localScale = new Vector2(0.19f, 0.19f);
		}

	}

	public void PrefabEnd()
	{
		// Matches every NewItem object in the scene, including icons spawned by Unrock, not only
		// this component's.
		GameObject[] newItems = GameObject.FindGameObjectsWithTag("NewItem");

		//結果に対して処理

		for (int i = 0; i < newItems.Length; i++)
		{
			Destroy(newItems[i]);
		}

		// itemNumberの中を初期化
		itemNumber = 0;
	}
}
