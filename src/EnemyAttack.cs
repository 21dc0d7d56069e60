/*
 * Lets an enemy damage the player on a fixed cooldown while the player is inside its trigger. The
 * trigger events set a range flag, Update adds frame time to a timer and calls Attack once the
 * timer reaches the interval, and Attack resets the timer.
 */
using UnityEngine;

public class EnemyAttack : MonoBehaviour 
{
	public float timeBetweenAttacks = 0.5f;
	public int attackDamage = 10;


	Animator anim;
	GameObject player;
	PlayerHealth playerHealth;
	bool playerInRange;
	float timer;


	void Awake ()
	{
		// The player is looked up by tag once, so the trigger checks below compare against this
		// one object.
		player = GameObject.FindGameObjectWithTag ("Player");
		playerHealth = player.GetComponent <PlayerHealth> ();
		anim = GetComponent <Animator> ();
	}


	void OnTriggerEnter (Collider other)
	{
		if(other.gameObject == player)
		{
			playerInRange = true;
		}
	}


	void OnTriggerExit (Collider other)
	{
		if(other.gameObject == player)
		{
			playerInRange = false;
		}
	}


	void Update ()
	{
		// The timer keeps growing while the player is out of range, so the first hit lands as soon
		// as the player enters.
		timer += Time.deltaTime;

		if(timer >= timeBetweenAttacks && playerInRange)
		{
			Attack ();
		}

		// This check runs every frame while the player's health is zero or less, so the trigger is
		// set again each frame.
		if(playerHealth.currentHealth <= 0)
		{
			anim.SetTrigger ("PlayerDead");
		}
	}


	void Attack ()
	{
		// Resetting here means a 0.5 interval allows at most one hit every 0.5 seconds, whatever
		// the frame rate.
		timer = 0f;

		if(playerHealth.currentHealth > 0)
		{
			playerHealth.TakeDamage (attackDamage);
		}
	}
}
