using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The colour picker that TypeChange opens from OriginalColorVariation. It makes one swatch
/// (SpriteColorVariationChange) per colour of the item; a tapped swatch recolours the part(s).
/// </summary>
public class ColorVariation : MonoBehaviour
{
    // カラー見本のプレハブ生成用プレハブ
    public GameObject Original;
    // カラー見本の親オブジェクト
    public GameObject parentObject;

    public string Parts;
    public string Type;

    public void ColorVariationParts(string Parted)
    {
        Parts = Parted;
    }

    public void ColorVariationType(string Typed)
    {
        Type = Typed;
    }

    /// <summary>
    /// 色の数だけカラー見本を作成します
    /// </summary>
    public void ColorVariationOpen(string[] Colord)
    {
        for (int i = 0; i < Colord.Length; i++)
        {
            var prefab = Instantiate(Original);
            prefab.transform.SetParent(parentObject.transform);
            prefab.SetActive(true);
            prefab.SendMessage("PartsColorChange", Parts);
            prefab.SendMessage("TypeColorChange", Type);
            prefab.SendMessage("SpriteColorChange", Colord[i]);
            prefab.name = Colord[i];
        }
    }

    /// <summary>
    /// An extra item shows only the colours whose "Unlock" + Parts + Type + colour key exists;
    /// Accessorie2 uses the Accessorie keys, as Partsselect does.
    /// </summary>
    public void ADDColorVariationOpen(string[] Colord)
    {
        string PartsKind = Parts;
        if (Parts == "Accessorie2")
        {
            PartsKind = "Accessorie";
        }
        var Unlocked = new List<string>();
        for (int j = 0; j < Colord.Length; j++)
        {
            if (PlayerPrefs.HasKey("Unlock" + PartsKind + Type + Colord[j]))
                Unlocked.Add(Colord[j]);
        }
        ColorVariationOpen(Unlocked.ToArray());
    }
}
