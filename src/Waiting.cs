/*
 * Resumes a paused game by reloading the scene index stored in currentscene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Waiting : MonoBehaviour
{
	public   static int currentscene;

	public void Confirm_Pressed()
    {
        SceneManager.LoadScene(currentscene);
    }
}
