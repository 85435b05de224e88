/*
 * Plays this object's AudioSource when PlaySE_touch is called; Start replaces any source assigned
 * in the inspector with this object's own.
 */
using UnityEngine;

public class ButtonAudioPlayer : MonoBehaviour
{
    
    //音を制御するオーディオソース
    public AudioSource audioSource;
    
    void Start()
    {
         //GameObjectから発生させる音を取得
        audioSource = gameObject.GetComponent<AudioSource>();

    }

    //音を再生するメソッド
    public void PlaySE_touch()
    {
        //音の再生

        audioSource.Play();
    }
}
