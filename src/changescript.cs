using UnityEngine;
using UnityEngine.SceneManagement;

public class changescript : MonoBehaviour
{
    public void scenechange(int sceneindex)//change scene from main menu
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene(sceneindex);
    }
}
