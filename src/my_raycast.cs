using UnityEngine;

public class my_raycast : MonoBehaviour {

	public GameObject crosshair;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

			RaycastHit hit;

			// Casts up to 700 units forward. The debug ray is drawn only when something is hit.
			if(Physics.Raycast(transform.position, transform.forward, out hit, 700))
			{
				Debug.DrawRay(transform.position, transform.forward*700, Color.green);
			}


	}
}
