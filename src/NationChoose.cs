/*
 * Runs the nation picking screen, loaded once per human player: ncount 0 fills Player1 and ncount
 * 1 fills Player2. Each nation button writes a fixed stat set into the current player and turns
 * its own button green. Continue saves through Helper.SetValues, then either reloads this scene
 * for Player2 or moves on to Playerfirstscreen. ncount survives the reload through PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class NationChoose : MonoBehaviour{
    public Text nationp;
    public int ncount;
    public Button nc;
    public Button SN;
    public Button bal;
    public Button bul;
    public Button cas;
    ColorBlock otherColors;
    ColorBlock chosenColors;
    void Start()
    {
        // ColorBlock is a struct, so unset fields stay zero. colorMultiplier is set to 1 because a
        // zero multiplier would tint every state black.
        otherColors.normalColor=Color.blue;
        otherColors.pressedColor=Color.cyan;
        otherColors.highlightedColor=Color.yellow;
        chosenColors.normalColor=Color.green;
        chosenColors.pressedColor=Color.green;
        chosenColors.highlightedColor=Color.green;
        chosenColors.colorMultiplier=1;
        otherColors.colorMultiplier=1;
        SN.interactable=false;
        Helper.getAI();
        Helper.GetValues();


        // A missing key reads as 0, so a first visit starts with Player1. With an AI opponent, a
        // stored 1 drops back to 0 so only Player1 picks.
        ncount = PlayerPrefs.GetInt("ncount");
        if(ncount==1 && Player2.isAI){ncount=0;}
        if(ncount == 1){nationp.text = "Player 2";}
    }


    void OnDestroy()
    {
        // Values 0 and 1 are kept for the reload. Reaching 2 means both picks are done, so the key
        // is removed and the next visit starts at 0.
        if (ncount < 2)
        {
            PlayerPrefs.SetInt("ncount", ncount);
        }
        else
        {
            PlayerPrefs.DeleteKey("ncount");
        }

    }

    void Update()
    {
        // Continue is enabled only once the current player's Money is nonzero, which each nation
        // button ensures by setting 500, 600 or 650.
        if (ncount == 0 && Player1.Money == 0)
        {
            nc.interactable = false;
        }

        if (ncount == 0 && Player1.Money != 0)
        {
            nc.interactable = true;
        }

        if (ncount == 1 && Player2.Money == 0)
        {
            nc.interactable = false;
        }

        if (ncount == 1 && Player2.Money != 0)
        {
            nc.interactable = true;
        }

    }
    public void Balrok_pressed()
    {
        if (ncount == 0)
        {
            // Balrok has the most soldiers and food of the three, plus the largest AD, FG and BC.
            Player1.Money = 500;
            Player1.Food = 300;
            Player1.Soldier = 150;
            Player1.AD = 18;
            Player1.DD = 7;
            Player1.FG = 12;
            Player1.GG = 4;
            Player1.BC = 100;
            Player1.R = "Balrok";
        }
        if (ncount == 1)
        {
            Player2.Money = 500;
            Player2.Food = 300;
            Player2.Soldier = 150;
            Player2.AD = 18;
            Player2.DD = 7;
            Player2.FG = 12;
            Player2.GG = 4;
            Player2.BC = 100;
            Player2.R = "Balrok";
        }
        bal.colors=chosenColors;
        bul.colors=otherColors;
        cas.colors=otherColors;
    }
    public void Buldan_pressed()
    {
        if (ncount == 0)
        {
            // Buldan has the highest Money at 650, with DD 14 between Balrok's 7 and Cast's 21.
            Player1.Money = 650;
            Player1.Food = 250;
            Player1.Soldier = 125;
            Player1.AD = 12;
            Player1.DD = 14;
            Player1.FG = 4;
            Player1.GG = 4;
            Player1.BC = 50;
            Player1.R = "Buldan";
        }
        if (ncount == 1)
        {
            Player2.Money = 650;
            Player2.Food = 250;
            Player2.Soldier = 125;
            Player2.AD = 12;
            Player2.DD = 14;
            Player2.FG = 4;
            Player2.GG = 4;
            Player2.BC = 50;
            Player2.R = "Buldan";
        }
        bul.colors=chosenColors;
        cas.colors=otherColors;
        bal.colors=otherColors;
    }
    public void Cast_pressed()
    {
        if (ncount == 0)
        {
            // Cast has the largest DD and GG but the fewest soldiers and least food.
            Player1.Money = 600;
            Player1.Food = 200;
            Player1.Soldier = 100;
            Player1.AD = 6;
            Player1.DD = 21;
            Player1.FG = 4;
            Player1.GG = 8;
            Player1.BC = 80;
            Player1.R = "Cast";
        }
        if (ncount == 1)
        {
            Player2.Money = 600;
            Player2.Food = 200;
            Player2.Soldier = 100;
            Player2.AD = 6;
            Player2.DD = 21;
            Player2.FG = 4;
            Player2.GG = 8;
            Player2.BC = 80;
            Player2.R = "Cast";
        }
        cas.colors=chosenColors;
        bul.colors=otherColors;
        bal.colors=otherColors;
    }
    public void Ncontinue_Pressed()
    {
        Helper.SetValues();
        // With two humans, the first press moves ncount from 0 to 1 and reloads this scene, and
        // the second reaches 2 and leaves. With Player2.isAI, the first press goes straight to 2.
        ncount++;
        if (ncount == 2 || Player2.isAI)
        {
            ncount = 2;
            SceneManager.LoadScene("Playerfirstscreen");
        }
        else if (ncount < 2)
        {
            SceneManager.LoadScene("NationChoose");
        }
    }
}
