// Replacement for the PlayerPrefsX community script: int arrays kept in PlayerPrefs, written from
// its callers (the array as comma-separated numbers under the key).
using System;
using System.Linq;
using UnityEngine;

public static class PlayerPrefsX
{
    public static bool SetIntArray(string key, int[] values)
    {
        PlayerPrefs.SetString(key, string.Join(",", values ?? new int[0]));
        return true;
    }

    public static int[] GetIntArray(string key)
    {
        var s = PlayerPrefs.GetString(key, "");
        return s.Length == 0 ? new int[0] : s.Split(',').Select(int.Parse).ToArray();
    }
}
