/*
 * On start, picks vsync on every frame with a 60 fps target when speed_ON is set. Otherwise it
 * turns vsync off and targets 30 fps.
 */
using UnityEngine;
using DG.Tweening;

public class GameSpeed : MonoBehaviour
{
    public bool speed_ON;

    void Start()
    {
        if (speed_ON)
        {
            QualitySettings.vSyncCount = 1;
            Application.targetFrameRate = 60;
        }
        else
        {
            QualitySettings.vSyncCount = 0;
            Application.targetFrameRate = 30;
        }
    }
}
