using UnityEngine;

public class vehicle_counter : MonoBehaviour {

	public gameplay_gui access;
	int count;

	// Use this for initialization
	void Start () {

		count = 0;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	
	/// <summary>
	/// Counts Respawn objects entering. The first opens game over, and later ones do nothing.
	/// </summary>
	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag == "Respawn")
		{
			print ("got in");
			count+=1;

			if (count == 1)
			{
				access.active_gameover_panel();
			}
		}


	}
	

}
