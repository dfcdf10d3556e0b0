/*
 * Toggles a pause with the Escape key by freezing scaled time and showing panel3, but only while
 * spawn_kontrol still reports lives left.
 */
using TMPro;
using UnityEngine;

public class Duraklatma : MonoBehaviour
{
    public GameObject panel3;
    public TextMeshProUGUI resume1;
    bool duraklama = false;

    private void Update()
    {
        // After game over candegeri is zero, so Escape cannot unfreeze time.
        if (Input.GetKeyDown(KeyCode.Escape) && spawn_kontrol.candegeri > 0)
        {
            if (duraklama)
            {
                ResumeGame();
            }
            else
            {
                Pause();
            }
        }
    }
    void Pause()
    {
        Time.timeScale = 0f;
        duraklama = true;
        panel3.SetActive(true);
    }
    void ResumeGame()
    {
        Time.timeScale = 1f;
        duraklama = false;
        panel3.SetActive(false);
    }
}
