/*
 * Runs the tech shop for whichever player the turn parity selects: an even Game.Nturn means
 * Player1 and an odd one means Player2. Update redraws every price label and the money line each
 * frame. It enables the two cost-lowering buttons only while the cost is above its floor. Each
 * press handler charges the current tech cost TC from Money and applies one upgrade; with too
 * little money it does nothing. Escape loads the Game scene, 1, and OnDestroy calls Helper.SetValues
 * whenever this object is destroyed.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Tech : MonoBehaviour {
    /// <summary>
    /// Every upgrade is priced at the same TC, so all six labels show the same number.
    /// </summary>
    public Text Info,LTC,UA, UD, UF, UG,LBC;
    public Button BTC,BBC;
	// Use this for initialization
	   void Start () {
    }
       void OnDestroy()
    {
        Helper.SetValues();
    }
    // Update is called once per frame
       void Update () {
        if (Game.Nturn % 2 == 0)
        {
            LTC.text ="Lower Tech Cost:"+ Player1.TC;
            UA.text ="Upgrade Attack Cost:"+ Player1.TC;
            UD.text ="Upgrade Defend Cost:"+ Player1.TC;
            UF.text = "Upgrade Food Gain Cost:" + Player1.TC;
            UG.text ="Upgrade Gold Cost:"+ Player1.TC;
            LBC.text = "Lower Build Cost:" + Player1.TC;
            Info.text = "P1\n     "+Player1.Money+"\nTech Cost:"+Player1.TC;
            // Lowering tech cost is offered only while TC is above 500. For example, at 600 one
            // purchase brings it to 500 and disables the button.
            if(Player1.TC>500)
                BTC.interactable = true;
            else
                BTC.interactable = false;
            // Build-cost purchases stop once BC reaches 30 or less. From 50, two purchases reach
            // 30: at 40 the button is still enabled, and at 30 it is disabled.
            if (Player1.BC > 30)
                BBC.interactable = true;
            else
                BBC.interactable = false;
        }
        else
        {
            LTC.text = "Lower Tech Cost:" + Player2.TC;
            UA.text = "Upgrade Attack Cost:" + Player2.TC;
            UD.text = "Upgrade Defend Cost:" + Player2.TC;
            UF.text = "Upgrade Food Gain Cost:" + Player2.TC;
            UG.text = "Upgrade Gold Cost:" + Player2.TC;
            LBC.text ="Lower Build Cost:"+ Player2.TC;
            Info.text = "P2\n     " + Player2.Money + "\nTech Cost:" + Player2.TC;
            if (Player2.TC > 500)
                BTC.interactable = true;
            else
                BTC.interactable = false;
            if (Player2.BC > 30)
                BBC.interactable = true;
            else
                BBC.interactable = false;
        }

        // Purchases already changed the static player fields directly, so leaving with Escape
        // keeps them.
        if (Input.GetKeyDown(KeyCode.Escape))
        { SceneManager.LoadScene(1); }

    }
    /// <summary>
    /// Money is checked against the price before TC drops, so the player pays the old cost. For
    /// example, Money 700 and TC 600 leave Money at 100 and TC at 500.
    /// </summary>
    public void LTC_pressed()
    {
        if (Game.Nturn % 2 == 0)
        {
            if (Player1.Money >= Player1.TC)
            {
                Player1.Money -= Player1.TC;
                Player1.TC -= 100;
            }
        }
        else
        {
            if (Player2.Money >= Player2.TC)
            {
                Player2.Money -= Player2.TC;
                Player2.TC -= 100;
            }
        }
    }
    /// <summary>
    /// Attack and defence upgrades add 2 each, while food and gold gain upgrades add 1.
    /// </summary>
    public void  UA_pressed()
    {
        if (Game.Nturn % 2 == 0)
        {
            if (Player1.Money >= Player1.TC)
            {
                Player1.Money -= Player1.TC;
                Player1.AD += 2;
            }
        }
        else
        {
            if (Player2.Money >= Player2.TC)
            {
                Player2.Money -= Player2.TC;
                Player2.AD += 2;
            }
        }
    }
    public void UF_pressed()
    {
       if (Game.Nturn % 2 == 0)
        {
            if (Player1.Money >= Player1.TC)
            {
                Player1.Money -= Player1.TC;
                Player1.FG += 1;
            }
        }
        else
        {
            if (Player2.Money >= Player2.TC)
            {
                Player2.Money -= Player2.TC;
                Player2.FG += 1;
            }
        }
    }
    public void UD_pressed()
    {
        if (Game.Nturn % 2 == 0)
        {
            if (Player1.Money >= Player1.TC)
            {
                Player1.Money -= Player1.TC;
                Player1.DD += 2;
            }
        }
        else
        {
            if (Player2.Money >= Player2.TC)
            {
                Player2.Money -= Player2.TC;
                Player2.DD += 2;
            }
        }
    }
    public void UG_pressed()
    {
        if (Game.Nturn % 2 == 0)
        {
            if (Player1.Money >= Player1.TC)
            {
                Player1.Money -= Player1.TC;
                Player1.GG += 1;
            }
        }
        else
        {
            if (Player2.Money >= Player2.TC)
            {
                Player2.Money -= Player2.TC;
                Player2.GG += 1;
            }
        }
    }
    /// <summary>
    /// Each purchase cuts BC by 10; the floor of 30 is enforced only through Update disabling BBC.
    /// </summary>
    public void LBC_pressed()
    {
        if (Game.Nturn % 2 == 0)
        {
            if (Player1.Money >= Player1.TC)
            {
                Player1.Money -= Player1.TC;
                Player1.BC -= 10;
            }
        }
        else
        {
            if (Player2.Money >= Player2.TC)
            {
                Player2.Money -= Player2.TC;
                Player2.BC -= 10;
            }
        }
    }
}
