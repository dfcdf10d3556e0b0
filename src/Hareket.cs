/*
 * Moves the object sideways from the Horizontal input axis, then keeps it within a fixed x range
 * on a fixed y line.
 */
using UnityEngine;

public class Hareket : MonoBehaviour
{
    public float Hareket_hizi = 15f;

    private void Start()
    {
    }
    private void Update()
    {
        float xInput = Hareket_hizi * Input.GetAxis("Horizontal");
        transform.Translate(xInput * Time.deltaTime, 0f, 0f);
        float Limit_sol = -8.5f;
        float Limit_sag = 8.4f;

        float X = Mathf.Clamp(transform.position.x, Limit_sol, Limit_sag);

        transform.position = new Vector3(X, -13.1f, transform.position.z);

    }
}
