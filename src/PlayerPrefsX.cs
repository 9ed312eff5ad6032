/*
 * Stores an int list in PlayerPrefs as one count key plus one key per element.
 */
using System.Collections.Generic;
using UnityEngine;

public static class PlayerPrefsX {//playerprefs üzerine bir iki ek
    /// <summary>
    /// Listi kaydeder
    /// </summary>
    public static void SetIntArray(string key, List<int> collection)
    {
        // Old indexed keys are deleted first so a shorter list leaves no stale entries. Key
        // "Player1.LandNumbers" with 3 items writes ".Count" as 3 and "[0]" to "[2]".
        var count = PlayerPrefs.GetInt(key + ".Count", 0);
        for (int o = 0; o < count; o++)
        {
            PlayerPrefs.DeleteKey(key + "[" + o + "]");
        }

        PlayerPrefs.SetInt(key + ".Count", collection.Count);

        for (int i = 0; i < collection.Count; i++)
        {
            PlayerPrefs.SetInt(key + "[" + i + "]", collection[i]);
        }
    }
    /// <summary>
    /// Listi çeker
    /// </summary>
    public static List<int> GetIntArray(string key)
    {
        // A missing count reads as 0, giving an empty list.
        int count = PlayerPrefs.GetInt(key + ".Count", 0);
        List<int> ints = new List<int>();

        for (int i = 0; i < count; i++)
        {
            ints.Add(PlayerPrefs.GetInt(key + "[" + i + "]"));
        }

        return ints;
    }
}
