/*
 * Draws ownership markers over the map when the scene starts. For each land number in the two
 * players' three lists, it finds that number's slot in landNumbers and spawns a Red copy for
 * Player1 or a Blue copy for Player2 at the position of the players object in that same slot. The
 * players array must therefore be ordered like landNumbers. Each spawned marker is stored in cols
 * at the next free index.
 */
using UnityEngine;

public class Map : MonoBehaviour
{
    public GameObject[] players;
    /// <summary>
    /// Static, so it is shared by every Map instance. DrawAll sets it back to 0 when done, so the
    /// next scene load starts filling cols at index 0.
    /// </summary>
    static int counter=0;
    public GameObject Red;
    public GameObject Blue;
GameObject[] cols=new GameObject[46];
    /// <summary>
    /// A number's index here is its index into players. For example, land 12 sits at index 4, so
    /// its marker goes to players[4].
    /// </summary>
    int[] landNumbers = new int[]{
        1,
        2,
        9,
        10,
        12,
        13,
        14,
        15,
        17,
        18,
        20,
        21,
        22,
        23,
        25,
        26,
        27,
        28,
        29,
        30,
        33,
        34,
        35,
        36,
        37,
        41,
        42,
        43,
        44,
        45,
        46,
        49,
        50,
        51,
        52,
        53,
        54,
        55,
        57,
        58,
        59,
        60,
        61,
        62,
        63,
        64
    };
    void Start()
    {
        DrawAll();
    }

    void DrawAll()
    {
        for (int a = 0; a < Player1.LandsNumbers.Count; a++)
        {
            var index = Search(Player1.LandsNumbers[a]);
            // Only x and y come from the target; z is forced to 0 and no rotation is applied.
            cols[counter] =Instantiate(Red,new Vector3(players[index].transform.position.x,players[index].transform.position.y,0),Quaternion.identity);
            counter++;
        }
        for (int a = 0; a < Player2.LandsNumbers.Count; a++)
        {
            var index = Search(Player2.LandsNumbers[a]);
            cols[counter] = Instantiate(Blue, new Vector3(players[index].transform.position.x,players[index].transform.position.y,0), Quaternion.identity);
            counter++;
        }
        for (int a = 0; a < Player1.SLandsNumbers.Count; a++)
        {
            var index = Search(Player1.SLandsNumbers[a]);
            cols[counter] = Instantiate(Red, new Vector3(players[index].transform.position.x,players[index].transform.position.y,0), Quaternion.identity);
            counter++;
        }
        for (int a = 0; a < Player2.SLandsNumbers.Count; a++)
        {
            var index = Search(Player2.SLandsNumbers[a]);
            cols[counter] = Instantiate(Blue, new Vector3(players[index].transform.position.x,players[index].transform.position.y,0), Quaternion.identity);
            counter++;
        }
        for (int a = 0; a < Player1.VLandsNumbers.Count; a++)
        {
            var index = Search(Player1.VLandsNumbers[a]);
            cols[counter] =Instantiate(Red,new Vector3(players[index].transform.position.x,players[index].transform.position.y,0),Quaternion.identity);
            counter++;
        }
        for (int a = 0; a < Player2.VLandsNumbers.Count; a++)
        {
            var index = Search(Player2.VLandsNumbers[a]);
            cols[counter] = Instantiate(Blue, new Vector3(players[index].transform.position.x,players[index].transform.position.y,0), Quaternion.identity);
            counter++;
        }
        

        counter = 0;
    }
    //Searchs for array and returns it's position 
    int Search(int a)
    {
        // Linear scan returning the index of a in landNumbers, or 99 when a is not listed.
        for (int x = 0; x < landNumbers.Length; x++)
        {
            if (a == landNumbers[x])
            {
                return x;
            }
        }
        return 99;
    }
}
