/*
 * Sets HPBonus on the BS_Main_Health of any Enemy-tagged collider that enters this trigger, and
 * clears it when that collider leaves.
 */
using UnityEngine;

public class EnemyHeal : MonoBehaviour
{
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
            if (other.gameObject.tag == "Enemy")
            {
                // The component is fetched from the collider that touched the trigger, and that
                // collider is expected to carry BS_Main_Health.
                BS_Main_Health health = other.GetComponent<BS_Main_Health>();
                health.HPBonus = true;

            }

        }
    }

    void OnTriggerExit(Collider other)
    {
        {
            if (other.gameObject.tag == "Enemy")
            {
                BS_Main_Health health = other.GetComponent<BS_Main_Health>();
                // The flag is cleared on any exit, even if another healing zone still overlaps the
                // enemy.
                health.HPBonus = false;

            }

        }
    }
}
