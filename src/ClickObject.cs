/*
 * Turns a left click on a map tile into the attack selection. It casts a ray up to 100 units from
 * the main camera through the mouse. The hit object's name becomes Attack.selectedplace, and its x
 * and y become the marker position; Attack.isselect later validates them.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ClickObject : MonoBehaviour
{
    // Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            RaycastHit hitinfo;//shows to user seleceted place
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            if (Physics.Raycast(ray, out hitinfo, 100.0f) && hitinfo.transform != null )
            {
                Attack.selectedplace = hitinfo.transform.gameObject.name;
                Attack.x = hitinfo.transform.position.x;
                Attack.y = hitinfo.transform.position.y;
            }
        }
    }

}
