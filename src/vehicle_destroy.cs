/*
 * Destroys a vehicle on its second bullet hit, while a static counter tallies bullet hits across
 * all instances.
 */
using UnityEngine;

public class vehicle_destroy : MonoBehaviour {

	public GameObject  access ;
	int countfordestroy;
	static int countforcomp;
	// Use this for initialization
	void Start () {

		// Every instance's Start resets this shared static total to zero.
		countforcomp =0;
		countfordestroy = 0;
	}
	
	// Update is called once per frame
	void Update () {


		print ("level comp count" + countforcomp);
	}



		void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag == "Bullet")
		{
			countforcomp +=1;
			countfordestroy +=1;

			if(countfordestroy == 2)
			{
				Destroy (this.gameObject);
			}
		}
		
	}


}
