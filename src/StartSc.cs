/*
 * Starts a new match from the start menu. Start shows or hides the rules panel after
 * Helper.getrule runs, and enables Confirm only when a race for Player1 is stored in PlayerPrefs.
 * SinglePressed and TwoPressed both call Reset.Res first and SetUp last. Single-player also gives
 * Player2 one of three fixed stat sets. Escape or Exit quits.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class StartSc : MonoBehaviour
{
    public GameObject RP;
    public Button Confirm;
    public void SinglePressed()
    {
        Reset.Res();
        Player2.isAI = true; 
        // The int overload of Range excludes its upper bound, so nation is 0, 1 or 2 and exactly one
        // branch below always runs.
        int nation = UnityEngine.Random.Range(0, 3);
        if (nation == 0)
        {
            Player2.Money = 500;
            Player2.Food = 300;
            Player2.Soldier = 150;
            Player2.AD = 18;
            Player2.DD = 7;
            Player2.FG = 12;
            Player2.GG = 5;
            Player2.BC = 100;
            Player2.R = "Balrok";
        }
        else if (nation == 1)
        {
            Player2.Money = 650;
            Player2.Food = 250;
            Player2.Soldier = 125;
            Player2.AD = 12;
            Player2.DD = 14;
            Player2.FG = 4;
            Player2.GG = 5;
            Player2.BC = 50;
            Player2.R = "Buldan";
        }
        else if (nation == 2)
        {
            Player2.Money = 600;
            Player2.Food = 200;
            Player2.Soldier = 100;
            Player2.AD = 6;
            Player2.DD = 21;
            Player2.FG = 4;
            Player2.GG = 10;
            Player2.BC = 80;
            Player2.R = "Cast";
        }
        SetUp();
    }
    public void TwoPressed()
    {
        Reset.Res();
        // Player2's race values are not assigned here; it keeps what Reset.Res leaves.
        Player2.isAI = false;
        SetUp();
    }
    void Start()
    {
        Helper.getrule();
        // isruleslearned is read only after Helper.getrule has run.
        if (!isruleslearned) { RP.SetActive(true); }
        else { RP.SetActive(false); }
        Player1.R = PlayerPrefs.GetString("Player1.R");
        // GetString returns an empty string for a missing key, so Confirm stays disabled until a
        // race for Player1 has been saved.
        if (Player1.R == String.Empty)
        {
            Confirm.interactable = false;
        }
        else
        {
            Confirm.interactable = true;
        }     
    }
    public void Exit()
    {
        Application.Quit();
    }
    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.Quit();
        }
    }
    private void SetUp()
    {
        Player1.LandsNumbers = Helper.defLandNumbers1;
        Player2.LandsNumbers = Helper.defLandNumbers2;
        Player1.SLandsNumbers = Helper.defSLandNumbers1;
        Player2.SLandsNumbers = Helper.defSLandNumbers2;
        Player1.VLandsNumbers = Helper.defVLandNumbers1;
        Player2.VLandsNumbers = Helper.defVLandNumbers2;
        Player1.TC = 800;
        Player1.Unrest = 0;
        Player2.TC = 800;
        Player2.Unrest = 0;
        // Called last, after land numbers, TC and Unrest are set for both players.
        Helper.setAI();
        Helper.SetValues();
    }
    public static bool isruleslearned = false;
}
