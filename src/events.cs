/*
 * Random event scene. Awake picks one of four events before Start runs, so ei is set when Start
 * reads the texts. Start loads both players' food, soldiers and money and the turn number from
 * PlayerPrefs, then shows the event. Update disables the accept button if the current player
 * cannot pay. Accepting applies the event to that player and returns to scene 1; declining just
 * returns. OnDestroy writes the six values back.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class events : MonoBehaviour
{
    /// <summary>
    /// Index ei picks from eit and b1t, so both lists must keep four aligned entries matching
    /// Random.Range(0, 4), which gives 0 to 3.
    /// </summary>
    public Text eventinfo;
    public Text b1text;
    public Text b2text;
    public Button button1;
    public Button button2;

    //current turn
    int t;
    //choosing random event
    int ei;
    //descriptions for event
    List<string> eit = new List<string>
    {
        "You see transporters in your country they are carrying 100 food and 200 money but they are protecting by soldiers(You will lose 50 soldier)",
        "Stranger merchants wants to trade with you but this could be risky,You can earn 250 money or lose 250 money",
        "Your merchants attacked by looters if you protect them you will lose 80 soldier but earn 850 money",
        "A merchant offers you 1000 money but ask 200 food",
    };
    //button texts
    List<string> b1t = new List<string>
    {
        "Attack",
        "Risk It",
        "Protect",
        "Trade"
    };

    // Start is called before the first frame update
    void Start()
    {//getting variables
        // Reads stats under the same keys that OnDestroy writes.
        Player2.Food = PlayerPrefs.GetInt("Player2.Food");
        Player1.Food = PlayerPrefs.GetInt("Player1.Food");

        Player2.Soldier = PlayerPrefs.GetInt("Player2.Soldier");
        Player1.Soldier = PlayerPrefs.GetInt("Player1.Soldier");

        Player2.Money = PlayerPrefs.GetInt("Player2.Money");
        Player1.Money = PlayerPrefs.GetInt("Player1.Money");

        t = PlayerPrefs.GetInt("Nturn");
        //desription and button text setting
        eventinfo.text = eit[ei];
        // The decline button always reads "Dont"; only the accept label changes with the event.
        b1text.text = b1t[ei];
        b2text.text = "Dont";
        button1.interactable = true;

    }
    private void Awake()
    {
    //getting random
        ei = Random.Range(0,4);
        
    }
    // Update is called once per frame
    void Update()
    {
        // Disables accept when the current player cannot pay the event's cost: 50 soldiers, 80
        // soldiers or 200 food. Event 1 has no cost check. Update never re-enables the button;
        // Start enables it once.
        if(ei == 0)
        {
            if(t % 2 == 0)//preventing bug
            {
                if(Player1.Soldier<50)
                {
                    button1.interactable = false;
                }
            }
            else
            {
                if (Player2.Soldier < 50)
                {
                    button1.interactable = false;
                }
            }
        }
        else if (ei == 2)
        {
            if (t % 2 == 0)
            {
                if (Player1.Soldier < 80)
                {
                    button1.interactable = false;
                }
            }
            else
            {
                if (Player2.Soldier < 80)
                {
                    button1.interactable = false;
                }
            }
        }
        else if (ei == 3)
        {
            if (t % 2 == 0)
            {
                if (Player1.Food < 200)
                {
                    button1.interactable = false;
                }
            }
            else
            {
                if (Player2.Food < 200)
                {
                    button1.interactable = false;
                }
            }
        }
    }
    void OnDestroy()
    {
        // Only food, money and soldiers are written back; the events change nothing else.
        PlayerPrefs.SetInt("Player2.Food", Player2.Food);
        PlayerPrefs.SetInt("Player1.Food", Player1.Food);

        PlayerPrefs.SetInt("Player2.Money", Player2.Money);
        PlayerPrefs.SetInt("Player1.Money", Player1.Money);

        PlayerPrefs.SetInt("Player2.Soldier", Player2.Soldier);
        PlayerPrefs.SetInt("Player1.Soldier", Player1.Soldier);
    }

    //button predcess of events

    public  void button1pressed()
    {
        // t has the same parity rule as Game.Nturn: even applies the event to Player1, odd to
        // Player2.
        if(ei == 0)
        {
            if(t %2== 0)
            {
                Player1.Food += 100;
                Player1.Money += 200;
                Player1.Soldier -= 50;
            }
            else
            {
                Player2.Food += 100;
                Player2.Money += 200;
                Player2.Soldier -= 50;
            }
        }
        else if(ei == 1)
        {
            if(t%2== 0)
            {
                // Random.Range(0, 2) yields 0 or 1, so the gain and the loss of 250 are equally
                // likely.
                int x = Random.Range(0, 2);
                if (x % 2 == 0)
                {
                    Player1.Money += 250;
                }
                else
                {
                    Player1.Money -= 250;
                }

            }
            else
            {
                int x = Random.Range(0, 2);
                if (x % 2 == 0)
                {
                    Player2.Money += 250;
                }
                else
                {
                    Player2.Money -= 250;
                }
            }
        }
        else if(ei == 2)
        {
            if (t % 2 == 0)
            {
                Player1.Money += 850;
                Player1.Soldier -= 80;
            }
            else
            {
                Player2.Money += 850;
                Player2.Soldier -= 80;
            }
        }
        else if(ei == 3)
        {
            if (t % 2 == 0)
            {
                Player1.Food -= 200;
                Player1.Money += 1000;
            }
            else
            {
                Player2.Food -= 200;
                Player2.Money += 1000;
            }
        }
        // Loading scene 1 destroys this object, and OnDestroy saves the changed values.
        SceneManager.LoadScene(1);//go back
    }
    public void button2presssed()
    {
        SceneManager.LoadScene(1);
    }
}
