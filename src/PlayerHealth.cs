/*
 * Awake fills currentHealth from startingHealth, and TakeDamage subtracts each amount, so health
 * can fall below zero.
 */
using UnityEngine;

public class PlayerHealth : MonoBehaviour
{
    public int startingHealth = 100;
    public int currentHealth;

    void Awake()
    {
        currentHealth = startingHealth;
    }

    public void TakeDamage(int amount)
    {
        currentHealth -= amount;
    }
}
