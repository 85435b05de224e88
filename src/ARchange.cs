/*
 * Button handlers that load the AR scene or the dress-up scene by name, in place of the current
 * scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ARchange : MonoBehaviour
{

    /// <summary>
    /// ARシーンへの遷移処理
    /// </summary>
    public void ARnow()
    {
        SceneManager.LoadScene("ART");
    }
    public void DressUpnow()
    {
        SceneManager.LoadScene("Dress up generator -30-");
    }
}
