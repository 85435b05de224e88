/*
 * Fades this object's SVGRenderer from opaque white to transparent. Start sets full white, then
 * iTween counts a value from 1 to 0 over 0.8 seconds after a 0.5 second delay, and SetValue
 * applies each value as the alpha.
 */
using UnityEngine;
using UnityEngine.UI;
using SVGImporter;


public class WhiteSeane : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        this.gameObject.GetComponent<SVGRenderer>().color = new Color(1f, 1f, 1f, 1);

        iTween.ValueTo(this.gameObject, iTween.Hash(//iTweenで作成した情報を引渡の引数に指定
                "from", 1f,		   //第1引数に指定した値
                "to", 0f,		   //第2引数に指定した値
                "time", 0.8f,	   //経過時間
                "delay", 0.5f,		//実行を遅らせる時間
                "onupdate", "SetValue"));      // 実際にアニメーションする場合に呼び出すメソッド
    }

    private void SetValue(float alpha)
    {
        //(アルファの値をColor情報に設定、もっと簡単に出来るかも)
        this.gameObject.GetComponent<SVGRenderer>().color = new Color(1f, 1f, 1f, alpha);
    }
}
