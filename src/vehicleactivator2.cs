/*
 * Activates the vehicle group picked by the saved 6to10levels index. Once access1.count equals
 * that group's child count, it marks a level unlocked and opens the completion panel.
 */
using UnityEngine;

public class vehicleactivator2 : MonoBehaviour {

	public GameObject[] vehicles2;
	public Manager_script access1;
	public gameplay_gui accessgui;
	public int TargetLevelComplete;
	bool state;
	
	void Start () {
		
		state = true;
		vehicles2[PlayerPrefs.GetInt("6to10levels")].SetActive(true);
		TargetLevelComplete = vehicles2[PlayerPrefs.GetInt("6to10levels")].gameObject.transform.childCount;
		
		
	}
	
	// Update is called once per frame
	void Update () {

		if(TargetLevelComplete == access1.count)
		{
			if (state == true)
			{
				// Invoke is scheduled on every frame until comp runs and sets state to false.
				// comp's CancelInvoke drops the extra pending calls.
				Invoke("comp", 2f);
			}

			// For example, locklake 3 writes Level2 = 1. This repeats every frame while the counts
			// match.
			PlayerPrefs.SetInt("Level" + (PlayerPrefs.GetInt("locklake")-1),1);

			for (int i = 0; i < 10; i ++)
			{
				Debug.Log(i+"i" + PlayerPrefs.GetInt("Level" + i) );
			}

		}

		
	}
	
	
	void comp()
	{
		accessgui.active_levelcomp_panel();
		CancelInvoke("comp");
		state = false;
		
		
	}
	
}
