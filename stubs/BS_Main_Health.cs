// Replaces the melee-combat asset's BS_Main_Health, written from its callers (EnemyHeal, Ultimates):
// a health value and its maximum, regenerating while HPBonus is on.
using System.Collections;
using UnityEngine;

public class BS_Main_Health : MonoBehaviour
{
    public float health = 100;
    public float maxHealth = 100;
    public float regenRate = 5;   // health per second while HPBonus is on
    public bool HPBonus;

    void Update()
    {
        if (HPBonus && health < maxHealth)
        {
            health += regenRate * Time.deltaTime;
            if (health > maxHealth)
                health = maxHealth;
        }
    }

    public void applyhealth()
    {
        health = maxHealth;
    }

    // Regenerates for the 15 seconds an ultimate lasts, then HPBonus is off again.
    public void PrisonGuardULT()
    {
        StartCoroutine(PrisonGuardRegen());
    }

    IEnumerator PrisonGuardRegen()
    {
        HPBonus = true;
        yield return new WaitForSeconds(15);
        HPBonus = false;
    }
}
