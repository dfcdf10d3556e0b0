/*
 * Button handler that exits the application through Application.Quit.
 */
using UnityEngine;

public class quit : MonoBehaviour
{
    public void quit_button()
    {
        Application.Quit(); 
    }
}
