/*
 * Teleports this object to a random spot above on each collision, takes a life per hit and ends
 * the game at zero lives; lives sit in the static candegeri that other scripts read and reset.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class spawn_kontrol : MonoBehaviour
{
    public static int candegeri = 3; 
    private Vector2 sonKonum;
    public RawImage[] canlar; 
    public GameObject Panel;
    public TextMeshProUGUI Son;

    private void Start()
    {
    }

    private void OnCollisionEnter2D(Collision2D temas)
    {
        float spawnx = Random.Range(-3f, 3f); 
        float spawny = Random.Range(9.4f, 20f); 

        if (temas.gameObject.tag == "carpisma")
        {
            transform.position = new Vector2(spawnx, spawny);
        }
        else if (temas.gameObject.tag == "karakter")
        {
            do
            {
                spawnx = Random.Range(-3f, 2.6f);
                spawny = Random.Range(9.4f, 11f);
            }
            while (Vector2.Distance(new Vector2(spawnx, spawny), sonKonum) < 1f);

            transform.position = new Vector2(spawnx, spawny);
        }

        sonKonum = transform.position;
        // A life is taken for a collision of any tag. With three lives, the first hit destroys
        // canlar[2].
        if (canlar != null && canlar.Length > 0)
        {
            if (candegeri > 0)
            {
                candegeri--; 
                Destroy(canlar[candegeri].gameObject); 
            }

            if (candegeri <= 0)
            {
                OyunuBitir();
            }
        }
    }
    private void OyunuBitir()
    {
        Panel.SetActive(true); 
        Time.timeScale = 0f;      
    }
}
