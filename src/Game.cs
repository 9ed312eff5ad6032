/*
 * Main turn scene. Start loads the shared state and the turn number, then shows the turn owner's
 * stats and flag; the display is skipped on an AI Player2's turn. EndTurn_Pressed applies the
 * unrest check, pays income to the player who moves next, advances the turn, resets the attack
 * count and checks for a winner. OnDestroy saves the state and Nturn for the next scene to read.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Game : MonoBehaviour
{
    bool game = true;
    public static int Nturn;//number of turn
    public static int AttackCount;
    public Sprite RedFlag;//curretn player sprite
    public Sprite BlueFlag;
    public Image common;//for Flag
    public Text Info;
    public Button T;//prevent a bug
    // Start is called before the first frame update
    void Start()
    {
        T.interactable = false;
        Helper.getAI();//endturn bug and wit
        //setting
        Helper.GetValues();
        // PlayerPrefs.GetInt returns 0 when the key is missing, so a fresh game starts on
        // Player1's turn.
        Nturn = PlayerPrefs.GetInt("Nturn");
        if (Nturn % 2 == 0)
        {
            Info.text = "P1" + "\n" + "       " + Player1.Money + "\n" + "       " + Player1.Food + "\n" + "       " + Player1.Soldier;
            common.sprite = RedFlag;
        }
        else
        {
            if (Player2.isAI == false)
            {
            Info.text = "P2" + "\n" + "       " + Player2.Money + "\n" + "       " + Player2.Food + "\n" + "       " + Player2.Soldier;
            common.sprite = BlueFlag;
            }
        }
    }
    private void Awake()
    {

    }
    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            UnityEngine.SceneManagement.SceneManager.LoadScene(0);
        }
    }
    void OnDestroy()
    {
        Helper.SetValues();//setting values for next use
        PlayerPrefs.SetInt("Nturn", Nturn);
    }
    public void EndTurn_Pressed()//endclicked
    {
        checkunrest();
        Waiting.currentscene = SceneManager.GetActiveScene().buildIndex;
        //calculation food and money by conditions
        if (Nturn % 2 == 0)
        {
            // Income goes to the player about to move. With 5 lands, 2 farms, FG 2 and unrest 1,
            // food rises by (5+12)*2 - 1*2*4 = 26. With 1 caravanserai, 2 special lands and GG 2,
            // money rises by (5+4)*3*2 + 2*12*2 - 1*2*15 = 72. Each victory land adds 10 soldiers.
            Player2.Food = Player2.Food + ((Player2.LandsNumbers.Count + Player2.Farms*6)* Player2.FG) - Player2.Unrest*Player2.FG*4;
            Player2.Money = Player2.Money + (((Player2.LandsNumbers.Count+Player2.CaravanSerais*4) * 3* Player2.GG)+Player2.SLandsNumbers.Count*12* Player2.GG) - (Player2.Unrest*Player2.GG*15);
            Player2.Soldier += Player2.VLandsNumbers.Count * 10;
        }
        else
        {
            Player1.Food = Player1.Food + ((Player1.LandsNumbers.Count+Player1.Farms * 6)* Player1.FG) - Player1.Unrest*Player1.FG * 4;
            Player1.Money = Player1.Money + (((Player1.LandsNumbers.Count+Player1.CaravanSerais * 4) *3* Player1.GG)+Player1.SLandsNumbers.Count * 12*Player1.GG) - (Player1.Unrest*Player1.GG*15);
            Player1.Soldier += Player1.VLandsNumbers.Count * 10;
        }
        //next


        Nturn++;
        AttackCount = 0;
        // Game over overwrites Nturn with 0 if Player1 has no tiles of any kind, or 1 if Player2
        // has none. If both are empty, the later check leaves 1.
        checkwinning();
        if(game == false)
        {
            SceneManager.LoadScene(5);

        }
        else if(Player2.isAI == false)//next
        {
            SceneManager.LoadScene(10);                        
        }
        else if(Player2.isAI == true && Nturn%2 == 1)//go ai scene if your turn come
        {
            SceneManager.LoadScene(9);
        }
    }
    private void  checkwinning()//check if a player lost all lands
    {
        if (Player1.LandsNumbers.Count ==0 && Player1.SLandsNumbers.Count == 0 && Player1.VLandsNumbers.Count == 0)
        {
            Nturn = 0;
            game = false;//gameover
        }
        if(Player2.LandsNumbers.Count == 0 && Player2.SLandsNumbers.Count == 0 && Player2.VLandsNumbers.Count == 0)
        {
            Nturn = 1;
            game = false;//gameover

        }

    }
    private void checkunrest()//checking unrest if it houppen land switch to other player
    {
        if (Nturn % 2 == 0)//turn check
        {
            // The chance of losing a tile grows with unrest. Unrest 2 gives x = 100/10 = 10, so y
            // in 0..9 is 0 one time in 10. Unrest 4 gives 1 in 5. From unrest 20 on, x is 1 or 0,
            // so y is always 0 and a tile is lost.
            int x = Player1.Unrest*5;//desite card mod
            if (x != 0)//preventing zero division
            {
                x = 100 / x;
            }
            int y = Random.Range(0, x);
            if (y == 0 && Player1.Unrest > 0 && Player1.LandsNumbers.Count > 0)
            {
                int pos = 0;
                // Only normal lands can be lost. Random tile numbers from 0 to 64 are drawn until
                // one owned by the player is found.
                while (!Player1.LandsNumbers.Contains(pos))
                {
                    pos = Random.Range(0, 65);//find P1 Land
                }
                Player1.LandsNumbers.Remove(pos);//switch player
                Player2.LandsNumbers.Add(pos);
            }
            // Unrest falls by one each end of turn, after the loss check.
            if (Player1.Unrest > 0)
            {
                Player1.Unrest--;//unrest dimiss
            }

        }
        else//opposite
        {
            int x = Player2.Unrest*5;
            if (x != 0)//preventing zero division
            {
                x = 100 / x;
            }
            int y = Random.Range(0, x);
            if (y == 0 && Player2.Unrest > 0 && Player2.LandsNumbers.Count > 0)
            {
                int pos = 0;
                while (!Player2.LandsNumbers.Contains(pos))
                {
                    pos = Random.Range(0, 65);
                }
                Player2.LandsNumbers.Remove(pos);
                Player1.LandsNumbers.Add(pos);
            }
            if (Player2.Unrest > 0)
            {
                Player2.Unrest--;
            }
        }
    }
}
