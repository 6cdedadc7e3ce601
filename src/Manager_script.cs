using UnityEngine;

public class Manager_script : MonoBehaviour {

	// Vehicles destroyed in this level; vehicleactivator2 compares it with its target.
	public int count;

	public void vehicle_counter () {

		count += 1;

	}
}
