/*
 * Resolves one battle between the two players over a tile. Static fields carry the chosen tile,
 * its marker position, the mode and both soldier counts across scene loads. An even Game.Nturn is
 * Player1's turn and an odd one is Player2's. In attack mode the turn owner commits soldiers. An
 * AI Player2 defends at once, while a human opponent is asked next through this same scene in
 * defense mode. war then settles the fight, moves the tile and returns the survivors.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Attack : MonoBehaviour
{
    public Text PlayerInfo;
    public Text CurrentMod;
    public Text AorD;
    //determine attack or defense
    public Button A;
    public Button B;
    //selected object place to defense(if defense) and place to attack(if attack)
    public static float x = -10;
    public static float y = -10;
    public static string selectedplace;

    public GameObject selected;//show which place selected

    /// <summary>
    /// Static, so the mode survives the scene reload that hands the defense to the other human
    /// player; war sets it back to true when the battle ends.
    /// </summary>
    public static bool attack = true;//false if it is defense
    //value for attacking and defense soldier number
    public static int atacking = 0;
    /// <summary>
    /// Both counts are decremented round by round in war; whatever is left is added back to the
    /// winner's army.
    /// </summary>
    public static int defending = 0;
    public InputField Value;
    /// <summary>
    /// Set when the AI defended and scene 1 was already requested; this stops the end of
    /// AttackorDefense_Pressed from also loading the waiting scene.
    /// </summary>
    private bool aidefending = false;//extra false
    private int amount = 0;
    // Start is called before the first frame update
    void Start()
    {
        //object show what selected
        selected = Instantiate(selected, new Vector2(x, y), Quaternion.identity);
        if (attack == true)
        {
            if (Game.Nturn % 2 == 0)//turn check
            {
                PlayerInfo.text = "Player:1     Food:" + Player1.Food +"\n"+"Player Nation:"+Player1.R +"    Soldier:" + Player1.Soldier ;
            }
            else
            {
                PlayerInfo.text = "Player:2     Food:" + Player2.Food +"\n"+ "Player Nation:" + Player2.R + "    Soldier:" + Player2.Soldier ;
            }
            CurrentMod.text = "Attack = 1 Soldier use 4 Food";
            AorD.text = "Attack";
        }
        else
        {
            // In defense mode the stats shown are those of the side not owning the turn: on an
            // even turn Player2 defends.
            if (Game.Nturn % 2 == 0)//turn check
            {
                PlayerInfo.text = "Player:2     Food:" + Player2.Food + "\n" + "Player Nation:" + Player2.R + "    Soldier:" + Player2.Soldier ;
            }
            else
            {
                PlayerInfo.text = "Player:1     Food:" + Player1.Food + "\n" + "Player Nation:" + Player1.R + "    Soldier:" + Player1.Soldier ;
            }
            CurrentMod.text = "Defense = 1 Soldier use 2 Food";
            AorD.text = "Defense";
        }
    }
    void OnDestroy()
    {
        // Stores every player stat changed by the battle before the next scene reads it.
        Helper.SetValues();
        selected.transform.position = new Vector2(-10, -10);
    }

    // Update is called once per frame
    void Update()
    {
        if(attack==true)
        {
            B.interactable = true;
            isselect();//show the selected place
            // Game.AttackCount is raised by war and reset when a turn ends, so attacking stops
            // after four battles in a turn.
            A.interactable = Game.AttackCount < 4;
        }
        else
        {
            B.interactable = false;
        }
    }


    public void AttackorDefense_Pressed()//attack or defense when pressed to either button a and btton b
    {
        if (isselect())//check if a land is selected
        {

            // Any non-negative number passes here. Attacks also require more than zero, but a
            // defense may be 0.
            if (int.TryParse(Value.text, out amount) && amount >= 0)//get value from user and check input
            {
                if (attack == true)//attack
                {
                    if (Game.Nturn % 2 == 0)//turn
                    {
                        // An attack costs 4 food per soldier: sending 20 needs 20 soldiers and 80
                        // food.
                        if (Player1.Soldier >= amount && Player1.Food >= amount * 4 && amount > 0)//atcking
                        {
                            atacking = amount;//atcking value

                            if (Player2.isAI == true)//determine ai or playable
                            {
                                // The AI commits a third of its soldiers at 2 food each: 31
                                // soldiers send 10 and cost 20 food. Below 3 it fields 1 defender
                                // without deducting anything.
                                if (Player2.Soldier >= 3)//defender defense
                                {
                                    defending = Player2.Soldier / 3;
                                    Player2.Soldier -= defending;
                                    Player2.Food -= defending * 2;
                                }
                                else
                                {
                                    defending = 1;
                                }
                                Player1.Soldier -= atacking;
                                Player1.Food -= atacking * 4;
                                war(Player1.AD, Player2.DD, Player1.Unrest, Player2.Unrest);
                                UnityEngine.SceneManagement.SceneManager.LoadScene(1);
                                aidefending = true;
                            }
                            else
                            {
                                // Nothing is deducted yet; both sides pay in the defense branch
                                // once the opponent has entered defenders.
                                attack = false;//change to ask other player
                            }
                        }
                        else
                        {
                            CurrentMod.text = "Not Enough Soldier or Food";
                            return;
                        }
                    }
                    else
                    {

                        if (Player2.Soldier >= amount && Player2.Food >= amount * 4 && amount > 0)//atcking
                        {
                            atacking = amount;//atcking value
                            attack = false;//change to ask other player
                        }
                        else
                        {
                            CurrentMod.text = "Not Enough Soldier or Food";
                            return;
                        }
                    }
                }
                //defense mod
                else
                {

                    // On an even turn Player1 attacked and Player2 defends. Both sides' soldiers
                    // and food are deducted only here, just before war.
                    if (Game.Nturn % 2 == 0)
                    {
                        if (Player2.Soldier >= amount && Player2.Food >= amount * 2)//defense
                        {
                            defending = amount;
                            Player1.Soldier -= atacking ;
                            Player2.Soldier -= defending;
                            Player2.Food -= defending*2 ;
                            Player1.Food -= atacking * 4;
                            war(Player1.AD, Player2.DD, Player1.Unrest, Player2.Unrest);
                        }
                        else
                        {
                            CurrentMod.text = "Not Enough Soldier or Food";
                            return;
                        }
                    }
                    else
                    {
                        if (Player1.Soldier >= amount && Player1.Food >= amount * 2)
                        {
                            defending = amount;
                            Player2.Soldier -= atacking;
                            Player1.Soldier -= defending ;
                            Player2.Food -= atacking * 4;
                            Player1.Food -= defending*2 ;
                            war(Player2.AD, Player1.DD, Player2.Unrest, Player1.Unrest);
                        }
                        else
                        {
                            CurrentMod.text = "Not Enough Soldier or Food";
                            return;
                        }
                    }
                }
                Value.text = string.Empty;//clear box
                //2option in ai section
                if (Player2.isAI == true && (attack == false || AI.aiattacking == true))
                {
                    AI.aiattacking = false;
                    SceneManager.LoadScene(9);
                }
                else if (aidefending == false)//check if ai defending
                {
                    Waiting.currentscene = SceneManager.GetActiveScene().buildIndex;
                    UnityEngine.SceneManagement.SceneManager.LoadScene(10);//waitingScene
                }
                aidefending = false;//just avoid double loading
            }
            else
            {
                CurrentMod.text = "Enter a Value";
            }
        }
    }

    private void war(int ad, int dd,int au,int du)//war between 2 player soldier/starting from attacking
    {
        // Counts each battle toward the four-per-turn limit, whatever the outcome.
        Game.AttackCount++;
        bool fighting = true;
        while (fighting == true)
        {
            // Each side rolls 1 to 6 times its attack or defense value, minus 4 per unrest point.
            // For example, with ad 3, a roll of 4 and unrest 1, the attack roll is 3*4 - 1*4 = 8.
            int attackRoll = Random.Range(1, 7) * ad - au*4;
            int defenseRoll = Random.Range(1, 7) * dd-du*4;
            // On these tiles the defender adds dd once more. With dd 2, a roll of 5 and no unrest,
            // the defense roll is 10 + 2 = 12, which beats 8.
            if(selectedplace =="1" ||selectedplace =="2" || selectedplace == "9" || selectedplace =="10" || selectedplace =="17" ||
                selectedplace =="64" || selectedplace =="63" || selectedplace =="62" || selectedplace =="55" || selectedplace =="54")
            {//coast defending advantage
                defenseRoll += dd;
            }
            // The higher roll removes one soldier from the other side. A tie removes none and
            // rolls again.
            if (attackRoll > defenseRoll)
            {
                defending --;
                if (defending <= 0)//turn end
                {
                    selected.transform.position = new Vector2(-10, -10);
                    fighting = false;
                    if (Game.Nturn % 2 == 0)
                    {
                        // The attacker's surviving soldiers rejoin its army. The tile is moved out
                        // of each of the defender's normal, special and victory lists that
                        // contains it.
                        Player1.Soldier += atacking;//Player won

                        if (Player2.LandsNumbers.Contains(int.Parse(selectedplace)))//decide which land place taking;normal land
                        {
                            Player2.LandsNumbers.Remove(int.Parse(selectedplace));
                            Player1.LandsNumbers.Add(int.Parse(selectedplace));
                        }//special land
                        if (Player2.SLandsNumbers.Contains(int.Parse(selectedplace)))
                        {
                            Player2.SLandsNumbers.Remove(int.Parse(selectedplace));
                            Player1.SLandsNumbers.Add(int.Parse(selectedplace));
                        }//Victory land
                        if (Player2.VLandsNumbers.Contains(int.Parse(selectedplace)))
                        {
                            Player2.VLandsNumbers.Remove(int.Parse(selectedplace));
                            Player1.VLandsNumbers.Add(int.Parse(selectedplace));
                        }
                        // The winner gains one unrest; the loser loses one, but never below zero.
                        Player1.Unrest++;
                        if (Player2.Unrest > 0)
                        {
                            Player2.Unrest--;
                        }
                    }
                    else
                    {
                        Player2.Soldier += atacking;//Player won
                   
                        if (Player1.LandsNumbers.Contains(int.Parse(selectedplace)))
                        {
                            Player1.LandsNumbers.Remove(int.Parse(selectedplace));
                            Player2.LandsNumbers.Add(int.Parse(selectedplace));
                        }
                        if (Player1.SLandsNumbers.Contains(int.Parse(selectedplace)))
                        {
                            Player1.SLandsNumbers.Remove(int.Parse(selectedplace));
                            Player2.SLandsNumbers.Add(int.Parse(selectedplace));
                        }
                        if (Player1.VLandsNumbers.Contains(int.Parse(selectedplace)))
                        {
                            Player1.VLandsNumbers.Remove(int.Parse(selectedplace));
                            Player2.VLandsNumbers.Add(int.Parse(selectedplace));
                        }
                        Player2.Unrest++;
                        if (Player1.Unrest > 0)
                        {
                            Player1.Unrest--;
                        }
                    }
                    selectedplace = null;//unselect
                    // The attack flag still says whose view this is. When the AI defended, attack
                    // is still true and the text speaks to the attacker; after a human defense it
                    // is false and the text speaks to the defender.
                    CurrentMod.text = attack == true ? "You Won!" : "You Lost!";
                    attack = true;//defense sec end
                }
            }
            // Not an else: after the tile changes hands, attackRoll was higher, so this block is
            // skipped.
            if(attackRoll<defenseRoll)//opposite from first
            {  
                atacking --;
                if (atacking <= 0)
                {
                    fighting = false;
                    if (Game.Nturn % 2 == 0)
                    {
                        // Surviving defenders rejoin the defending army; the attacking soldiers
                        // are lost.
                        Player2.Soldier += defending;
                    }
                    else
                    {
                        Player1.Soldier += defending;
                    }
                    CurrentMod.text = attack == true ? "You Lost!" : "You Won!";
                    attack = true;
                }
            }
        }
    }
    public void Back_Pressed()//Back
    {
        // During an AI Player2's odd turn, Back returns to the AI scene instead of the main game
        // scene.
        if(Player2.isAI == true && Game.Nturn %2 == 1)
        {
            SceneManager.LoadScene(9);
        }
        else
        {
            SceneManager.LoadScene(1);
        }
    }
    private bool isselect()//check is a land selected
    {
        // An AI attack has already fixed its target, so no click is needed.
        if(AI.aiattacking == true)
        {
            return true;
        }
        // The clicked object's name is parsed as a tile number and must be accepted by
        // Helper.searchforp1 or searchforp2 for the turn owner; only then is the marker moved to
        // the stored x and y.
        if (selectedplace != null)
        {
            if (Game.Nturn % 2 == 0)
            {
                if (Helper.searchforp1(int.Parse(selectedplace)))//in land array is to check if place is our place
                {
                    selected.transform.position = new Vector2(x, y);
                    return true;
                }
            }
            else if (Helper.searchforp2(int.Parse(selectedplace)))//in land array is to check if place is our place
            {
                selected.transform.position = new Vector2(x, y);
                return true;

            }
        }
      return false;
    }

    
}
