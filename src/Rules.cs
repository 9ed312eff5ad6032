/*
 * Shows five rule pages one at a time with next and previous buttons, and marks the rules as read
 * as soon as the scene opens.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Rules : MonoBehaviour
{
    public Text t;
    private int page=0;
    public Button n;
    public Button p;
    /// <summary>
    /// Five pages, indexes 0 to 4. The bound 4 in Update, n_pressed and p_pressed depends on this
    /// count.
    /// </summary>
    private List<string> texts = new List<string>{
        "NATIONS:\n1-Every nation has special abilities \n2-Nation abilities are (money gaining, food gaining,..) ranked by '*'\n3-Balrok is Aggressive, Balrok can earn more food than others but building is too expensive\n4-Cast is Defensive, Cast can earn more gold than others and building is not much expensive\n5-Buldan is Balanced, Buldan is late game nation and building is cheaper than others",
        "SHOP:\n1-You can buy 1 food with 5 money\n2-You can buy 1 soldier with 10 money",
        "ATTACK:\n1-You are using 4 food when attacking with 1 soldier\n2-You are using 2 food when defending with 1 soldier\n3-You can only attack 4 time in a single turn\n4-When you capture a province you are gaining 1 unrest\n5-Unrest is effecting your food gaining, money gaining and also your attacking dices\n6-When you attack your enemy your attacking ability and your dice are multiplying(same for defending) its happening for every single soldier\n7-If someone wins the war winner gets their soldier left from war\n8-In map places with 'D' are Desert and they are giving more money than Lands 'L' but they are not giving any food\n9-And places with 'V' are Villages and they are giving soldier\n10-When you fight in places with 'W' are Winter and defenders are more powerfull",
        "BUILD:\n1-If you build market you will gain more money\n2-If you build farm you will gain more food",
        "SABOTAGE:\n1-You can decrease your unrest\n2-You can boost your enemy's unrest\n3-You can try to destroy enemy farms or markets\n4-You can try to poison your enemy's %20 of food"
    };

    void Update ()
    {
        // Runs every frame: buttons are disabled at either end and the text is refreshed from
        // page, so the button handlers only change the index.
        if(page==0)
        {
            p.interactable=false;
        }
        else
        {
            p.interactable=true;
        }
        if(page==4)
        {
            n.interactable=false;
        }
        else
        {
            n.interactable=true;
        }
        t.text=texts[page];
        if(Input.GetKeyDown(KeyCode.Escape)){
            // Escape loads build scene index 0.
            SceneManager.LoadScene(0);
        }
    }
    void Start()
    {
        // Sets and saves the flag on open, so later getrule calls return true even after a brief
        // visit.
        StartSc.isruleslearned=true;
        Helper.setrule();
    }
    public void n_pressed()
    {
        // Clamped to 0..4 so texts[page] stays in range.
        if(page<4)
        {
            page++;
        }
    }
    public void p_pressed()
    {
        if(page>0)
        {
            page--;
        }
    }
}
