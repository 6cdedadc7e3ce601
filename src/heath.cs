using System;
using UnityEngine;

// The player's health. It is also the game_main that tells whether the player is in sight.
[Serializable]
public class heath : game_main
{
	public float health = 100;
	public float damage = 10;

	public virtual void reduce_health()
	{
		health -= damage;
	}
}
