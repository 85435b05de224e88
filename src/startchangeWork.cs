/*
 * Swaps this object's sprite for one loaded from Resources at the path parts followed directly by
 * the type name.
 */
using UnityEngine;

public class startchangeWork : MonoBehaviour {

    
    public string parts;

    public string type;

    public void change(string typed){
        type = typed;
        SpriteRenderer spriteRenderer = gameObject.GetComponent<SpriteRenderer>();//GameObjectの SpriteRendererを得る
        spriteRenderer.sprite = Resources.Load<Sprite>(parts + type);//スプライトを「Resources」から読み込んで差し替え
    }
}
