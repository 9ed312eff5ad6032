/*
 * Plays Player2's whole turn in one pass when the scene starts: it adds a start bonus, loads the
 * shared state, runs sabotage, shopping, building and three attack attempts, and then stores the
 * state again. The three cached fields are snapshots of Player2's food, the food needed to attack
 * with every soldier, and its money. Each decision step reads only these snapshots, so Calculate
 * runs between the steps to refresh them.
 */
using UnityEngine;
using UnityEngine.UI;

public class AI : MonoBehaviour
{
    public Text Info;
    public Button Confirm;
    float food = Player2.Food;
    float attackFood = Player2.Soldier*4;
    /// <summary>
    /// Money is an int, so the division truncates before the float is stored: 650 money gives 6,
    /// and a check such as moneyInHundreds &gt; 6 needs at least 700.
    /// </summary>
    float moneyInHundreds = Player2.Money/100;
    public static bool aiattacking = false;
    // Start is called before the first frame update
    void Start()
    {// add bonus for start
        Player2.Soldier += 30;
        Player2.Food += 60;
        Player2.Money += 300;
        Confirm.interactable = false;
        //set calculate
        Helper.GetValues();
        Game.Nturn = PlayerPrefs.GetInt("Nturn");

        //play
        Calculate();
        Sabotage();
        Calculate();
        Shop();
        Calculate();
        Build();
        Calculate();
        Attacking();
        Calculate();
        Attacking();
        Calculate();
        Attacking();
        EndTurn();

        Helper.SetValues();
    }
    void OnDestroy()
    {
        PlayerPrefs.SetInt("Nturn", Game.Nturn);
    }
    void EndTurn()
    {
        Info.text += "\nAI Turn is Over";
        Confirm.interactable = true;
    }
    void Sabotage()
    {
        // Lowers its own unrest for 250 only while unrest is above 1, then recomputes. For
        // example, 700 money and unrest 2 leave 450 money, which gives moneyInHundreds 4; that
        // still passes the next check, and paying 300 leaves 150.
        if (Player2.Unrest>1 && Player2.Money >= 250)
        {
            Player2.Money -= 250;
            Player2.Unrest--;
            Calculate();
        }
        if(moneyInHundreds>3)
        {
            Player1.Unrest++;
            Player2.Money -= 300;
        }
    }
    void Attacking()
    {
        if(Game.AttackCount<4)
        {
            int soldiers = 0;
            // The share of soldiers sent depends on food against the food needed to attack with
            // all of them. With 1000 food and 100 soldiers the ratio is 1000/400 = 2.5, so 75
            // soldiers attack.
            if(food/attackFood>2)
            {
                soldiers = Player2.Soldier*3/4;
            }
            else if(food/attackFood>1.5)
            {
                soldiers = Player2.Soldier /2;
            }
            else if(Player2.Food > 800 && Player2.Soldier > 100)
            {
                soldiers = Player2.Soldier /4;
            }
            if(soldiers>0 && Player1.LandsNumbers.Count + Player1.SLandsNumbers.Count + Player1.VLandsNumbers.Count > 0)//decisiong to attack
            {
                Info.text += "\nAI Decided to Attack";
                //set place
                int land = 0;
                // Draws tile numbers from 0 to 64, because the int Random.Range excludes its upper
                // bound, until Helper.searchforp2 accepts one; tile 0 is tested first.
                while (!Helper.searchforp2(land))
                {
                    land = Random.Range(0,65);//could be optimized
                }
                // The column is land % 8 and the row is (land - 1) / 8, and C# division truncates
                // toward zero. Tile 10 uses ObjectX[2] and ObjectY[1]; tile 0 uses ObjectX[0] and
                // ObjectY[0].
                Attack.x = Helper.ObjectX[land% 8];
                Attack.y = Helper.ObjectY[(land - 1) / 8];
                Attack.selectedplace = land.ToString();
                // Opens the attack scene in defense mode, so the human player enters defenders
                // against Attack.atacking.
                Attack.attack = false;//mod setting
                //set value
                Attack.atacking = soldiers;
                aiattacking = true;
                soldiers = 0;
                //transfer to attack page
                UnityEngine.SceneManagement.SceneManager.LoadScene(7);
            }
        }

    }
    void Build()
    {
        //ai thinking
        Info.text += "\nAI Thinking";
        if (Player2.BC == 50)
        {
            if (moneyInHundreds > 6)
            {
                int x = Random.Range(0, 2);
                if (x == 0)//finish processs
                {
                    Player2.Money -= 500;
                    Player2.CaravanSerais++;
                }
                else if (x == 1)
                {
                    Player2.Money -= 500;
                    Player2.CaravanSerais++;
                }
            }
        }
        else if (Player2.BC == 80)
        {
            if (moneyInHundreds > 10)
            {
                int x = Random.Range(0, 2);
                if (x == 0)
                {
                    Player2.Money -= 800;
                    Player2.CaravanSerais++;
                }
                else if (x == 1)
                {
                    Player2.Money -= 800;
                    Player2.CaravanSerais++;
                }
            }
        }

    }
    void Shop()
    {
        Info.text = "AI Turn Just Began";//get ready
        //shopping(using macroeconomic)
        if (food/attackFood <= 0.5)
        {
            Player2.Food += Player2.Money/5;
            Player2.Money = 0;
        }
        else if (food / attackFood < 1)
        {
            //buy food if money is enough
            if(Player2.Money> Player2.Soldier / 2*5)
            {
                Player2.Money -= Player2.Soldier / 2 * 5;
                Player2.Food += Player2.Soldier / 2;
            }
        }
        else if(food / attackFood > 2)
        {
            Player2.Soldier += Player2.Money/10;
            Player2.Money = 0;
        }
        else if (food / attackFood > 1.5)
        {
            Player2.Soldier += Player2.Money/2/10;
            Player2.Money -=Player2.Money / 2;
        }
    }
    void Calculate()
    {
        //RECALCULATE
       food = Player2.Food ;
        attackFood = Player2.Soldier*4;
        moneyInHundreds = Player2.Money / 100;
    }
}
