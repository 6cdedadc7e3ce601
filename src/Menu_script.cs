/*
 * Drives the main menu: it shows one of four panels (menu, levels, more, try-other) at a time,
 * plays a click sound on most buttons, and loads level scenes by name. Two PlayerPrefs keys carry
 * state. A "levelcomp" of 1 makes Awake open the level panel once and then clears the key.
 * "Volume" (0 muted, 1 on) sets the icons at Start and the music and click volumes every frame. A
 * level lock is hidden when its matching "levelN_comp" key is 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using ControlFreak2;
using UnityEngine.UI;

public class Menu_script : MonoBehaviour {

    public GameObject menu_panel;
    public GameObject level_panel;
	public GameObject more_panel;
	public GameObject tryother_panel;
	public GameObject sound_on;
	public GameObject sound_off;
	public GameObject[] locks;
	public AudioSource Menu_music;
	public AudioSource btn_sound;
	public AudioClip btn;


 
    void Awake () {
        
        // With levelcomp 1 the level panel opens and the key is reset to 0, so later loads open
        // the main menu; any value other than 0 or 1 opens no panel here.
        if(PlayerPrefs.GetInt("levelcomp") == 1)
        {
            active_levels();
            PlayerPrefs.SetInt("levelcomp", 0);
       
        }
        
        else if(PlayerPrefs.GetInt("levelcomp")== 0)
        {
            
            active_menu();
        }
        
		}


	

	void Start () {
		Menu_music.Play ();
		// An unset Volume key reads as 0, so a first run shows the sound-off icon; values other
		// than 0 and 1 leave both icons as the scene set them.
		if ( PlayerPrefs.GetInt("Volume")== 0){

			sound_off.SetActive(true);

			sound_on.SetActive(false);
			
		}
		else if (PlayerPrefs.GetInt("Volume")== 1) {

			sound_off.SetActive(false);
		
			sound_on.SetActive(true);

		}

     Screen.sleepTimeout = SleepTimeout.NeverSleep;
      
      
        
		}
  
    

   
	void Update () {
		// Checked every frame, so a change from vol_on or vol_off mutes or restores the music and
		// clicks at once.
		if ( PlayerPrefs.GetInt("Volume")== 0){

			Menu_music.volume = 0f ; 
			btn_sound.volume = 0f;
			
		}
		else if (PlayerPrefs.GetInt("Volume")== 1) {

			Menu_music.volume = 1f ; 
			btn_sound.volume = 1f;
			
		}

		// GetKey stays true while Escape is held, so the try-other panel is reactivated and the
		// click replays on every such frame.
		if (CF2Input.GetKey(KeyCode.Escape)) {

			active_tryother();
			
		}

    }

	
public  void play () {
      
		btn_sound.PlayOneShot (btn);
	  
    }

public void Like_us () {

		Application.OpenURL("https://www.facebook.com/The-Ultimate-Shoot-N-Run-776412319172521/");
		
		btn_sound.PlayOneShot (btn);
	  
    }

public void share () {

		
		btn_sound.PlayOneShot (btn);
	  
    }

public void try_it () {

		Application.OpenURL("https://play.google.com/store/apps/developer?id=Lazy+Blaze"); 
		
		btn_sound.PlayOneShot (btn);
      
    }

public void vol_on () {

		sound_off.SetActive(true);

		sound_on.SetActive(false);

		btn_sound.PlayOneShot (btn);
		// Volume 0 is the muted state that Start and Update read.
		PlayerPrefs.SetInt ("Volume", 0);

    }

public void vol_off () {

		sound_off.SetActive(false);

		sound_on.SetActive(true);
		btn_sound.PlayOneShot (btn);
		PlayerPrefs.SetInt ("Volume", 1);
      
    }

public void ADD1 () {

		Application.OpenURL("https://play.google.com/store/apps/developer?id=Lazy+Blaze");
		
		btn_sound.PlayOneShot (btn);
	  
    }

public void ADD2 () {

		Application.OpenURL("https://play.google.com/store/apps/developer?id=Lazy+Blaze");
		
		btn_sound.PlayOneShot (btn);
      
    }

public void EXIT () {
      
		Application.Quit();

		btn_sound.PlayOneShot (btn);
      
    }

public void active_menu () {
      
		menu_panel.SetActive(true);

        level_panel.SetActive(false);

		more_panel.SetActive(false);
		
		tryother_panel.SetActive(false);

		btn_sound.PlayOneShot (btn);
      
    }
public void active_levels () {

      
       menu_panel.SetActive(false);

       level_panel.SetActive(true);

		more_panel.SetActive(false);
		
		tryother_panel.SetActive(false);

		btn_sound.PlayOneShot (btn);
		// locks[0] to locks[3] match level1_comp to level4_comp; each entry is touched only when
		// its key is 1.
		if ( PlayerPrefs.GetInt("level1_comp")== 1)
		{
			locks[0].SetActive(false);
			
			
		}

		if ( PlayerPrefs.GetInt("level2_comp")== 1)
		{
			locks[1].SetActive(false);
			
		}
		if ( PlayerPrefs.GetInt("level3_comp")== 1)
		{
			locks[2].SetActive(false);
			
		}
		if ( PlayerPrefs.GetInt("level4_comp")== 1)
		{
			locks[3].SetActive(false);
			
		}

      
    }

    

public void active_more_panel () {
      
		menu_panel.SetActive(false);

		level_panel.SetActive(false);

		more_panel.SetActive(true);

		tryother_panel.SetActive(false);

		btn_sound.PlayOneShot (btn);
      
    }

public void active_tryother () {
      
		menu_panel.SetActive(false);
		
        level_panel.SetActive(false);

        more_panel.SetActive(false);

		tryother_panel.SetActive(true);
		
		btn_sound.PlayOneShot (btn);

      
    }

public void level_1 () {

        UnityEngine.Application.LoadLevel("level_1");

    }

 public void level_2 () {

       UnityEngine.Application.LoadLevel("level_2");

    }

public void level_3 () {

       UnityEngine.Application.LoadLevel("level_3");

    }

public void level_4 () {

       UnityEngine.Application.LoadLevel("level_4");

    }

public void level_5 () {

       UnityEngine.Application.LoadLevel("level_5");

    }



}
