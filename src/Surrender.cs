/*
 * Shows the winner as soon as the scene starts, chosen by turn parity, then calls Reset.Res.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Surrender : MonoBehaviour
{
    public Text Sur;
    // Use this for initialization
       void Start()
    {
        if (Game.Nturn % 2 == 0)
            Sur.text = "PLAYER2 WON!!!";
        else
            Sur.text = "PLAYER1 WON!!!";
        Reset.Res();
    }
}
