/*
 * Building screen for the player whose turn it is. Each frame it shows money, farms and
 * caravanserais, and it prices both building types at 10 times that player's BC; with BC 50 each
 * costs 500. The buttons buy one building if money allows. Escape returns to scene 1, and
 * OnDestroy stores the changes through Helper.SetValues.
 */
using UnityEngine;
using UnityEngine.UI;

public class Build : MonoBehaviour
{
    public Text Info;
    public Text CarCost;
    public Text FarmCost;
    // Update is called once per frame
    void Update()
    {
        if (Game.Nturn%2 == 0)//show current to playa
        {
            Info.text = "P1" + "\n" + "     "+ Player1.Money + "\n" + "     " + Player1.Farms + "\n" + "     " + Player1.CaravanSerais;
            // The "Market" price is the caravanserai price that CaravanBuy charges.
            CarCost.text = "Market Cost:"+(10 * Player1.BC);
            FarmCost.text = "Farm Cost:" + (10 * Player1.BC);
        }
        else
        {
            Info.text = "P2" + "\n" + "     " + Player2.Money + "\n" + "     " + Player2.Farms + "\n" + "     " + Player2.CaravanSerais;
            CarCost.text = "Market Cost:" + (10 * Player2.BC);
            FarmCost.text = "Farm Cost:" + (10 * Player2.BC);
        }
        if (Input.GetKeyDown(KeyCode.Escape))//go back to gamepage
        {
            UnityEngine.SceneManagement.SceneManager.LoadScene(1);
        }
    }
    void OnDestroy()
    {
        Helper.SetValues();
    }
    public void FarmBuy()//build Farm
    {
        if (Game.Nturn % 2 == 0)
        {
            // The check is >=, so a purchase can spend exactly all money down to 0. A failed
            // purchase changes nothing and shows no message.
            if(Player1.Money >= 10 * Player1.BC)
            {
                Player1.Farms++;
                Player1.Money -=(10 * Player1.BC);
            }

        }
        else
        {
            if (Player2.Money >= 10 * Player2.BC)
            {
                Player2.Farms++;
                Player2.Money -= (10 * Player2.BC);
            }
        }
    }
    public void CaravanBuy()//Build Caravanseria
    {
        if (Game.Nturn % 2 == 0)
        {
            if (Player1.Money >= 10 * Player1.BC)
            {
                Player1.CaravanSerais++;
                Player1.Money -= (10 * Player1.BC);
            }

        }
        else
        {
            if (Player2.Money >= 10 * Player2.BC)
            {
                Player2.CaravanSerais++;
                Player2.Money -= (10 * Player2.BC);
            }
        }
    }
   
}
