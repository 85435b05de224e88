/*
 * Toggles background music between silence and its starting volume: Start remembers the
 * AudioSource volume, and each VolumeChange call swaps between 0 and that level.
 */
using UnityEngine;
using UnityEngine.UI;

public class BGMControl : MonoBehaviour
{
    AudioClip BGM;                 //BGMのAudioClip型の変数
    AudioSource BGMSource;
    float VolumeLevel;
    bool Volume = true;

    void Start()
    {
        BGMSource = gameObject.GetComponent<AudioSource>();
        VolumeLevel = BGMSource.volume;
    }

    public void VolumeChange()
    {
        if(!Volume)
        {
            BGMSource.volume = VolumeLevel;
            Volume = true;
        }

        else 
        {
            BGMSource.volume = 0f;
            Volume = false;
        }
    }
}
