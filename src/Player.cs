/*
 * Holds the player's state, health and speed, filled by Awake from maxHealth and runSpeed.
 */
using UnityEngine;

public class Player : MonoBehaviour
{
	public Constants.PlayerState state;
	public float maxHealth = 100;
	public float health;
	/// <summary>The player takes no damage until Time.time reaches this.</summary>
	public float invincibleUntil;
	public float runSpeed = 5;
	public float speed;

	void Awake()
	{
		health = maxHealth;
		speed = runSpeed;
	}

	public void Attack()
	{
		if(Constants.canAttack)
			state = Constants.PlayerState.kPlayerAttacking;
	}

	public void StartDoubleRun()
	{
		// With the default runSpeed of 5, running doubles to 10; ending resets to runSpeed.
		speed = runSpeed * 2;
	}

	public void EndDoubleRun()
	{
		speed = runSpeed;
	}
}
