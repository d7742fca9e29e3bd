/*
 * Handles the in-level and between-level buttons: starting a level, pause, zoom, replay and
 * returning to the menus. Before mainScene loads, it writes each level's enemy and ammunition
 * counts to the PlayerPrefs keys TOTALENEMY, TOTALFIRE and ENEMYLEFT, which other scripts read
 * back; gunAnimation checks TOTALFIRE. Pause state lives in the static shoot.is_pause and in
 * Time.timeScale, while the zoom toggle keeps its own state in zoomed.
 */
using UnityEngine;

public class laodScene : MonoBehaviour {
	public GameObject main_screen,pause, radar,circle;
	private AudioSource click;
	private int zoomed;
	// Use this for initialization
	void Start () {		
	}
	
	/// <summary>
	/// Escape is checked every frame, pause included; FromSelection is stored before leaving for
	/// level_selection.
	/// </summary>
	void Update () {		
		if(Input.GetKeyDown(KeyCode.Escape)){			
			PlayerPrefs.SetInt("FromSelection", 1);
			Application.LoadLevel("level_selection");
		}		
	}
	/// <summary>
	/// scene_loading.level must already hold the chosen level, and a level outside 1 to 10 leaves
	/// the last stored counts untouched. From level 5 on, ENEMYLEFT starts below TOTALENEMY; on
	/// level 5, for example, it is 8 against 9.
	/// </summary>
	public void loadLevelScene(){

		Application.LoadLevel("mainScene");
		PlayerPrefs.SetInt ("GunSelect", 0);
		PlayerPrefs.SetInt("FIRST_FIRE",1);
		if(scene_loading.level == 1){
			PlayerPrefs.SetInt("TOTALENEMY", 5);
			PlayerPrefs.SetInt("TOTALFIRE", 10);
			PlayerPrefs.SetInt("ENEMYLEFT",5);
		}
		else if(scene_loading.level == 2){
			PlayerPrefs.SetInt("TOTALENEMY", 7);
			PlayerPrefs.SetInt("TOTALFIRE", 12);
			PlayerPrefs.SetInt("ENEMYLEFT",7);
		}
		else if(scene_loading.level == 3){
			PlayerPrefs.SetInt("TOTALENEMY", 8);
			PlayerPrefs.SetInt("TOTALFIRE", 12);
			PlayerPrefs.SetInt("ENEMYLEFT",8);
		}
		else if(scene_loading.level == 4){
			PlayerPrefs.SetInt("TOTALENEMY", 8);
			PlayerPrefs.SetInt("TOTALFIRE", 12);
			PlayerPrefs.SetInt("ENEMYLEFT",8);
		}
		else if(scene_loading.level == 5){
			PlayerPrefs.SetInt("TOTALENEMY", 9);
			PlayerPrefs.SetInt("TOTALFIRE", 12);
			PlayerPrefs.SetInt("ENEMYLEFT",8);
		}
		else if(scene_loading.level == 6){
			PlayerPrefs.SetInt("TOTALENEMY", 10);
			PlayerPrefs.SetInt("TOTALFIRE", 14);
			PlayerPrefs.SetInt("ENEMYLEFT",8);
		}
		else if(scene_loading.level == 7 || scene_loading.level == 8 || scene_loading.level == 9 || scene_loading.level == 10){
			PlayerPrefs.SetInt("TOTALENEMY", 10);
			PlayerPrefs.SetInt("TOTALFIRE", 14);
			PlayerPrefs.SetInt("ENEMYLEFT",8);
		}
	}
	
	public void selection_scene(){		
		Application.LoadLevel("level_selection");	
	}	
	
	/// <summary>
	/// Toggles pause. An advert is requested only when entering pause, game time freezes with
	/// Time.timeScale at 0, and both branches clear FIRST_FIRE.
	/// </summary>
	public void load_pause_scene(){
		if(shoot.is_pause == false){			
			AdsManager.Instance.ShowUnityAdd();
			shoot.is_pause = true;
			Time.timeScale = 0;
			main_screen.SetActive(false);
			pause.SetActive(true);
			radar.SetActive(false);
			PlayerPrefs.SetInt("FIRST_FIRE",0);
		}else if(shoot.is_pause== true){
			shoot.is_pause = false;
			Time.timeScale = 1;
			pause.SetActive(false);
			main_screen.SetActive(true);
			radar.SetActive(true);
			PlayerPrefs.SetInt("FIRST_FIRE",0);
		}
	}
	
	public void load_main_menu(){		
		Application.LoadLevel(0);
	}
	
	/// <summary>
	/// Needs a scene_loading component on this same GameObject.
	/// </summary>
	public void load_the_next_level(){	
		scene_loading controller= GetComponent<scene_loading>();
		controller.next_level();
	}
	public void load_the_current_level(){		
		PlayerPrefs.SetInt ("GunSelect", 0);
		PlayerPrefs.SetInt("FIRST_FIRE",1);
		Application.LoadLevel(Application.loadedLevel);
	}
	
	/// <summary>
	/// zoomed starts at 0, so the first call hides the radar and circle and the next call shows them
	/// again.
	/// </summary>
	public void zoom_remove_corcle(){		
		if(zoomed == 0){			
			zoomed = 1;
			radar.SetActive(false);
			circle.SetActive(false);
		}else if(zoomed==1){
			zoomed =0;
			radar.SetActive(true);
			circle.SetActive(true);
		}
	}
	/// <summary>
	/// Writes the same table as loadLevelScene but loads no scene and leaves GunSelect and
	/// FIRST_FIRE as they are.
	/// </summary>
	public void reload_level(){
		if(scene_loading.level == 1){
			PlayerPrefs.SetInt("TOTALENEMY", 5);
			PlayerPrefs.SetInt("TOTALFIRE", 10);
			PlayerPrefs.SetInt("ENEMYLEFT",5);
		}
		else if(scene_loading.level == 2){
			PlayerPrefs.SetInt("TOTALENEMY", 7);
			PlayerPrefs.SetInt("TOTALFIRE", 12);
			PlayerPrefs.SetInt("ENEMYLEFT",7);
		}
		else if(scene_loading.level == 3){
			PlayerPrefs.SetInt("TOTALENEMY", 8);
			PlayerPrefs.SetInt("TOTALFIRE", 12);
			PlayerPrefs.SetInt("ENEMYLEFT",8);
		}
		else if(scene_loading.level == 4){
			PlayerPrefs.SetInt("TOTALENEMY", 8);
			PlayerPrefs.SetInt("TOTALFIRE", 12);
			PlayerPrefs.SetInt("ENEMYLEFT",8);
		}
		else if(scene_loading.level == 5){
			PlayerPrefs.SetInt("TOTALENEMY", 9);
			PlayerPrefs.SetInt("TOTALFIRE", 12);
			PlayerPrefs.SetInt("ENEMYLEFT",8);
		}
		else if(scene_loading.level == 6){
			PlayerPrefs.SetInt("TOTALENEMY", 10);
			PlayerPrefs.SetInt("TOTALFIRE", 14);
			PlayerPrefs.SetInt("ENEMYLEFT",8);
		}
		else if(scene_loading.level == 7 || scene_loading.level == 8 || scene_loading.level == 9 || scene_loading.level == 10){
			PlayerPrefs.SetInt("TOTALENEMY", 10);
			PlayerPrefs.SetInt("TOTALFIRE", 14);
			PlayerPrefs.SetInt("ENEMYLEFT",8);
		}
	}
}
