/*
 * Each test rebuilds the Menu scene and runs it one step. It then fetches scene components with
 * get and checks which panels are visible, what PlayerPrefs hold, audio volumes, the ad clients
 * created, the URLs opened and which level loads. shown turns a set of objects into one string, so
 * a single equality checks both which objects are visible and that the rest are hidden. Tests that
 * call menu again partway through show what survives a reload through PlayerPrefs.
 */
using System.Linq;
using GoogleMobileAds.Common;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class MenuTests : GameTest
{
	/// <summary>
	/// Builds the scene and advances it by one Scenes.step so assertions see its state after that
	/// first run; a second call starts the scene afresh.
	/// </summary>
	static void menu () {
		Scenes.Build("Menu");
		Scenes.Run(Scenes.step);
	}

	/// <summary>
	/// Joins the names of objects whose own activeSelf is true, in argument order, with single
	/// spaces; with only level_panel active among four panels it returns "level_panel", and with
	/// none active it returns an empty string.
	/// </summary>
	static string shown (params GameObject[] objects) {
		return string.Join(" ", objects.Where(o => o.activeSelf).Select(o => o.name));
	}

	[Fact]
	public void Ads_show_a_top_smart_banner_and_renew_only_a_loaded_interstitial () {
		menu();
		// The test relies on creation order in made: the banner first, the interstitial second.
		AdClient banner = AdClient.made[0], interstitial = AdClient.made[1];
		Assert.Equal((AdSize.SmartBanner, AdPosition.Top, true, 1), (banner.size, banner.position, banner.loaded, banner.shown));
		Assert.True(interstitial.loaded);
		AdsController ads = get<AdsController>("AdsController");
		ads.ShowInterstitialAd();
		// One show raises the banner's count from 1 to 2, uses up the interstitial and creates a
		// third client as its renewal.
		Assert.Equal((2, 1, false, 3), (banner.shown, interstitial.shown, interstitial.loaded, AdClient.made.Count));
		// Marks the renewal as not loaded, so the next call must neither show it nor create a
		// fourth client.
		AdClient.made[2].loaded = false;
		ads.ShowInterstitialAd();
		Assert.Equal((0, 3), (AdClient.made[2].shown, AdClient.made.Count));
	}

	[Fact]
	public void Menu_script_buttons_and_Escape_each_leave_exactly_their_panel () {
		menu();
		Menu_script m = get<Menu_script>("Menu_script");
		// The array order fixes the order of names that shown returns.
		GameObject[] panels = { m.menu_panel, m.level_panel, m.more_panel, m.tryother_panel };
		Assert.Equal("menu_panel", shown(panels));
		m.active_levels();
		Assert.Equal("level_panel", shown(panels));
		m.active_more_panel();
		Assert.Equal("more_panel", shown(panels));
		m.active_menu();
		Assert.Equal("menu_panel", shown(panels));
		// From the menu panel, Escape leads to tryother_panel.
		press(KeyCode.Escape);
		Assert.Equal("tryother_panel", shown(panels));
	}

	[Fact]
	public void Menu_script_opens_the_levels_once_after_a_level_with_completed_levels_unlocked () {
		// Only levels 1 and 3 are marked complete, so exactly the lock objects locks1 and locks3
		// are expected to be active, and levelcomp is expected back at 0 so the levels open only
		// once.
		PlayerPrefs.SetInt("levelcomp", 1);
		PlayerPrefs.SetInt("level1_comp", 1);
		PlayerPrefs.SetInt("level3_comp", 1);
		menu();
		Menu_script m = get<Menu_script>("Menu_script");
		Assert.Equal("level_panel", shown(m.menu_panel, m.level_panel, m.more_panel, m.tryother_panel));
		Assert.Equal("locks1 locks3", shown(m.locks));
		Assert.Equal(0, PlayerPrefs.GetInt("levelcomp"));
	}

	[Fact]
	public void Menu_script_starts_muted_on_a_first_run_and_the_toggles_store_Volume () {
		menu();
		Menu_script m = get<Menu_script>("Menu_script");
		Assert.True(m.Menu_music.isPlaying);
		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
		Assert.Equal("sound_off", shown(m.sound_on, m.sound_off));
		// No Volume key is stored yet, so both sources start at zero.
		Assert.Equal((0f, 0f), (m.Menu_music.volume, m.btn_sound.volume));
		// vol_off stores Volume 1 and vol_on stores 0; the volumes only follow after a scene step,
		// hence the Run calls.
		m.vol_off();
		Scenes.Run(Scenes.step);
		Assert.Equal((1, 1f, 1f), (PlayerPrefs.GetInt("Volume"), m.Menu_music.volume, m.btn_sound.volume));
		m.vol_on();
		Scenes.Run(Scenes.step);
		Assert.Equal((0, 0f, 0f), (PlayerPrefs.GetInt("Volume"), m.Menu_music.volume, m.btn_sound.volume));
	}

	[Fact]
	public void Menu_script_shows_the_on_toggle_for_Volume_1_and_leaves_volumes_for_other_values () {
		PlayerPrefs.SetInt("Volume", 1);
		menu();
		Menu_script m = get<Menu_script>("Menu_script");
		Assert.Equal("sound_on", shown(m.sound_on, m.sound_off));
		// Volume 2 matches neither 0 nor 1, so the step leaves the hand-set 0.5 unchanged.
		PlayerPrefs.SetInt("Volume", 2);
		m.Menu_music.volume = 0.5f;
		Scenes.Run(Scenes.step);
		Assert.Equal(0.5f, m.Menu_music.volume);
	}

	[Fact]
	public void Menu_script_links_clicks_levels_and_exit () {
		menu();
		Menu_script m = get<Menu_script>("Menu_script");
		// SendMessage calls each handler by name; each is expected to open exactly one URL.
		foreach (string link in new[] { "Like_us", "try_it", "ADD1", "ADD2" })
			m.gameObject.SendMessage(link);
		Assert.Equal(4, Application.openedURLs.Count);
		Assert.StartsWith("https://www.facebook.com/", Application.openedURLs[0]);
		// play and share should each add one button click to the count.
		int clicks = m.btn_sound.oneShots;
		m.play();
		m.share();
		Assert.Equal(clicks + 2, m.btn_sound.oneShots);
		// Each level_1 to level_5 handler requests the level of its own name.
		for (int i = 1; i <= 5; i++) {
			m.gameObject.SendMessage("level_" + i);
			Assert.Equal("level_" + i, Application.levelToLoad);
		}
		m.EXIT();
		Assert.True(Application.quitting);
	}

	[Fact]
	public void main_menu_opens_the_panel_its_flags_ask_for_lake_first_then_clears_them () {
		menu();
		main_menu m = get<main_menu>("main_menu");
		Assert.True(m.menu_panel.activeSelf);
		// With both flags set, lake wins and both flags are cleared; desert alone then opens the
		// desert panel on the next load.
		PlayerPrefs.SetInt("openlakelevels", 1);
		PlayerPrefs.SetInt("opendesertlevels", 1);
		menu();
		m = get<main_menu>("main_menu");
		Assert.Equal("levelpanel_lake", shown(m.menu_panel, m.levelpanel_lake, m.levelpanel_desert));
		Assert.Equal((0, 0), (PlayerPrefs.GetInt("openlakelevels"), PlayerPrefs.GetInt("opendesertlevels")));
		PlayerPrefs.SetInt("opendesertlevels", 1);
		menu();
		Assert.True(get<main_menu>("main_menu").levelpanel_desert.activeSelf);
	}

	[Fact]
	public void main_menu_buttons_show_one_panel_and_wrap_the_environment_choice () {
		menu();
		main_menu m = get<main_menu>("main_menu");
		// panels and buttons are parallel arrays; each button must leave only its own panel
		// visible.
		GameObject[] panels = { m.levelpanel_lake, m.levelpanel_desert, m.exit_panel, m.setings_panel, m.envrmnt_panel, m.menu_panel };
		string[] buttons = { "active_levellake", "active_leveldesert", "active_exit", "active_setings", "active_evrnmnt", "active_menu" };
		for (int i = 0; i < panels.Length; i++) {
			m.gameObject.SendMessage(buttons[i]);
			Assert.Equal(panels[i].name, shown(panels));
		}
		// Two environments: left from 0 gives 1, right from 1 gives 0, and right from 0 wraps back
		// to desert, which slect_btn then opens.
		m.envrnmtn_left();
		Assert.Equal((1, "envrmnt_panel", "desert_btn"), (m.count_envrmnt, shown(panels), shown(m.lake_btn, m.desert_btn)));
		m.envrnmtn_right();
		Assert.Equal((0, "lake_btn"), (m.count_envrmnt, shown(m.lake_btn, m.desert_btn)));
		m.envrnmtn_right();
		m.slect_btn();
		Assert.Equal("levelpanel_desert", shown(panels));
	}

	[Fact]
	public void main_menu_stores_sound_and_music_and_the_next_load_restores_them () {
		menu();
		main_menu m = get<main_menu>("main_menu");
		Assert.Equal(("sound_on music_on", 1f, 1f), (shown(m.sound_on, m.sound_off, m.music_on, m.music_off), m.mainsource.volume, m.menubg.volume));
		m.soundvol_off();
		m.musicvol_off();
		// Each toggle writes an on and an off key as a pair of 0 and 1.
		Assert.Equal((0, 1, 0, 1), (PlayerPrefs.GetInt("volumeon"), PlayerPrefs.GetInt("volumeoff"), PlayerPrefs.GetInt("musicvolon"), PlayerPrefs.GetInt("musicvoloff")));
		// Rebuilding reads those keys back into the toggles and volumes.
		menu();
		m = get<main_menu>("main_menu");
		Assert.Equal(("sound_off music_off", 0f, 0f), (shown(m.sound_on, m.sound_off, m.music_on, m.music_off), m.mainsource.volume, m.menubg.volume));
		m.soundvol_on();
		m.musicvol_on();
		menu();
		m = get<main_menu>("main_menu");
		Assert.Equal(("sound_on music_on", 1f, 1f), (shown(m.sound_on, m.sound_off, m.music_on, m.music_off), m.mainsource.volume, m.menubg.volume));
	}

	[Fact]
	public void main_menu_on_Android_starts_ads_exits_on_Escape_and_shows_a_ready_ad_on_no () {
		menu();
		main_menu m = get<main_menu>("main_menu");
		// With the platform left as GameTest sets it, Escape opens the exit panel.
		press(KeyCode.Escape);
		Assert.True(m.exit_panel.activeSelf);
		m.exit_no();
		Assert.True(m.menu_panel.activeSelf);
		// The ad show call is checked through the text captured in output.
		Assert.Contains("Advertisement.Show", output.ToString());
		foreach (string link in new[] { "moregames", "privacypolicy", "rate_us" })
			m.gameObject.SendMessage(link);
		Assert.Equal(3, Application.openedURLs.Count);
		m.exit_yes();
		Assert.True(Application.quitting);
	}

	[Fact]
	public void main_menu_elsewhere_starts_no_ads_ignores_Escape_and_shows_no_ad () {
		// On a Linux player, Escape and the ad calls are expected to do nothing.
		Application.platform = RuntimePlatform.LinuxPlayer;
		menu();
		main_menu m = get<main_menu>("main_menu");
		press(KeyCode.Escape);
		Assert.False(m.exit_panel.activeSelf);
		m.exit_no();
		Assert.False(Advertisement.isInitialized);
		Assert.DoesNotContain("Advertisement.Show", output.ToString());
	}
}
