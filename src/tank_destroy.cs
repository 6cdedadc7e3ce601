/*
 * Counts bullet hits on a tank and hides each bullet's mesh. On the second hit it destroys the
 * tank and calls access.vehicle_counter.
 */
using UnityEngine;

public class tank_destroy : MonoBehaviour {

	public Manager_script access;
	int countfordestroy;
	// Use this for initialization
	void Start () {

		countfordestroy = 0;
	
	}
	
	// Update is called once per frame
	void Update () {		

		print ("tank hit count" + countfordestroy);
	
	}

	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag == "Bullet")
		{
			countfordestroy +=1;
			col.GetComponent<MeshRenderer>().enabled =false;

			if(countfordestroy == 2)
			{
				// Destroy takes effect at the end of the frame, so the call below still runs.
				Destroy (this.gameObject);
				access.vehicle_counter();
			}
		}

	}

}
