/*
 * Registers an empty static hook that Unity runs once after scene load.
 */
using UnityEngine;

public class Screensize
{
    [RuntimeInitializeOnLoadMethod]
    static void OnRuntimeMethodLoad()
    {
    }
}
