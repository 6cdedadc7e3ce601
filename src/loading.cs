/*
 * Starts a coroutine at startup that waits two seconds, then loads the Menu scene.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class loading : MonoBehaviour
{
	public virtual void Start()
	{
		StartCoroutine(load_menu());
	}

	public virtual void Update()
	{
	}

	public virtual IEnumerator load_menu()
	{
		// The wait counts scaled game time, so a zero time scale holds off the load.
		yield return new WaitForSeconds(2);
		Application.LoadLevel("Menu");
	}

	public virtual void Main()
	{
	}
}
