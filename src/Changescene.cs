/*
 * Each method loads a different fixed scene by name, replacing the current one.
 */
using UnityEngine;

public class Changescene : MonoBehaviour {

    public void ARScene()
    {
        Application.LoadLevel("ART");
    }

        public void DressUp()
    {
        Application.LoadLevel("Dress up generator");
    }
}
