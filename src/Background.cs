/*
 * Shows the map design for the nation of the player whose turn it is. On start it spawns one of
 * four prefabs at z = 8: "Balrok", "Cast" and "Buldan" each have their own prefab, and any other
 * nation name gets the special prefab. cb keeps the spawned instance.
 */
using UnityEngine;

public class Background : MonoBehaviour
{
    public GameObject buldan;
    public GameObject balrok;
    public GameObject cast;
    public GameObject special;
    private GameObject cb;
    // Start is called before the first frame update
    void Start()
    {
        objects(); // nation maps activeted one of  the prefab is gibing nation design
    }
    public void objects()
    {
        // An even Nturn is Player1's turn, as elsewhere in the game.
        if (Game.Nturn % 2 == 0)
        {
            Debug.Log("P1");
            if (Player1.R == "Balrok")
            {
                Debug.Log("b");
                cb = Instantiate(balrok, new Vector3(0, 0, 8), Quaternion.identity);
            }
            else if (Player1.R == "Cast")
            {
                cb = Instantiate(cast, new Vector3(0, 0, 8), Quaternion.identity);
            }
            else if (Player1.R == "Buldan")
            {
                cb = Instantiate(buldan, new Vector3(0, 0, 8), Quaternion.identity);
            }
            else
            {
                // Any nation string not matched above, including an empty one, falls back to the
                // special prefab.
                cb = Instantiate(special, new Vector3(0, 0, 8), Quaternion.identity);
            }
        }
        else
        {
            if (Player2.R == "Balrok")
            {
                cb = Instantiate(balrok, new Vector3(0, 0, 8), Quaternion.identity);
            }
            else if (Player2.R == "Cast")
            {
                cb = Instantiate(cast, new Vector3(0, 0, 8), Quaternion.identity);
            }
            else if (Player2.R == "Buldan")
            {
                cb = Instantiate(buldan, new Vector3(0, 0, 8), Quaternion.identity);
            }
            else
            {
                cb = Instantiate(special, new Vector3(0, 0, 8), Quaternion.identity);
            }
        }
    }

}
