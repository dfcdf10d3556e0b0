using UnityEngine;
using UnityEngine.SceneManagement;
public class menukod : MonoBehaviour
{
    public void playbutton()
    {
        // Loads the scene at build index 1 in the build settings.
        SceneManager.LoadScene(1);
    }
    public void quit_button()
    {
        Application.Quit();
    }
}
