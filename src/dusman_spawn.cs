/*
 * Endlessly spawns a random dusman_Prefab entry at a random x between mint and maxt, on this
 * object's y, every secondSpawn seconds.
 */
using System.Collections;
using UnityEngine;

public class dusman_spawn : MonoBehaviour
{
    [SerializeField] private GameObject[] dusman_Prefab;
    [SerializeField] float secondSpawn = 0.5f;
    [SerializeField] private float mint;
    [SerializeField] private float maxt;
    private void Start()
    {
        StartCoroutine(dusman_Spawn());
    }
    IEnumerator dusman_Spawn()
    {
        while (true)
        {
            float spawnx = Random.Range(mint, maxt); 
            Vector2 SpawnPoint = new Vector2(spawnx, transform.position.y); 
            GameObject obj = Instantiate(dusman_Prefab[Random.Range(0, dusman_Prefab.Length)], SpawnPoint, Quaternion.identity);
            yield return new WaitForSeconds(secondSpawn);
            // Removal is scheduled two seconds after the wait, so each object lives about
            // secondSpawn plus two seconds.
            Destroy(obj, 2f);
        }
    }
}
