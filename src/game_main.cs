/*
 * Holds two public flags: Start clears both, and a later call to checker sets PlayerInSight to
 * true.
 */
using System;
using UnityEngine;

[Serializable]
public partial class game_main : MonoBehaviour
{
	public bool Shooting;
	public bool PlayerInSight;

	public virtual void Start()
	{
		Shooting = false;
		PlayerInSight = false;
	}

	public virtual void Update()
	{
	}

	public virtual void checker()
	{
		PlayerInSight = true;
	}

	public virtual void Main()
	{
	}
}
