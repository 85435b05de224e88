using System.IO;
using UnityEngine;

/// <summary>
/// The MY SET panel: deletes a preset slot, its "&lt;Part&gt;&lt;slot&gt;" keys and its picture.
/// </summary>
public class MYSETSlot : MonoBehaviour
{
    /// <summary>
    /// The part names whose keys a slot holds.
    /// </summary>
    public string[] Part;

    public void DelPreset(int slot)
    {
        for (int n = 0; n < Part.Length; n++)
        {
            PlayerPrefs.DeleteKey(Part[n] + slot);
        }
        File.Delete(Application.persistentDataPath + "/" + slot + ".png");
    }
}
