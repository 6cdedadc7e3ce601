/*
 * Checks the level scene that the constructor builds with Scenes.Build("level_1"), starting from
 * the clean engine that GameTest sets up. Tests drive it the way Program does: they run frames
 * with Scenes.Run, press keys, and send OnTriggerEnter. They then read the results off scene
 * objects, PlayerPrefs and the captured console output. A test that needs another scene builds it
 * over the level, which Build clears first.
 */
using System.Linq;
using UnityEngine;
using UnityStandardAssets.Water;
using Xunit;

public class LevelTests : GameTest
{
	public LevelTests () {
		Scenes.Build("level_1");
	}

	[Fact]
	public void Loading_builds_the_menu_after_two_seconds_not_before () {
		Scenes.Build("Loading");
		// Twenty frames reach time 2.0 and the menu must still be absent; the next two frames must
		// load it and build it.
		Scenes.Run(2f);
		Assert.Null(GameObject.Find("main_menu"));
		Scenes.Run(0.2f);
		Assert.Contains("LoadLevel Menu", output.ToString());
		Assert.NotNull(GameObject.Find("main_menu"));
	}

	[Fact]
	public void Player_starts_unseen_and_checker_sees_it () {
		heath player = get<heath>("player");
		// Both flags are set by hand to show that a single frame clears them.
		player.Shooting = player.PlayerInSight = true;
		Scenes.Run(Scenes.step);
		Assert.False(player.Shooting);
		Assert.False(player.PlayerInSight);
		player.gameObject.SendMessage("checker");
		Assert.True(player.PlayerInSight);
	}

	[Fact]
	public void Enemy_attacks_only_a_seen_player_and_damages_it_once_per_1_8_seconds () {
		heath player = get<heath>("player");
		Scenes.Run(1f);
		Assert.Equal(0, count("projectile(Clone)"));
		player.gameObject.SendMessage("checker");
		// After checker, five seconds give 50 projectiles, one a frame, and 20 health lost, two
		// hits of 10 at one per 1.8 s.
		Scenes.Run(5f);
		Assert.Equal(50, count("projectile(Clone)"));
		Assert.Equal(80, player.health);
		Transform enemy = GameObject.Find("enemy").transform;
		// The enemy must face along the normalised line from itself at (10, 0, 30) to the player
		// at the origin.
		Assert.Equal<System.Numerics.Vector3>(System.Numerics.Vector3.Normalize(player.transform.position - enemy.position), enemy.forward, new Near());
	}

	[Fact]
	public void LaunchWeapon_fires_only_an_equipped_weapon_in_the_list () {
		weaponcontrolenemy enemy = get<weaponcontrolenemy>("enemy");
		enemy.LaunchWeapon(0);
		Assert.Equal(1, count("projectile(Clone)"));
		// An index past the list and a null entry must both fire nothing.
		enemy.LaunchWeapon(1);
		enemy.WeaponLists[0] = null;
		enemy.LaunchWeapon(0);
		Assert.Equal(1, count("projectile(Clone)"));
	}

	[Fact]
	public void Space_fires_a_ball_from_the_gun_that_is_gone_30_seconds_later () {
		press(KeyCode.Space);
		GameObject ball = GameObject.Find("ball(Clone)");
		Assert.Equal("Bullet", ball.tag);
		Assert.Equal(new Vector3(0, 1, 1), ball.transform.position);
		Assert.Equal(new Vector3(0, 0, 40), ball.GetComponent<Rigidbody>().velocity);
		// Made in the 0.1 s frame, the ball must live through 29.9 s and be gone by 30.1 s.
		Scenes.Run(29.8f);
		Assert.True(ball);
		Scenes.Run(0.2f);
		Assert.False(ball);
	}

	[Fact]
	public void Aim_ray_is_drawn_only_for_a_collider_within_700_units_ahead () {
		Scenes.Run(0.2f);
		Assert.Contains("DrawRay", output.ToString());
		// Moved this far down z, the tank's sphere of radius 5 must lie beyond the ray's 700
		// units.
		GameObject.Find("tank").transform.position = new Vector3(0, 0, 706);
		output.GetStringBuilder().Clear();
		Scenes.Run(0.2f);
		Assert.DoesNotContain("DrawRay", output.ToString());
	}

