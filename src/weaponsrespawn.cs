/*
 * Holds eleven weapon objects, WP1 to WP11, with one public method per slot that spawns a new copy
 * of that object. Each call adds another instance, and nothing here keeps track of the earlier
 * copies or removes them.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class weaponsrespawn : MonoBehaviour
{
    public GameObject WP1;
    public GameObject WP2;
    public GameObject WP3;
    public GameObject WP4;
    public GameObject WP5;
    public GameObject WP6;
    public GameObject WP7;
    public GameObject WP8;
    public GameObject WP9;
    public GameObject WP10;
    public GameObject WP11;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    public void spawnWP1()
    {
        // With no position or parent given, the copy takes WP1's own position and rotation and
        // sits at the scene root. The same holds for every spawn method below.
        Instantiate(WP1);
    }
   public void spawnWP2()
    {
        Instantiate(WP2);
    }
    public void spawnWP3()
    {
        Instantiate(WP3);
    }
    public void spawnWP4()
    {
        Instantiate(WP4);
    }
    public void spawnWP5()
    {
        Instantiate(WP5);
    }
    public void spawnWP6()
    {
        Instantiate(WP6);
    }
    public void spawnWP7()
    {
        Instantiate(WP7);
    }
    public void spawnWP8()
    {
        Instantiate(WP8);
    }
    public void spawnWP9()
    {
        Instantiate(WP9);
    }
    public void spawnWP10()
    {
        Instantiate(WP10);
    }
    public void spawnWP11()
    {
        Instantiate(WP11);
    }

}
