using UnityEngine;

public class weaponcontrolenemy : MonoBehaviour
{
	public GameObject[] WeaponLists;     //list of enemy weapons
	public int CurrentWeapon;            //current weapon attacking
	public Transform target;             //contains player position
	private bool lookatstate;

	public float FireDelay = 2f;         //time between attacks

	public heath access;                 //will give us a player is in sight or or not

	private heath playerHealthScript;    //contains player health script

	void Start()                        //initialisation
	{
		lookatstate = false;
		// Takes the first heath found; one must exist by now, since healthreduction calls it with
		// no null check.
		playerHealthScript = FindObjectOfType<heath>();
	}


	
	void Update()                       //on each frame
	{
		if(access.PlayerInSight ==  true)            //checks if its parent enemy parent script has sensed player
		{
			LaunchWeapon();
			lookat();
        }
		
	}
	public void LaunchWeapon(int index)                         //launches weapons of the respective enemy             
	{
		// Also becomes the weapon the parameterless overload fires.
		CurrentWeapon = index;
		if (CurrentWeapon < WeaponLists.Length && WeaponLists[index] != null) //check that a weapon is equipped
		{
			// Each weapon object needs a WeaponLauncher component.
			WeaponLists[index].gameObject.GetComponent<WeaponLauncher>().Shoot();       //launches the attack
		}
	}
	public void LaunchWeapon()                                         //default attack launch overload
	{
		if (CurrentWeapon < WeaponLists.Length && WeaponLists[CurrentWeapon] != null)
		{

            WeaponLists[CurrentWeapon].gameObject.GetComponent<WeaponLauncher>().Shoot();
            // Only this overload schedules player damage. One call is queued per shot, but
            // healthreduction cancels the rest, so damage lands about once per 1.8 s.
            Invoke("healthreduction", 1.8f);
		}
	}


	public void lookat()                      //looks at player position
	{
		transform.LookAt(target);
	}

	public void healthreduction()
    {

        playerHealthScript.reduce_health();       //called when attack needs to be showing some results on player health
        CancelInvoke("healthreduction");
    }
} 
