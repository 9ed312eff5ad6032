/*
 * Holds game-wide static data and helpers: six fixed lists of land numbers, two eight-entry
 * coordinate lists, and methods that copy the Player1 and Player2 static fields to and from
 * PlayerPrefs. GetValues and SetValues are the load and save pair. Each first runs its private
 * land-list counterpart, which goes through PlayerPrefsX so a list is kept as a count plus indexed
 * keys. searchforp1 and searchforp2 merge each side's three land lists and test whether a number
 * borders the other side. Smaller pairs store Player2.isAI and StartSc.isruleslearned as 0 or 1
 * integers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;

/// <summary>
/// statik fonksiyonlar ve özellikler 
/// </summary>
public class Helper : MonoBehaviour
{

/// <summary>
/// The six def lists split the same 46 numbers found in Map.landNumbers with no overlap: 16 + 16 in
/// the first pair, 3 + 3 in the S pair and 4 + 4 in the V pair.
/// </summary>
public static List<int> defLandNumbers1=new List<int>(){1,2,9,10,12,17,20,21,25,26,27,28,33,34,35,42};
public static List<int> defLandNumbers2=new List<int>(){29,36,37,43,44,45,51,52,53,54,55,60,61,62,63,64};
public static List<int> defSLandNumbers1=new List<int>(){41,49,57};
public static List<int> defSLandNumbers2=new List<int>(){50,58,59};
public static List<int> defVLandNumbers1=new List<int>(){13,14,15,18};
public static List<int> defVLandNumbers2=new List<int>(){22,23,30,46};
    /// <summary>
    /// ObjectX and ObjectY each hold eight values, indexed 0 to 7.
    /// </summary>
    public static List<float> ObjectX=new List<float>()
    {
        2.265f,
        -2.343f,
        -1.685f,
        -1.026f,
        -0.369f,
        0.29f,
        0.948f,
        1.606f
    };
    public static List<float> ObjectY = new List<float>()
    {
        4.09f,
        3.295f,
        2.499f,
        1.703f,
        0.9069999f,
        0.112f,
        -0.684f,
        -1.48f
    };
    /// <summary>
    /// playerprefsten değerleri çekip oyunu yükler
    /// </summary>
    public static void GetValues()
    {
        // Lists load first. Any key never saved reads back as 0 for ints and an empty string for
        // R, so calling this before any save leaves both players zeroed with empty land lists.
        getlands();
        Player1.Money = PlayerPrefs.GetInt("Player1.Money");
        Player1.Food = PlayerPrefs.GetInt("Player1.Food");
        Player1.Soldier = PlayerPrefs.GetInt("Player1.Soldier");
        Player1.Farms = PlayerPrefs.GetInt("Player1.Farms");
        Player1.CaravanSerais = PlayerPrefs.GetInt("Player1.CaravanSerais");
        Player1.AD = PlayerPrefs.GetInt("Player1.AD");
        Player1.DD = PlayerPrefs.GetInt("Player1.DD");
        Player1.FG = PlayerPrefs.GetInt("Player1.FG");
        Player1.GG = PlayerPrefs.GetInt("Player1.GG");
        Player1.BC = PlayerPrefs.GetInt("Player1.BC");
        Player1.Unrest = PlayerPrefs.GetInt("Player1.Unrest");
        Player1.TC = PlayerPrefs.GetInt("Player1.TC");
        Player1.R = PlayerPrefs.GetString("Player1.R");

        Player2.Money = PlayerPrefs.GetInt("Player2.Money");
        Player2.Food = PlayerPrefs.GetInt("Player2.Food");
        Player2.Soldier = PlayerPrefs.GetInt("Player2.Soldier");
        Player2.Farms = PlayerPrefs.GetInt("Player2.Farms");
        Player2.CaravanSerais = PlayerPrefs.GetInt("Player2.CaravanSerais");
        Player2.AD = PlayerPrefs.GetInt("Player2.AD");
        Player2.DD = PlayerPrefs.GetInt("Player2.DD");
        Player2.FG = PlayerPrefs.GetInt("Player2.FG");
        Player2.GG = PlayerPrefs.GetInt("Player2.GG");
        Player2.BC = PlayerPrefs.GetInt("Player2.BC");
        Player2.Unrest = PlayerPrefs.GetInt("Player2.Unrest");
        Player2.TC = PlayerPrefs.GetInt("Player2.TC");
        Player2.R = PlayerPrefs.GetString("Player2.R");
    }

    public static void SetValues()
    {
        // Mirror of GetValues, writing the same keys so a later GetValues restores them. Every
        // land list must already be assigned, as Reset or GetValues do, because setlands reads
        // each list's Count.
        setlands();
        PlayerPrefs.SetInt("Player1.Money", Player1.Money);
        PlayerPrefs.SetInt("Player1.Food", Player1.Food);
        PlayerPrefs.SetInt("Player1.Soldier", Player1.Soldier);
        PlayerPrefs.SetInt("Player1.Farms", Player1.Farms);
        PlayerPrefs.SetInt("Player1.CaravanSerais", Player1.CaravanSerais);
        PlayerPrefs.SetInt("Player1.AD", Player1.AD);
        PlayerPrefs.SetInt("Player1.DD", Player1.DD);
        PlayerPrefs.SetInt("Player1.FG", Player1.FG);
        PlayerPrefs.SetInt("Player1.GG", Player1.GG);
        PlayerPrefs.SetInt("Player1.BC", Player1.BC);
        PlayerPrefs.SetInt("Player1.Unrest", Player1.Unrest);
        PlayerPrefs.SetInt("Player1.TC", Player1.TC);
        PlayerPrefs.SetString("Player1.R", Player1.R);

        PlayerPrefs.SetInt("Player2.Money", Player2.Money);
        PlayerPrefs.SetInt("Player2.Food", Player2.Food);
        PlayerPrefs.SetInt("Player2.Soldier", Player2.Soldier);
        PlayerPrefs.SetInt("Player2.Farms", Player2.Farms);
        PlayerPrefs.SetInt("Player2.CaravanSerais", Player2.CaravanSerais);
        PlayerPrefs.SetInt("Player2.AD", Player2.AD);
        PlayerPrefs.SetInt("Player2.DD", Player2.DD);
        PlayerPrefs.SetInt("Player2.FG", Player2.FG);
        PlayerPrefs.SetInt("Player2.GG", Player2.GG);
        PlayerPrefs.SetInt("Player2.BC", Player2.BC);
        PlayerPrefs.SetInt("Player2.Unrest", Player2.Unrest);
        PlayerPrefs.SetInt("Player2.TC", Player2.TC);
        PlayerPrefs.SetString("Player2.R", Player2.R);
    }

    public static void setAI()
    {
        // The bool is stored as 1 or 0. getAI turns any nonzero int back into true and a missing
        // key into false.
        PlayerPrefs.SetInt("Player2.isAI", Convert.ToInt32(Player2.isAI));
    }

    public static void getAI()
    {
        Player2.isAI = Convert.ToBoolean(PlayerPrefs.GetInt("Player2.isAI"));
    }

    private static void getlands()
    {
        // Each key holds a count and indexed entries written by setlands. A key never written
        // yields an empty list, not null.
        Player1.LandsNumbers = PlayerPrefsX.GetIntArray("Player1.LandNumbers");
        Player1.SLandsNumbers = PlayerPrefsX.GetIntArray("Player1.SLandNumbers");

        Player2.LandsNumbers = PlayerPrefsX.GetIntArray("Player2.LandNumbers");
        Player2.SLandsNumbers = PlayerPrefsX.GetIntArray("Player2.SLandNumbers");

        Player1.VLandsNumbers = PlayerPrefsX.GetIntArray("Player1.VLandNumbers");
        Player2.VLandsNumbers = PlayerPrefsX.GetIntArray("Player2.VLandNumbers");
    }

    private static void setlands()
    {
        PlayerPrefsX.SetIntArray("Player1.LandNumbers", Player1.LandsNumbers);
        PlayerPrefsX.SetIntArray("Player1.SLandNumbers", Player1.SLandsNumbers);

        PlayerPrefsX.SetIntArray("Player2.LandNumbers", Player2.LandsNumbers);
        PlayerPrefsX.SetIntArray("Player2.SLandNumbers", Player2.SLandsNumbers);
        
        PlayerPrefsX.SetIntArray("Player1.VLandNumbers", Player1.VLandsNumbers);
        PlayerPrefsX.SetIntArray("Player2.VLandNumbers", Player2.VLandsNumbers);
    }
    /// <summary>
    /// komşu bölge kontrolü
    /// </summary>
    public static bool searchforp1(int x)
    {
        // Returns true only when x belongs to Player2 and Player1 holds x-8, x+8, x-1 or x+1,
        // treating numbers as cells of a grid eight wide. Example: Player2 owns 29 and Player1
        // owns 21, so 29-8 matches and the result is true. If Player1 owns 29 itself, the first
        // test fails and it returns false.
        List<int> p1l = new List<int>();
        p1l.AddRange(Player1.LandsNumbers);
        p1l.AddRange(Player1.SLandsNumbers);
        p1l.AddRange(Player1.VLandsNumbers);
        List<int> p2l = new List<int>();
        p2l.AddRange(Player2.LandsNumbers);
        p2l.AddRange(Player2.SLandsNumbers);
        p2l.AddRange(Player2.VLandsNumbers);
        if (p2l.Contains(x))
        {
            if (p1l.Contains(x - 8) || p1l.Contains(x + 8) || p1l.Contains(x - 1) || p1l.Contains(x + 1))
            {
                return true;
            }
        }
        return false;
    }

    public static bool searchforp2(int x)
    {
        // Same test with the sides swapped: x must belong to Player1, and Player2 must hold a
        // neighbour at distance 1 or 8.
        List<int> p1l = new List<int>();
        p1l.AddRange(Player1.LandsNumbers);
        p1l.AddRange(Player1.SLandsNumbers);
        p1l.AddRange(Player1.VLandsNumbers);
        List<int> p2l = new List<int>();
        p2l.AddRange(Player2.LandsNumbers);
        p2l.AddRange(Player2.SLandsNumbers);
        p2l.AddRange(Player2.VLandsNumbers);
        if (p1l.Contains(x))
        {
            if (p2l.Contains(x - 8) || p2l.Contains(x + 8) || p2l.Contains(x - 1) || p2l.Contains(x + 1))
            {
                return true;
            }
        }
        return false;
    }

    public static void setrule()
    {
        // Stored under key "r" as 0 or 1. getrule reads a missing key as 0, so the flag starts
        // false.
        PlayerPrefs.SetInt("r", Convert.ToInt32(StartSc.isruleslearned));
    }

    public static void getrule()
    {
        StartSc.isruleslearned = Convert.ToBoolean(PlayerPrefs.GetInt("r"));
    }


}
