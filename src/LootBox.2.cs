/*
 * Spawns one randomly chosen loot prefab at the Lootspawn object's position and rotation each time
 * Spawn is called.
 */
using UnityEngine;

public class LootBox : MonoBehaviour
{
    public GameObject[] Loots;

    public GameObject Lootspawn;
    public void Spawn()
    {
        // The exclusive upper bound lets any index from 0 to Length minus 1 be picked.
        Instantiate(Loots[Random.Range(0, Loots.Length)], Lootspawn.transform.position, Lootspawn.transform.rotation);

    }

    
}
