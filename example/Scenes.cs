// The Unity player's part: builds each scene of the game in code, with the fields its Inspector would
// set, and runs frames on the stand-in player loop.
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityStandardAssets.Water;

public static class Scenes
{
	/// <summary>
	/// Seconds of game time per frame; a pressed key is held for exactly one such frame, since
	/// PlayerLoop releases input after each Update pass.
	/// </summary>
	public const float step = 0.1f;

	// Runs frames for the given seconds of game time; a scene that the game loads is built after its frame.
	public static void Run (float seconds) {
		// Half a step is taken off the end so float drift cannot add a frame: from Time.time 0,
		// Run(0.2f) ends at 0.15 and runs the frames to 0.1 and 0.2, two in all.
		for (float end = Time.time + seconds - step / 2; Time.time < end && !Application.quitting; ) {
			PlayerLoop.Frame(step);
			// Checked after every frame, so a loaded scene replaces the current one before the
			// next frame and the rest of the seconds play out in it.
			if (Application.levelToLoad != null)
				Build(Application.levelToLoad);
		}
	}

	public static void Build (string scene) {
		// Clearing levelToLoad first keeps Run from building the same scene again;
		// PlayerLoop.Clear then drops the old objects, invokes, coroutines and started scripts.
		Application.levelToLoad = null;
		PlayerLoop.Clear();
		// Every name starting with level_ builds the same level; an unknown name only logs,
		// leaving the cleared scene empty.
		if (scene == "Loading")
			new GameObject("loading").AddComponent<loading>();
		else if (scene == "Menu")
			menu();
		else if (scene.StartsWith("level_"))
			level();
		else
			Debug.Log("no scene " + scene);
	}

	/// <summary>
	/// An inactive child also hides everything under it, since activeInHierarchy walks up the
	/// parents.
	/// </summary>
	static GameObject child (GameObject parent, string name, bool active = true) {
		GameObject g = new GameObject(name);
		g.transform.parent = parent.transform;
		g.SetActive(active);
		return g;
	}

	// A script on its own object, each object, sound source and clip field of it a child named after the
	// field; the panels and the "off" toggles start hidden.
	static T script<T> () where T : MonoBehaviour, new() {
		GameObject o = new GameObject(typeof(T).Name);
		T s = o.AddComponent<T>();
		// Fields of other types are left unset; arrays such as Menu_script.locks are filled by the
		// caller afterwards.
		foreach (FieldInfo f in typeof(T).GetFields()) {
			if (f.FieldType == typeof(GameObject))
				f.SetValue(s, child(o, f.Name, !f.Name.Contains("panel") && !f.Name.EndsWith("_off")));
			else if (f.FieldType == typeof(AudioSource))
				f.SetValue(s, child(o, f.Name).AddComponent<AudioSource>());
			else if (f.FieldType == typeof(AudioClip))
				f.SetValue(s, new AudioClip { name = f.Name });
		}
		return s;
	}

	static void menu () {
		script<main_menu>();
		Menu_script menu = script<Menu_script>();
		// Four lock objects, locks0 to locks3, under the menu script's object.
		menu.locks = Enumerable.Range(0, 4).Select(i => child(menu.gameObject, "locks" + i)).ToArray();
		new GameObject("AdsController").AddComponent<AdsController>();
	}

	static void level () {
		// The templates sit under an inactive parent, so their scripts never run and Raycast and
		// Find skip them; Instantiate copies only the template's own active flag and gives no
		// parent, so clones are live.
		GameObject prefabs = new GameObject("prefabs");
		prefabs.SetActive(false);
		GameObject ball = child(prefabs, "ball");
		ball.tag = "Bullet";
		ball.AddComponent<Rigidbody>();
		ball.AddComponent<Collider>();
		ball.AddComponent<MeshRenderer>();

		GameObject player = new GameObject("player");
		heath health = player.AddComponent<heath>();
		FIRE_SCRIPT fire = player.AddComponent<FIRE_SCRIPT>();
		fire.gun = child(player, "gun");
		// The test expects a fired ball to start at this point.
		fire.gun.transform.position = new Vector3(0, 1, 1);
		fire.ballPrefab = ball;
		player.AddComponent<my_raycast>().crosshair = child(player, "crosshair");

		gameplay_gui gui = script<gameplay_gui>();
		vehicleactivator2 activator = gui.gameObject.AddComponent<vehicleactivator2>();
		// Manager_script shares the gui's object, so tests find the vehicle count under the name
		// gameplay_gui.
		activator.access1 = gui.gameObject.AddComponent<Manager_script>();
		activator.accessgui = gui;
		// The group starts inactive, so the tank and its collider are hidden until the group is
		// set active.
		activator.vehicles2 = new[] { child(gui.gameObject, "vehicles2", false) };
		GameObject tank = child(activator.vehicles2[0], "tank");
		tank.transform.position = new Vector3(0, 0, 50);
		tank.AddComponent<Collider>().radius = 5;
		tank.AddComponent<tank_destroy>().access = activator.access1;

		GameObject vehicle = new GameObject("vehicle");
		vehicle.transform.position = new Vector3(20, 0, 50);
		vehicle.AddComponent<Collider>();
		vehicle.AddComponent<vehicle_destroy>();

		GameObject camp = new GameObject("base");
		camp.transform.position = new Vector3(-20, 0, 0);
		camp.AddComponent<Collider>();
		camp.AddComponent<vehicle_counter>().access = gui;
		GameObject respawn = child(camp, "respawn");
		respawn.tag = "Respawn";
		respawn.AddComponent<Collider>();

		GameObject enemy = new GameObject("enemy");
		enemy.transform.position = new Vector3(10, 0, 30);
		weaponcontrolenemy control = enemy.AddComponent<weaponcontrolenemy>();
		control.WeaponLists = new[] { child(enemy, "weapon") };
		// A child's position here does not follow its parent, so the weapon is moved to the enemy
		// by hand.
		control.WeaponLists[0].transform.position = enemy.transform.position;
		control.WeaponLists[0].AddComponent<WeaponLauncher>().Projectile = child(prefabs, "projectile");
		control.target = player.transform;
		control.access = health;

		GameObject water = new GameObject("water");
		Material material = new Material();
		material.SetVector("WaveSpeed", new Vector4(3, 1, -2, 0.5f));
		material.SetFloat("_WaveScale", 0.5f);
		water.AddComponent<MeshRenderer>().sharedMaterial = material;
		water.AddComponent<WaterBasic>();
	}
}
