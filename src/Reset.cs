/*
 * Res zeroes both players' stats and the turn counter, gives each player three new empty land
 * lists, then writes everything through Helper.SetValues so the saved game matches.
 */
using UnityEngine;

public class Reset : MonoBehaviour
{
    public static void Res()
    {
        Player1.Money = 0;
        Player1.Food = 0;
        Player1.Soldier = 0;
        Player1.Farms = 0;
        Player1.CaravanSerais = 0;
        Player1.AD = 0;
        Player1.DD = 0;
        Player1.FG = 0;
        Player1.GG = 0;
        Player1.BC = 0;
        Player1.R = string.Empty;

        Player2.Money = 0;
        Player2.Food = 0;
        Player2.Soldier = 0;
        Player2.Farms = 0;
        Player2.CaravanSerais = 0;
        Player2.AD = 0;
        Player2.DD = 0;
        Player2.FG = 0;
        Player2.GG = 0;
        Player2.BC = 0;
        Player2.R = string.Empty;

        Game.Nturn = 0;
        // Nturn is saved here directly because Helper.SetValues does not write it.
        PlayerPrefs.SetInt("Nturn", Game.Nturn);

        // Fresh lists must exist before SetValues, which reads each list's Count.
        Player1.LandsNumbers = new System.Collections.Generic.List<int>();
        Player1.SLandsNumbers = new System.Collections.Generic.List<int>();
        Player1.VLandsNumbers = new System.Collections.Generic.List<int>();

        Player2.LandsNumbers = new System.Collections.Generic.List<int>();
        Player2.SLandsNumbers = new System.Collections.Generic.List<int>();
        Player2.VLandsNumbers = new System.Collections.Generic.List<int>();

        Helper.SetValues();
    }
}
