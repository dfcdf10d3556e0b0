/*
 * Destroys its own object when it collides with anything tagged carpisma.
 */
using UnityEngine;

public class carpisma_k : MonoBehaviour
{
    private void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.tag == "carpisma")
        {
            Destroy(gameObject);
        }
    }
}
