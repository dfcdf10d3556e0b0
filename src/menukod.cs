/*
 * Menu buttons: play loads scene 1 and resets the static lives, time scale and score; quit exits
 * the application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class menukod : MonoBehaviour
{
    public void playbutton()
    {
        SceneManager.LoadScene(1);
        spawn_kontrol.candegeri = 3;
        Time.timeScale = 1f;
        skor.skor1 = 0;
    }
    public void quit_button()
    {
        Application.Quit();
    }
}
