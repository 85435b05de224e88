/*
 * Each of the twenty methods writes one fixed value to one PlayerPrefs int key and reads nothing.
 * The slot and the state are chosen by the method's name, not by an argument, so a caller picks
 * the method by name. A key that was never written reads back from PlayerPrefs.GetInt as 0, the
 * same as a freed slot.
 */
using UnityEngine;

/// <summary>
/// Keeps which of Stampchange's ten sticker slots are taken, under "S1".."S10" (1 taken, 0 free).
/// </summary>
public class StampSave : MonoBehaviour
{
    /// <summary>
    /// Only S1 to S10 have methods, so a slot number outside that range has nothing to call.
    /// </summary>
    public void S1true() { PlayerPrefs.SetInt("S1", 1); }
    public void S1false() { PlayerPrefs.SetInt("S1", 0); }
    public void S2true() { PlayerPrefs.SetInt("S2", 1); }
    public void S2false() { PlayerPrefs.SetInt("S2", 0); }
    public void S3true() { PlayerPrefs.SetInt("S3", 1); }
    public void S3false() { PlayerPrefs.SetInt("S3", 0); }
    public void S4true() { PlayerPrefs.SetInt("S4", 1); }
    public void S4false() { PlayerPrefs.SetInt("S4", 0); }
    public void S5true() { PlayerPrefs.SetInt("S5", 1); }
    public void S5false() { PlayerPrefs.SetInt("S5", 0); }
    public void S6true() { PlayerPrefs.SetInt("S6", 1); }
    public void S6false() { PlayerPrefs.SetInt("S6", 0); }
    public void S7true() { PlayerPrefs.SetInt("S7", 1); }
    public void S7false() { PlayerPrefs.SetInt("S7", 0); }
    public void S8true() { PlayerPrefs.SetInt("S8", 1); }
    public void S8false() { PlayerPrefs.SetInt("S8", 0); }
    public void S9true() { PlayerPrefs.SetInt("S9", 1); }
    public void S9false() { PlayerPrefs.SetInt("S9", 0); }
    public void S10true() { PlayerPrefs.SetInt("S10", 1); }
    public void S10false() { PlayerPrefs.SetInt("S10", 0); }
}
