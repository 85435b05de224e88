/*
 * Picks one of three frame images at random and shows it on this object's Image. It chooses a
 * large or small variant from the screen's height-to-width ratio.
 */
using UnityEngine;
using UnityEngine.UI;

public class Autolodeframe : MonoBehaviour
{
    public int randam;
    public double width;
    public double height;
    public double Aspect;
    public string ratio;
    private string names;
    private Image img;

	// Use this for initialization
	void Start ()
    {
        width = Screen.width;
        height = Screen.height;
        // For example, height 1920 and width 1080 give 1.78, so the small variant is used. Height
        // 1080 and width 1440 give 0.75, so the large one is used.
        Aspect = height / width;

        if (Aspect <= 1.5)
        {
            ratio = "-large";
        }
        else
        {
            ratio = "-small";
        }

        // The integer overload excludes its upper bound, so this gives 1, 2 or 3.
        randam = UnityEngine.Random.Range(1, 4);
        names = randam.ToString();
        var pngTexture = Resources.Load("Frame/" + names + ratio) as Texture2D;
        this.img = GetComponent<Image>();
        this.img.sprite = Sprite.Create(pngTexture, new Rect(0, 0, pngTexture.width, pngTexture.height), Vector2.zero);
    }

}
