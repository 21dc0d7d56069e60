using UnityEngine;

public class GameOverManager : MonoBehaviour
{
    public PlayerHealth playerHealth;               // Reference to the player's health.


    Animator anim;                                  // Reference to the animator component.


    void Awake()
    {
        // Set up the reference.
        anim = GetComponent<Animator>();
    }


    /// <summary>
    /// The trigger is set again on every frame while health stays at or below zero, not just once.
    /// </summary>
    void Update()
    {
        // If the player has run out of health...
        if (playerHealth.currentHealth <= 0)
        {
            // ... tell the animator the game is over.
            anim.SetTrigger("GameOver");
        }
    }
}