	[Fact]
	public void Water_wraps_its_wave_offset_and_skips_a_missing_renderer_or_material () {
		Scenes.Run(30f);
		Vector4 offset = get<MeshRenderer>("water").sharedMaterial.GetVector("_WaveOffset");
		Assert.Equal(new[] { 0.25f, 0.75f, 0.5f, 0.375f }, new[] { offset.x, offset.y, offset.z, offset.w }, new Near());
		// PlayerLoop.call logs a thrown exception rather than failing, so the test looks for
		// "Exception" in the output.
		get<MeshRenderer>("water").sharedMaterial = null;
		new GameObject("bare").AddComponent<WaterBasic>();
		Scenes.Run(Scenes.step);
		Assert.DoesNotContain("Exception", output.ToString());
	}

	[Fact]
	public void Tank_hides_each_bullet_and_falls_to_the_second_counting_one_vehicle () {
		press(KeyCode.Space);
		press(KeyCode.Space);
		GameObject[] balls = GameObject.FindObjectsOfType<GameObject>().Where(g => g.name == "ball(Clone)").ToArray();
		GameObject tank = GameObject.Find("tank");
		hit("tank", balls[0]);
		// A hit by the untagged-bullet respawn must not count toward the tank's two.
		hit("tank", GameObject.Find("respawn"));
		Scenes.Run(Scenes.step);
		Assert.False(balls[0].GetComponent<MeshRenderer>().enabled);
		Assert.True(tank);
		hit("tank", balls[1]);
		Scenes.Run(Scenes.step);
		Assert.False(tank);
		Assert.Equal(1, get<Manager_script>("gameplay_gui").count);
	}

	[Fact]
	public void Vehicle_falls_to_the_second_bullet () {
		press(KeyCode.Space);
		GameObject vehicle = GameObject.Find("vehicle");
		// The same ball strikes twice, counting once each time.
		hit("vehicle", GameObject.Find("ball(Clone)"));
		Scenes.Run(Scenes.step);
		Assert.True(vehicle);
		hit("vehicle", GameObject.Find("ball(Clone)"));
		Scenes.Run(Scenes.step);
		Assert.False(vehicle);
	}

	[Fact]
	public void Only_the_first_Respawn_opens_game_over () {
		Scenes.Run(Scenes.step);
		gameplay_gui gui = get<gameplay_gui>("gameplay_gui");
		// The player object is untagged, so only the object tagged Respawn opens the panel, and
		// only the first time.
		hit("base", GameObject.Find("player"));
		Assert.False(gui.gameover_panel.activeSelf);
		hit("base", GameObject.Find("respawn"));
		Assert.True(gui.gameover_panel.activeSelf);
		gui.gameover_panel.SetActive(false);
		hit("base", GameObject.Find("respawn"));
		Assert.False(gui.gameover_panel.activeSelf);
	}

	[Fact]
	public void Level_completes_once_two_seconds_after_its_group_is_destroyed () {
		PlayerPrefs.SetInt("locklake", 3);
		Scenes.Run(Scenes.step);
		Assert.True(GameObject.Find("tank"));
		gameplay_gui gui = get<gameplay_gui>("gameplay_gui");
		// One counted vehicle completes this level's group; the panel must appear between 1.9 s
		// and 2.3 s of game time and must not return after being hidden.
		get<Manager_script>("gameplay_gui").vehicle_counter();
		Scenes.Run(1.8f);
		Assert.False(gui.levelcomp_panel.activeSelf);
		Scenes.Run(0.4f);
		Assert.True(gui.levelcomp_panel.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("Level2"));
		gui.levelcomp_panel.SetActive(false);
		Scenes.Run(3f);
		Assert.False(gui.levelcomp_panel.activeSelf);
	}
}
