using System.Collections;
using UnityEngine;

/// <summary>
/// The feeding on the main camera, beside Unrock: the chick reacts when food is picked up, and
/// after each meal the food comes back to its dish. Every NextEXP meals the rank rises, and
/// FoodDrag's ReturnFoodUP has Unrock unlock that rank's items.
/// </summary>
public class FoodControl : MonoBehaviour
{
    // エサ (FoodDrag, FoodChange)
    public GameObject Food;
    // 経験値のスライダー
    public GameObject EXPSlider;
    public Animator chiyokoanimator;
    // 好き嫌いのモーション
    public string[] LikesAndDislikesMotion;
    // 次に出すエサ
    public string FoodName;
    // ランクが上がるまでの食事回数
    public int NextEXP = 3;

    //エサを掴んだ時
    public void LikesAndDislikes()
    {
        chiyokoanimator.SetBool(LikesAndDislikesMotion[Random.Range(0, LikesAndDislikesMotion.Length)], true);
    }

    //食べ終わった時
    public void Eateset()
    {
        // The meals are counted in PlayerPrefs, so the rank carries over to the next launch.
        int EXP = PlayerPrefs.GetInt("FoodEXP") + 1;
        PlayerPrefs.SetInt("FoodEXP", EXP);
        EXPSlider.SendMessage("play");
        // Eat leaves the food transparent; it fades in again while it is still scaled to 0.
        Food.SendMessage("FoodON", FoodName);

        // Unrock has one entry a rank, so there is no rank past its last entry.
        if (EXP % NextEXP == 0 && EXP / NextEXP <= GetComponent<Unrock>().AddStamp.Length)
        {
            StartCoroutine("RankUp", EXP / NextEXP);
        }
        else
        {
            Food.SendMessage("ReturnFood");
            Food.SendMessage("canON");
        }
    }

    IEnumerator RankUp(int NowRank)
    {
        Food.SendMessage("ReturnFoodUP", NowRank);
        // The new items are shown 4 seconds later, until a touch or 5 seconds.
        yield return new WaitForSeconds(4f);
        float time = 0;
        while (Input.touchCount == 0 && time <= 5)
        {
            time += Time.deltaTime;
            yield return null;
        }
        Food.SendMessage("ReturnFoodUPEnd");
        Food.SendMessage("canON");
    }
}
