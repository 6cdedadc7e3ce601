/*
 * Holds damage settings: hit effect, owner, amount and target tags.
 */
using UnityEngine;

public class DamageBase : MonoBehaviour {
    public GameObject Effect;
    [HideInInspector]
    public GameObject Owner;
    public int Damage = 20;
    public string[] TargetTag = new string[] { "Enemy" };
}
