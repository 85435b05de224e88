using UnityEngine;

/// <summary>
/// The text under a newly unlocked sticker (AddStamp sends it to the sticker's "Text" child).
/// </summary>
public class StampText : MonoBehaviour
{
    public void textEX(string text)
    {
        GetComponent<TextMesh>().text = text;
    }
}
