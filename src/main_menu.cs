/*
 * Drives the main menu by restoring the sound and music toggles from PlayerPrefs, starting the
 * menu music and ads, and showing one panel at a time out of six. Start picks the opening panel
 * from flags written elsewhere and then clears them. An environment selector cycles count_envrmnt
 * between lake (0) and desert (1) and opens the matching level panel. Other buttons change
 * volumes, open external pages, quit, or leave the exit prompt and may show an ad.
 */
using UnityEngine;
using DG.Tweening;

using UnityEngine.Advertisements;

public class main_menu : MonoBehaviour {


	public GameObject menu_panel ;
	public GameObject levelpanel_lake ;
	public GameObject levelpanel_desert ;
	public GameObject exit_panel;
	public GameObject setings_panel ;
	public GameObject envrmnt_panel ;
	public GameObject lake_btn;
	public GameObject desert_btn; 

	public GameObject sound_on;
	public GameObject sound_off;
	public GameObject music_on;
	public GameObject music_off;

	public AudioSource  menubg;
	public AudioSource  mainsource;
	public AudioClip  btn_sound;

	/// <summary>
	/// Selected environment index, where 0 is lake and 1 is desert. envrnmtn_right and
	/// envrnmtn_left keep it in that range.
	/// </summary>
	public int count_envrmnt;

	void Awake()
	{


		// Sound and music each use a pair of on/off keys. If neither key is 1, as on a first run,
		// the scene's own toggle states and volumes stay as they are.
		if(PlayerPrefs.GetInt("volumeon") == 1)
		{

			sound_on.SetActive(true);
			sound_off.SetActive(false);
			mainsource.volume =1f;
			
		}
		else if (PlayerPrefs.GetInt("volumeoff") ==1)
		{
			
			sound_on.SetActive(false);
			sound_off.SetActive(true);
			mainsource.volume =0f;
		}



		if(PlayerPrefs.GetInt("musicvolon") == 1)
		{
			print ("vol on received");
			music_on.SetActive(true);
			music_off.SetActive(false);
			menubg.volume =1f;
			
		}
		else if (PlayerPrefs.GetInt("musicvoloff") ==1)
		{
			print ("vol off received");
			music_on.SetActive(false);
			music_off.SetActive(true);
			menubg.volume =0f;
		}

	}
	// Use this for initialization
	void Start () {

		// Ads are initialized here so that exit_no can later show one when it is ready.
		if (Advertisement.isSupported) {
			Advertisement.Initialize("YOUR_GAME_ID", false);
		}
		else {
			Debug.Log("Platform not supported");
		}

		menubg.Play();
		count_envrmnt =0;

		// These flags let another scene ask for a level panel when the menu loads. If both are
		// set, the lake flag wins.
		if(PlayerPrefs.GetInt("openlakelevels")== 1)
		{
			active_levellake();
		}
		else if(PlayerPrefs.GetInt("opendesertlevels")== 1)
		{
			active_leveldesert();
		}
		else
		{
			active_menu();
		}


		// The flags are cleared after use, so a later menu load opens the main panel unless a flag
		// is set again.
		PlayerPrefs.SetInt("openlakelevels",0);
		PlayerPrefs.SetInt("opendesertlevels",0);

	}
	
	// Update is called once per frame
	void Update () {

		if(Application.platform == RuntimePlatform.Android)
		{
			// GetKey is true on every frame while the back key is held, so active_exit and its
			// button sound repeat each frame.
			if(Input.GetKey(KeyCode.Escape))
			{
				active_exit();
			}
		}	
	
	
	}

	/// <summary>
	/// Each active_ method plays the click sound and activates exactly one of the six panels,
	/// hiding the other five.
	/// </summary>
	public void active_menu()
	{
		mainsource.PlayOneShot(btn_sound);
		menu_panel.SetActive(true);
		levelpanel_lake.SetActive(false);
		exit_panel.SetActive(false);
		setings_panel.SetActive(false);
		levelpanel_desert.SetActive(false);
		envrmnt_panel.SetActive(false);
	}

	public void active_levellake()
	{
		mainsource.PlayOneShot(btn_sound);
		menu_panel.SetActive(false);
		levelpanel_lake.SetActive(true);
		exit_panel.SetActive(false);
		setings_panel.SetActive(false);
		levelpanel_desert.SetActive(false);
		envrmnt_panel.SetActive(false);
	}

	public void active_leveldesert()
	{
		mainsource.PlayOneShot(btn_sound);
		menu_panel.SetActive(false);
		levelpanel_lake.SetActive(false);
		exit_panel.SetActive(false);
		setings_panel.SetActive(false);
		levelpanel_desert.SetActive(true);
		envrmnt_panel.SetActive(false);
	}

