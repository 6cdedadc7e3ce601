using UnityEngine;

public class WeaponLauncher : WeaponBase {

	public GameObject Projectile;

	// Fires a copy of the projectile from the launcher's position and rotation.
	public void Shoot () {

		Instantiate(Projectile, transform.position, transform.rotation);

	}
}
