/*
 * Runs the main menu. It applies the stored Sound setting (0 means on) to the bg_music source and
 * the on/off icons, then handles the play, rate, more-games, sound and exit-dialog buttons. Start
 * hides everything behind scene_loading and at once calls LoadingScene2, which reveals the menu
 * and sets is_menu_shown, so Escape toggles the exit dialog only after that.
 */
using UnityEngine;

public class home_scene : MonoBehaviour {
	public GameObject exit_game,btn_yes,btn_no;
	public GameObject sound_on,sound_off;
	public GameObject bg,play,moreGame, rateUs;
	public GameObject btn_sound_on,btn_sound_off;
	public GameObject scene_loading,bg_music;
	private AudioSource audioSource, click;

	private bool is_menu_shown = false;
	private float counter;
	private int exit_dialog_open;

	/// <summary>
	/// Mirrors the Sound preference, 0 for on and 1 for off; sound_play flips it and writes it
	/// back.
	/// </summary>
	private int i_sound;
	private float i_time,i_time_val;

	void Start () {	
		click = GetComponent<AudioSource>();
		audioSource = GameObject.FindWithTag("bg_music").GetComponent<AudioSource>();

		if(PlayerPrefs.GetInt("Sound") == 0)
		{
			i_sound = 0;
			if(!audioSource.isPlaying)
			{
				audioSource.Play();
			}
			sound_on.SetActive(true);
			sound_off.SetActive (false);
		}else
		{
			i_sound = 1;
			audioSource.Stop();
			sound_on.SetActive(false);
			sound_off.SetActive(true);
		}

		// The icons set above are hidden here, and LoadingScene2 shows the right one again from
		// the preference.
		bg.SetActive (false);
		play.SetActive(false);
		moreGame.SetActive (false);
		rateUs.SetActive (false);
		sound_on.SetActive (false);
		sound_off.SetActive (false);

		scene_loading.SetActive(true);
		scene_loading.SetActive(true);

		// load_main_menu can arrive here from a paused level with Time.timeScale still 0, so it is
		// restored to 1.
		if(Time.timeScale == 0)
		{
			Time.timeScale = 1;
		}
		LoadingScene2 ();
	}
	void Update()
	{
		if(Input.GetKeyDown(KeyCode.Escape) && is_menu_shown == true){		
			// exit_dialog_open is 1 while the exit dialog is open, and each Escape press flips it.
			if(exit_dialog_open == 0){	
				exit_dialog_open =1;			
				exit_game.SetActive (true);
				btn_yes.SetActive(true);
				btn_no.SetActive(true);
			}else if( exit_dialog_open == 1){
				exit_dialog_open =0;
				exit_game.SetActive (false);
				btn_yes.SetActive(false);
				btn_no.SetActive(false);
			}
		}
	}
	public void LoadingScene2()
	{
		bg.SetActive (true);
		play.SetActive(true);
		moreGame.SetActive (true);
		rateUs.SetActive (true);
		if(PlayerPrefs.GetInt("Sound") == 0)
		{
			sound_on.SetActive(true);
		}else
		{
			sound_off.SetActive (true);
		}		
		scene_loading.SetActive(false);
		is_menu_shown = true;
	}

	public void load_Level_selectionScene()
	{		
		if(PlayerPrefs.GetInt("Sound")== 0)
		{
			click.Play ();
		}		
		// Keeps the music object alive through the load of level_selection.
		DontDestroyOnLoad (bg_music);
		Application.LoadLevel ("level_selection");
	}

	public void press_yes(){
		if(PlayerPrefs.GetInt("Sound")== 0)
		{
			click.Play ();
		}
		Application.Quit ();
	}

	public void prerss_no(){
		if(PlayerPrefs.GetInt("Sound")== 0)
		{
			click.Play ();
		}
		exit_dialog_open = 0;
		exit_game.SetActive (false);
		btn_yes.SetActive (false);
		btn_no.SetActive (false);
	}
	public void rate_us(){
		if(PlayerPrefs.GetInt("Sound") == 0)
		{
			click.Play ();
		}	
		Application.OpenURL("market://details?id="+"com.example.sniper.assassin.action.killer.apps");	
	}
	
	public void more_games(){
		if(PlayerPrefs.GetInt("Sound")== 0)
		{
			click.Play ();
		}		
		Application.OpenURL("http://play.google.com/store/apps/developer?id=Example+Studio");	
	}
	
	public void sound_play()
	{
		print ("Sound ====  fkldkg ");
		if(i_sound == 1)
		{
			print("sound on");
			click.Play ();
			i_sound = 0;			
			audioSource.Play();
			sound_on.SetActive(true);
			sound_off.SetActive (false);
			PlayerPrefs.SetInt("Sound",0);
		}else if(i_sound == 0){
			print("sound off");
			i_sound = 1;
			audioSource.Stop();
			sound_on.SetActive(false);
			sound_off.SetActive(true);
			PlayerPrefs.SetInt("Sound",1);
		}
	}
}
