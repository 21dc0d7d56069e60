/*
 * Switches an enemy between idle and attack animations as a Player-tagged collider enters or
 * leaves its trigger. It also turns every object in markermanager on while the player is inside
 * and off again on exit.
 */
using UnityEngine;

public class EnemyAttacks : MonoBehaviour
{
    /// <summary>
    /// Every entry is switched together, and no index is skipped.
    /// </summary>
    public GameObject[] markermanager;
    // Use this for initialization
    void Start()
    {
        
        
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter(Collider other)
    {
        {
            if (other.gameObject.tag == "Player")
            {
                // Idle is stopped before attacks is played, so the two clips never run at once on
                // this Animation component.
                GetComponent<Animation>().Stop("idle");
                GetComponent<Animation>().Play("attacks");
                for(int i = 0;i< markermanager.Length;i++)
                {
                    markermanager[i].SetActive(true);
                }
                
                
            }
            
        }
    }

    void OnTriggerExit(Collider other)
    {
        {
            if (other.gameObject.tag == "Player")
            {
                // Exit mirrors enter exactly, which restores the idle clip and hides all markers.
                GetComponent<Animation>().Stop("attacks");
                GetComponent<Animation>().Play("idle");
                for (int i = 0; i < markermanager.Length; i++)
                {
                    markermanager[i].SetActive(false);
                }


            }

        }
    }
}
