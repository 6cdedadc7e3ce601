/*
 * Fires a ball from the gun on Space: it spawns the prefab at the gun's position and rotation,
 * pushes it along the gun's forward axis scaled by bulletSpeed, and removes it later.
 */
using UnityEngine;
using ControlFreak2;

public class FIRE_SCRIPT : MonoBehaviour {

	// Use this for initialization
	public GameObject gun;
	public GameObject ballPrefab;
	public float bulletSpeed = 2000f;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if (CF2Input.GetKeyDown(KeyCode.Space))
		{
			print ("hiii");
			fire();
		}
	}
	
	public void fire (){
		GameObject temporary_ball_handler;
		temporary_ball_handler = Instantiate (ballPrefab, gun.transform.position, gun.transform.rotation) as GameObject;
        temporary_ball_handler.GetComponent<Rigidbody>().AddForce(gun.transform.forward * bulletSpeed);
		// Each ball is destroyed after 30 seconds, whether or not it hits anything.
		Destroy (temporary_ball_handler, 30f);

	}
}
