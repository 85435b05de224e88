using UnityEngine;

public class AddStamp : MonoBehaviour
{
	public GameObject OriginalStamp;    //スタンプ
	public GameObject parentObject;

	public string[] ADStamp;    //合成するスタンプの名前で
	public string[] ADStampText;    //組合せるスタンプの中に書く文章

	//ボタンから送られてくるスタンプの名前で格納
	public void Cancellation(string NewStamp)
	{
		// Only an empty string is skipped; null passes the check and is stored.
		if(NewStamp != string.Empty)
		{
			// Each call copies the whole array to grow it by one.
			System.Array.Resize(ref ADStamp,ADStamp.Length + 1);  //スタンプの追加
			ADStamp[ADStamp.Length - 1] = NewStamp;　　//スタンプの名前をセット（リサイズで追加されたスタンプは中身が空のため）
		}
	}

	//ボタンから送られてくる文章で格納
	public void CancellationText(string NewStampText)
	{
		// An empty text is kept too, so each text stays at its stamp's index.
		if(NewStampText != null)
		{
			System.Array.Resize(ref ADStampText,ADStampText.Length + 1);  //文章の追加
			ADStampText[ADStampText.Length - 1] = NewStampText;　　//文章をセット
		}
	}

	//格納したスタンプを配置
	public void StampSet()
	{
		// Texts are paired by index, so ADStampText must be at least as long as ADStamp.
		for(int i = 0;i < ADStamp.Length;i++)  //配列の最後まで
		{
        	GameObject newStamp = GameObject.Instantiate(OriginalStamp);　　//スタンプを生成
			newStamp.SetActive(true);　　//表示
			// Assigning parent this way keeps the world position rather than the local one.
			newStamp.transform.parent = parentObject.transform;　　//親を指定
			newStamp.name = ADStamp[i];　　//新しく生成したスタンプの名前を格納したスタンプの名前に変更
			newStamp.SendMessage("change",ADStamp[i]);　　//スタンプの名前から画像を呼び出す
			newStamp.SendMessage("ChangeStamptype",ADStamp[i]);　　//スタンプの名前を送る
			RectTransform rect = newStamp.GetComponent<RectTransform>();　　//大きさをセット
			rect.localScale = new Vector3(70,70,1);

			// The prefab needs a child named "Text", or Find returns null and gameObject throws.
			GameObject childObject = newStamp.transform.Find("Text").gameObject;　
			childObject.SendMessage("textEX",ADStampText[i]);
		}

	}
}
