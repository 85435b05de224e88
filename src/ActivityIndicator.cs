using UnityEngine;

/// <summary>
/// Shows and hides the device's activity indicator while a theme image loads.
/// </summary>
public class ActivityIndicator : MonoBehaviour
{
    public void Show()
    {
        Handheld.StartActivityIndicator();
    }

    public void Hide()
    {
        Handheld.StopActivityIndicator();
    }
}
