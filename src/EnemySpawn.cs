using UnityEngine;

public class EnemySpawn : MonoBehaviour
{
    public GameObject enemy;
    public float spawnRate = 2.0f;
    private float randY;
    Vector2 SpawnPlace;
    private float nextSpawn;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (Time.time > nextSpawn)
        {
            // Schedules from the current time, so one spawn at most per frame, every spawnRate
            // seconds.
            nextSpawn = Time.time + spawnRate;
            // Float overload, so heights fall in -12 inclusive to 16.
            randY = Random.Range(-12f, 16);
            SpawnPlace = new Vector2(transform.position.x, randY);
            Instantiate(enemy, SpawnPlace, Quaternion.identity);
        }
    }
}
