using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Loads the scene named in SceneName: the chick carries it to enter the claw game, and the claw
/// game's GameOperation object carries it to reload the game after a stage-change ad.
/// </summary>
public class SceneLoad : MonoBehaviour
{
    public string SceneName;

    public void Loadscene()
    {
        SceneManager.LoadScene(SceneName);
    }
}
