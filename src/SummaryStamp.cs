/*
 * Empty Start and Update, so this component adds no behavior.
 */
using UnityEngine;
using UnityEngine.UI;

public class SummaryStamp : MonoBehaviour
{
    void Start()
    {
    }

    void Update()
    {
    }
}
