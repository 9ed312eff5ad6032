/*
 * Offers five paid sabotage actions to whoever's turn it is: even Game.Nturn acts as Player1, odd
 * as Player2. Each action checks the acting player's money first, and the money is spent even when
 * a later random roll fails. Info is rebuilt every frame with the acting player's money and
 * unrest. Escape loads scene index 1, and OnDestroy saves both players through Helper.SetValues.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Sabotage : MonoBehaviour
{
    public Text Info;
    public Text LU;
    public Text BU;
    public Text BEF;
    public Text AEC;
    public Text PEF;
    void Start()
    {
        LU.text = "Lower Unrest Cost:250 (If you have more than 1)";
        BU.text = "Boost Unrest Cost:300";
        BEF.text = "Burn Farm Cost:400";
        AEC.text = "Attack Market Cost:400";
        PEF.text = "Poison %20 of Enemy Food Cost:300";
    }

    void Update()
    {
        if (Game.Nturn % 2 == 0)
        {

            Info.text = "P1" + "\n     "+ Player1.Money + "\n     " + Player1.Unrest;
        }
        else
        {
            Info.text = "P2" + "\n     "+Player2.Money + "\n     " + Player2.Unrest;
        }
        if(Input.GetKeyDown(KeyCode.Escape)){
            SceneManager.LoadScene(1);
        }
    }

    void OnDestroy()
    {
        Helper.SetValues();
    }
    public void LU_pressed()
    {
        if(Game.Nturn %2 == 0)
        {
            // Unrest must be above 1, so this never takes it below 1. For example, unrest 3 and
            // money 300 become 2 and 50.
            if(Player1.Unrest > 1 && Player1.Money >= 250)
            {
                Player1.Money -=250;
                Player1.Unrest -=1;
            }
        }
        else
        {
            if(Player2.Unrest>1 && Player2.Money >= 250)
            {
                Player2.Money -= 250;
                Player2.Unrest -= 1;
            }
        }
    }
    public void BU_pressed()
    {
            if (Game.Nturn % 2 == 0)
            {
                if(Player1.Money >= 300)
                {
                    Player1.Money-=300;
                    // No roll here: paying 300 always raises the opponent's unrest by 1.
                    Player2.Unrest +=1;
                }
            }
            else
            {
                if(Player2.Money >= 300)
                {
                    Player2.Money-=300;
                    Player1.Unrest+=1;
                }
            }
    }
    public void BEF_pressed()
    {
            if (Game.Nturn % 2 == 0)
            {
                if(Player1.Money >= 400 && Player2.Farms > 0)
                {
                    Player1.Money-=400;
                    // Random.Range with ints excludes the upper bound, so rand is 1 or 2. The farm
                    // is lost only on 2, a one-in-two chance after 400 is paid.
                    int rand = Random.Range(1,3);
                    if(rand%2==0)
                    {
                        Player2.Farms--;
                    }
                }
            }
            else
            {
                if(Player2.Money >= 400 && Player1.Farms > 0)
                {
                    Player2.Money-=400;
                    int rand = Random.Range(1,3);
                    {
                        if(rand%2==0)
                        {
                            Player1.Farms--;
                        }
                    }
                }
            }
    }
    public void AEC_pressed()
    {
        if (Game.Nturn % 2 == 0)
            {
                // Needs at least one enemy CaravanSerais, so the count cannot go below 0. Uses the
                // same one-in-two roll as farms.
                if(Player1.Money >= 400 && Player2.CaravanSerais > 0)
                {
                    Player1.Money-=400;
                    int rand = Random.Range(1,3);
                    if(rand%2==0)
                    {
                        Player2.CaravanSerais--;
                    }
                }
            }
            else
            {
                if(Player2.Money >= 400 && Player1.CaravanSerais > 0)
                {
                    Player2.Money-=400;
                    int rand = Random.Range(1,3);
                    if(rand%2==0)
                    {
                        Player1.CaravanSerais--;
                    }
                }
            }
    }
    public void PEF_pressed()
    {
        if (Game.Nturn % 2 == 0)
            {
                if(Player1.Money >= 300)
                {
                    Player1.Money-=300;
                    // rand is 1 to 4, so the poison works on a one-in-four chance. It removes
                    // Food/5 with integer division, so 203 food loses 40.
                    int rand = Random.Range(1,5);
                    if(rand==1)
                    {
                        Player2.Food-=Player2.Food/5;
                    }
                }
            }
            else
            {
                if(Player2.Money >= 300)
                {
                    Player2.Money-=300;
                    // Here rand is 1 to 3, so the chance is one in three.
                    int rand = Random.Range(1,4);
                    if(rand==1)
                    {
                        Player1.Food-=Player1.Food/5;
                    }
                }
            }
    }
}
