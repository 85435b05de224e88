/*
 * Swaps this object's Image to one of three textures loaded from Resources by name, building a new
 * Sprite that covers the whole texture each time. Each swap is wrapped in Show and Hide messages
 * to activityIndicator, and all of them are sent within the same call.
 */
using UnityEngine;
using UnityEngine.UI;

public class changeAccessorieSave : MonoBehaviour {

    Image img;
    public GameObject activityIndicator;

    public void Mintchange () {
        activityIndicator.SendMessage("Show");

        var tex = Resources.Load("AccessorieMint") as Texture2D;
        // A pivot of Vector2.zero puts the pivot at the bottom-left corner. If the resource is
        // missing or is not a Texture2D, tex is null and tex.width throws.
        img = GetComponent<Image>(); img.sprite = Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height), Vector2.zero);

        activityIndicator.SendMessage("Hide");


    }

    public void Neutralchange()
    {
        activityIndicator.SendMessage("Show");
        activityIndicator.SendMessage("Show");

        var tex = Resources.Load("AccessorieNeutral") as Texture2D;
        img = GetComponent<Image>(); img.sprite = Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height), Vector2.zero);

        activityIndicator.SendMessage("Hide");
    }

    public void Marinchange()
    {
        activityIndicator.SendMessage("Show");
        activityIndicator.SendMessage("Show");

        var tex = Resources.Load("AccessorieMarin") as Texture2D;
        img = GetComponent<Image>(); img.sprite = Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height), Vector2.zero);

        activityIndicator.SendMessage("Hide");
    }
}
