/*
 * Lets the acting player (even Game.Nturn is Player1, odd is Player2) buy food at 5 money each and
 * soldiers at 10 each from two input fields. Stats are shown every frame and saved when the scene
 * is left.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Shop : MonoBehaviour
{
    public Text Info;
    public InputField Food;
    public InputField Soldier;
    private int fvar;
    private int svar;
    private bool fok;
    private bool sok;
    public void Buy_Pressed()
    {
        // A failed parse leaves the count at 0 and the ok flag false, so that purchase is skipped.
        fok= int.TryParse(Food.text,out fvar);
        sok= int.TryParse(Soldier.text,out svar);
        if (Game.Nturn % 2 == 0)
        {
            // Food is paid first, so the soldier check sees the reduced money. With 100 money, 10
            // food costs 50 and 5 soldiers then take the remaining 50.
            if (Player1.Money>=fvar*5 && fok && fvar > 0)
            {
                Player1.Money -=System.Convert.ToInt32(Food.text)*5;
                Player1.Food +=System.Convert.ToInt32(Food.text);
            }
            if(Player1.Money>=svar*10 && sok && svar > 0)
            {
                Player1.Money -=System.Convert.ToInt32(Soldier.text)*10;
                Player1.Soldier +=System.Convert.ToInt32(Soldier.text);
            }
        }
        if (Game.Nturn % 2 == 1)
        {
             if (Player2.Money>=fvar*5 && fok && fvar > 0)
            {
                Player2.Money -=System.Convert.ToInt32(Food.text)*5;
                Player2.Food +=System.Convert.ToInt32(Food.text);
            }
            if(Player2.Money>=svar*10 && sok && svar > 0)
            {
                Player2.Money -=System.Convert.ToInt32(Soldier.text)*10;
                Player2.Soldier +=System.Convert.ToInt32(Soldier.text);
            }
        }
    }

    void Update()
    {
        if (Game.Nturn % 2 == 0)
        {

            Info.text = "P1" + "\n     "+ Player1.Money + "\n     " + Player1.Food + "\n     " + Player1.Soldier;
        }
        else
        {
            Info.text = "P2" + "\n     "+Player2.Money + "\n     " + Player2.Food + "\n     " + Player2.Soldier;
        }
        if(Input.GetKeyDown(KeyCode.Escape)){
            SceneManager.LoadScene(1);
        }
    }
    void OnDestroy()
    {
        // Saving here keeps purchases when Escape loads scene index 1.
        Helper.SetValues();
    }
}
