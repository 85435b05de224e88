using UnityEngine;

/// <summary>
/// Title parade on the main camera. The MintTiyoko chick sends PrehubsStart with its wall pool;
/// then one randomly dressed copy (Randam with TitleTiyoko) walks across at a time, the next one
/// coming when the last sends Destroys, while wall copies (TitleWallChange) keep changing the wall.
/// </summary>
public class TitlePrehubs : MonoBehaviour
{
    public GameObject PrehubTiyoko;
    public GameObject PrehubWall;
    string[] Walls;

    public void PrehubsStart(string[] walls)
    {
        Walls = walls;
        Destroys();
        // A wall copy lives 3.5 s, so the next one is laid over it before it goes.
        InvokeRepeating("WallChange", 0f, 3.0f);
    }

    public void Destroys()
    {
        GameObject obj = Instantiate(PrehubTiyoko, PrehubTiyoko.transform.position, PrehubTiyoko.transform.rotation);
        obj.SetActive(true);
    }

    void WallChange()
    {
        GameObject obj = Instantiate(PrehubWall, PrehubWall.transform.position, PrehubWall.transform.rotation);
        obj.GetComponent<Randam>().typeWall = Walls;
        obj.SetActive(true);
        obj.SendMessage("TitleWallChange");
    }
}
