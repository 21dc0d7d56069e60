using UnityEngine;

public class spawns : MonoBehaviour
{

    public GameObject ball;
    public float spawnTime = 3.0f;

    // Start is called before the first frame update
    void Start()
    {
        // First ball appears after spawnTime seconds, then one every spawnTime. The string must
        // match SpawnBall.
        InvokeRepeating("SpawnBall", spawnTime, spawnTime);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void SpawnBall()
    {
        Instantiate (ball);
    }
}
