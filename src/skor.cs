/*
 * Adds one point to the static score for each second of scaled time and shows it in a child text.
 */
using TMPro;
using UnityEngine;

public class skor : MonoBehaviour
{
    public static int skor1;
    public float sure;
    public TextMeshProUGUI skor_yazi;
    public TextMeshProUGUI Son;
    private void Start()
    {
        skor_yazi = GetComponentInChildren<TextMeshProUGUI>();
        skor_yazi.text = "0"; 
    }

    private void Update()
    {
        // Scaled time stops while paused, so scoring stops too.
        sure += Time.deltaTime;

        if (sure >= 1f)   
        {
            skor1++;
            sure = 0f;

            skor_yazi.text = skor1.ToString();
        }
    }
}
