/*
 * Spawns copies of the enemy prefab at random spawn points on a fixed interval, and stops spawning
 * once the player's health is zero or less.
 */
using UnityEngine;

public class EnemyManager : MonoBehaviour {
	public PlayerHealth playerHealth;
	public GameObject enemy;
    public Transform[] spawnPoints;
	public float spawnTime = 3f;
		

	void Start () {
		// The first spawn comes after spawnTime seconds, then repeats every spawnTime seconds.
		InvokeRepeating ("Spawn", spawnTime, spawnTime);
	}
		

	void Spawn ()	
	{
		
		if(playerHealth.currentHealth <= 0f)
		{
			return;
		}

		// The integer Random.Range excludes the upper bound, so with 4 points the index is 0 to 3.
		int spawnPointIndex = Random.Range (0, spawnPoints.Length);
		Instantiate (enemy, spawnPoints [spawnPointIndex].position, spawnPoints[spawnPointIndex].rotation);
	}
}
