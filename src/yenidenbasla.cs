/*
 * Restarts the current scene and resets the static lives, time scale and score, which a scene
 * reload alone does not reset.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class yenidenbasla : MonoBehaviour
{
    public void YenidenOyna()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
        spawn_kontrol.candegeri = 3;
        Time.timeScale = 1f;
        skor.skor1 = 0;
    }
}
