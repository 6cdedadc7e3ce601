/*
 * Holds weapon settings: owner, target, rigidbody-projectile flag, torque axis and object, and
 * target tags.
 */
using UnityEngine;

public class WeaponBase : MonoBehaviour {
    [HideInInspector]
    public GameObject Owner;
    [HideInInspector]
    public GameObject Target;
    public bool RigidbodyProjectile = false;
    public Vector3 TorqueSpeedAxis;
    public GameObject TorqueObject;
    public string[] TargetTag = new string[] { "Enemy" };
}