	public void active_setings()
	{
		mainsource.PlayOneShot(btn_sound);
		menu_panel.SetActive(false);
		levelpanel_lake.SetActive(false);
		exit_panel.SetActive(false);
		setings_panel.SetActive(true);
		levelpanel_desert.SetActive(false);
		envrmnt_panel.SetActive(false);
	}

	public void active_exit()
	{
		mainsource.PlayOneShot(btn_sound);
		menu_panel.SetActive(false);
		levelpanel_lake.SetActive(false);
		exit_panel.SetActive(true);
		setings_panel.SetActive(false);
		levelpanel_desert.SetActive(false);
		envrmnt_panel.SetActive(false);
	}

	public void active_evrnmnt()
	{

		mainsource.PlayOneShot(btn_sound);
		menu_panel.SetActive(false);
		levelpanel_lake.SetActive(false);
		exit_panel.SetActive(false);
		setings_panel.SetActive(false);
		levelpanel_desert.SetActive(false);
		envrmnt_panel.SetActive(true);

		// Only the button for the current environment is shown, so the shared select button acts
		// on what the player sees.
		if(count_envrmnt == 0)
		{
			lake_btn.SetActive(true);
			desert_btn.SetActive(false);
		}

		else if (count_envrmnt == 1)
		{
			desert_btn.SetActive(true);
			lake_btn.SetActive(false);
		}


	}


	public void slect_btn()
	{
		mainsource.PlayOneShot(btn_sound);
		if(count_envrmnt == 0)
		{
			active_levellake();
		}
		
		else if (count_envrmnt == 1)
		{
			active_leveldesert();
		}

	}


	public void envrnmtn_right()
	{
		mainsource.PlayOneShot(btn_sound);
		// Wraps forward: 1 steps to 2, which resets to 0.
		count_envrmnt ++;
		if(count_envrmnt == 2)
		{
			count_envrmnt =0;
		}

		active_evrnmnt();

	}

	public void envrnmtn_left()
	{
		mainsource.PlayOneShot(btn_sound);
		// Wraps backward: 0 steps to -1, which becomes 1.
		count_envrmnt --;
		if(count_envrmnt == -1)
		{
			count_envrmnt =1;
		}

		active_evrnmnt();
	}
	
	
	public void soundvol_on()
	{
		sound_off.SetActive(false);
		sound_on.SetActive(true);
		mainsource.volume =1f;

		// Both keys of the pair are written so that Awake, which tests the on key first, restores
		// this choice.
		PlayerPrefs.SetInt("volumeon",1);
		PlayerPrefs.SetInt("volumeoff",0);
		
		print(" value music on" + PlayerPrefs.GetInt("volumeon"));
		print(" value music off" + PlayerPrefs.GetInt("volumeoff"));

	}
	
	public void soundvol_off()
	{
		sound_off.SetActive(true);
		sound_on.SetActive(false);
		mainsource.volume =0f;

		PlayerPrefs.SetInt("volumeoff",1);
		PlayerPrefs.SetInt("volumeon",0);
		
		print(" value music on" + PlayerPrefs.GetInt("volumeon"));
		print(" value music off" + PlayerPrefs.GetInt("volumeoff"));
	}
	
	public void musicvol_on()
	{
		music_off.SetActive(false);
		music_on.SetActive(true);
		menubg.volume =1f;

		PlayerPrefs.SetInt("musicvolon",1);
		PlayerPrefs.SetInt("musicvoloff",0);
		
	}

	public void musicvol_off()
	{
		music_off.SetActive(true);
		music_on.SetActive(false);
		menubg.volume =0f;

		PlayerPrefs.SetInt("musicvolon",0);
		PlayerPrefs.SetInt("musicvoloff",1);

	}

	public void moregames()
	{
		mainsource.PlayOneShot(btn_sound);
		// Application.OpenURL hands the address to the system, which opens it outside the game.
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Example%20Games&hl=en");
	}

	public void privacypolicy()
	{
		mainsource.PlayOneShot(btn_sound);
		Application.OpenURL("https://studio.example/privacy");
	}

	public void rate_us()
	{
		mainsource.PlayOneShot(btn_sound);
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.commando.gun.strike.counter.terrorist.operation");
	}

	public void exit_yes()
	{
		mainsource.PlayOneShot(btn_sound);
		Application.Quit();
	}

	public void exit_no()
	{
		mainsource.PlayOneShot(btn_sound);
		active_menu();
		
		// Returning from the exit prompt shows an ad only when one is ready; otherwise nothing
		// more happens.
		if (Advertisement.isReady())
		{
			Advertisement.Show();
		}
		else
		{
		}
	}



	}
