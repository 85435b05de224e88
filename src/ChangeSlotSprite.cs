/*
 * Shows a saved PNG for a numbered slot on this object's UI Image, reading and decoding the file
 * in a coroutine and releasing the previously shown sprite.
 */
using UnityEngine;
using System.Collections;
using System.IO;
using UnityEngine.UI;

public class ChangeSlotSprite : MonoBehaviour {

    private string path;
    private Sprite sprite;

    public void ChangeSprite(int slot)
    {
        path = Application.persistentDataPath + "/" + slot + ".png";
        StartCoroutine(loadimag());
    }

    IEnumerator loadimag()
    {
        Image Image = GetComponent<Image>();

        byte[] bytes = File.ReadAllBytes(path);

        // LoadImage resizes the texture to the decoded picture, so 200 by 200 is only a starting
        // size.
        Texture2D texture = new Texture2D(200,200);
        texture.filterMode = FilterMode.Bilinear;
        texture.LoadImage(bytes);

        // The previous slot's texture and sprite are released before the new ones are shown.
        if (sprite != null) { Destroy(sprite.texture); Destroy(sprite); }
        sprite = Image.sprite = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), Vector2.zero);

        yield return null;
    }

}
