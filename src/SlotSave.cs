using UnityEngine;

/// <summary>
/// The chick's MY SET slots. A slot keeps the outfit under "&lt;Part&gt;&lt;slot&gt;" (the keys
/// Startcheck seeds and Stampselect.SETLoad reads) and a picture of the screen as
/// "&lt;slot&gt;.png" in the persistent data folder, which ChangeSlotSprite shows.
/// </summary>
public class SlotSave : MonoBehaviour
{
    changeWorkSave[] parts;
    string[] type;

    /// <summary>
    /// Keeps the outfit the chick wears (its "&lt;Part&gt;Auto" keys) in the slot.
    /// </summary>
    public void slotchangeSave(int slot)
    {
        foreach (changeWorkSave part in GetComponentsInChildren<changeWorkSave>())
        {
            PlayerPrefs.SetString(part.parts + slot, PlayerPrefs.GetString(part.parts + "Auto"));
        }
        // On the phone the file name is taken from the persistent data folder.
        ScreenCapture.CaptureScreenshot(slot + ".png");
    }

    /// <summary>
    /// Reads the slot's outfit for this chick's parts; Loadonly shows it.
    /// </summary>
    public void slotchangeLoad(int slot)
    {
        parts = GetComponentsInChildren<changeWorkSave>();
        type = new string[parts.Length];
        for (int n = 0; n < parts.Length; n++)
        {
            type[n] = PlayerPrefs.GetString(parts[n].parts + slot);
        }
    }

    /// <summary>
    /// Shows the outfit read by slotchangeLoad without keeping it as the chick's own.
    /// </summary>
    public void Loadonly()
    {
        for (int n = 0; n < parts.Length; n++)
        {
            parts[n].SendMessage("changeonly", type[n]);
        }
    }
}
