/*
 * Does the same texture-to-sprite swap as the accessorie version, here for back hair and with no
 * activity indicator. Each method loads one named texture from Resources and puts a full-texture
 * Sprite on this object's Image.
 */
using UnityEngine;
using UnityEngine.UI;

public class changeBackhairSave : MonoBehaviour {

    Image img;

    public void Mintchange()
    {
        var tex = Resources.Load("BackhairMint") as Texture2D;
        img = GetComponent<Image>(); img.sprite = Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height), Vector2.zero);

    }

    public void Neutralchange()
    {
        var tex = Resources.Load("BackhairNeutral") as Texture2D;
        img = GetComponent<Image>(); img.sprite = Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height), Vector2.zero);
    }

    public void Marinchange()
    {
        var tex = Resources.Load("BackhairMarin") as Texture2D;
        img = GetComponent<Image>(); img.sprite = Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height), Vector2.zero);
    }
}
