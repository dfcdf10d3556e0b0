/*
 * Button handler that loads the scene at build index 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class anamenu : MonoBehaviour
{
    public void menu_Button()
    {
        SceneManager.LoadScene(0);
    }
}
