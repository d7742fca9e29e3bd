/*
 * Drives the level selection screen. Start marks unlocked level buttons from the saved
 * HighestLevel. Each load_level_N handler writes that level's enemy count, shot count and
 * enemies-left target into PlayerPrefs and sets the static level and delay. It then shows the
 * loading overlay and an interstitial ad, and schedules Load_next one second later to open
 * mainScene. Levels above 1 only load when HighestLevel is at least N-1, and shoot.cs raises that
 * value when a level is completed.
 */
using UnityEngine;
using UnityEngine.UI;


public class scene_loading : MonoBehaviour {

	/// <summary>
	/// Static fields keep their values across Application.LoadLevel, so level and delay set here
	/// can still be read after mainScene opens, and next_level relies on level surviving.
	/// </summary>
	public static int fire;
	public static int level;
	public static int i_enemy;

	public static float delay;

	public Sprite[] level_btn;
	public Button[] button;
	private AudioSource click;
	private AudioSource audioSource;

	private int highest_level;

	public UnityEngine.GameObject loading;


	void Start () {
		// The levels button and Escape can leave a paused level with Time.timeScale still 0, which
		// would hold back Load_next.
		Time.timeScale = 1;
		loading.SetActive (false);

		// PlayerPrefs.GetInt yields 0 when the key was never saved, so a new player gets no
		// unlocked button sprites and only load_level_1 passes its check.
		highest_level = PlayerPrefs.GetInt ("HighestLevel");
		// Buttons 0 to highest_level-1 get the unlocked sprite, so with HighestLevel 3 buttons 0,
		// 1 and 2 change; both arrays need at least highest_level entries.
		for (int i=0; i<highest_level; i++) {
			button[i].image.overrideSprite = level_btn[i];
		}

		if ( PlayerPrefs.GetInt ("Sound") == 0)	{
			PlayerPrefs.SetInt ("FromSelection", 1);
		}
	}
	
	void Update () {
	}

	public void load_level_1()	{
		AdsManager.Instance.ShowInterstitial ();

		highest_level = PlayerPrefs.GetInt ("HighestLevel");

		level = 1;
		PlayerPrefs.SetInt("TOTALENEMY", 5);
		PlayerPrefs.SetInt("TOTALFIRE", 10);
		PlayerPrefs.SetInt("ENEMYLEFT", 5);
		delay = 5f;
		PlayerPrefs.SetInt("SelectedLevel", level);

		loading.SetActive (true);
		Invoke ("Load_next", 1);
		print("==============");
		PlayerPrefs.SetInt("TOTALENEMY2",5);


	}

	public void load_level_2(){
		highest_level = PlayerPrefs.GetInt ("HighestLevel");

		// These values are saved before the unlock check, so pressing a locked button still
		// overwrites TOTALENEMY, TOTALFIRE, ENEMYLEFT, SelectedLevel, level and delay.
		PlayerPrefs.SetInt("TOTALENEMY", 7);
		PlayerPrefs.SetInt("TOTALFIRE", 12);
		PlayerPrefs.SetInt("ENEMYLEFT", 7);
		level = 2;
		delay = 5f;
		PlayerPrefs.SetInt("SelectedLevel", level);

		// Level N needs HighestLevel of at least N-1; completing level 1 stores HighestLevel 1,
		// which lets this pass.
		if (highest_level >= 1) {
			AdsManager.Instance.ShowInterstitial ();

			click = GetComponent<AudioSource>();
			
			loading.SetActive (true);
			Invoke ("Load_next", 1);
		}
	}

	public void load_level_3(){
		highest_level = PlayerPrefs.GetInt ("HighestLevel");

		level = 3;
		PlayerPrefs.SetInt("TOTALENEMY", 8);
		PlayerPrefs.SetInt("TOTALFIRE", 12);
		PlayerPrefs.SetInt("ENEMYLEFT", 8);
		delay = 5f;
		PlayerPrefs.SetInt("SelectedLevel", level);

		if (highest_level >= 2) {
			loading.SetActive (true);
			AdsManager.Instance.ShowInterstitial ();
			Invoke ("Load_next", 1);
		}
	}

	public void load_level_4(){
		highest_level = PlayerPrefs.GetInt ("HighestLevel");

		level = 4;
		PlayerPrefs.SetInt("TOTALENEMY", 8);
		PlayerPrefs.SetInt("TOTALFIRE", 12);
		PlayerPrefs.SetInt("ENEMYLEFT", 8);
		delay = 5f;
		PlayerPrefs.SetInt("SelectedLevel", level);

		if (highest_level >= 3) {
			loading.SetActive (true);
			AdsManager.Instance.ShowInterstitial ();
			Invoke ("Load_next", 1);
		}
	}

	public void load_level_5(){
		highest_level = PlayerPrefs.GetInt ("HighestLevel");

		level = 5;
		PlayerPrefs.SetInt("TOTALENEMY", 9);
		PlayerPrefs.SetInt("TOTALFIRE", 12);
		// ENEMYLEFT, not TOTALENEMY, is what shoot counts down to zero for completion, so here 8
		// kills finish a level listed with 9 enemies.
		PlayerPrefs.SetInt("ENEMYLEFT", 8);
		delay = 4f;
		PlayerPrefs.SetInt("SelectedLevel", level);

		if (highest_level >= 4) {
			loading.SetActive (true);
			AdsManager.Instance.ShowInterstitial ();
			Invoke ("Load_next", 1);
		}
	}

	public void load_level_6(){
		highest_level = PlayerPrefs.GetInt ("HighestLevel");

		level = 6;
		PlayerPrefs.SetInt("TOTALENEMY", 10);
		PlayerPrefs.SetInt("TOTALFIRE", 14);
		PlayerPrefs.SetInt("ENEMYLEFT", 8);
		delay = 4f;
		PlayerPrefs.SetInt("SelectedLevel", level);

		if (highest_level >= 5) {
			loading.SetActive (true);
			AdsManager.Instance.ShowInterstitial ();
			Invoke ("Load_next", 1);
		}
	}

	public void load_level_7(){
		highest_level = PlayerPrefs.GetInt ("HighestLevel");

		level = 7;
		PlayerPrefs.SetInt("TOTALENEMY", 10);
		PlayerPrefs.SetInt("TOTALFIRE", 14);
		PlayerPrefs.SetInt("ENEMYLEFT", 8);
		delay = 4f;
		PlayerPrefs.SetInt("SelectedLevel", level);

		if (highest_level >= 6) {
			loading.SetActive (true);
			AdsManager.Instance.ShowInterstitial ();
			Invoke ("Load_next", 1);
		}
	}


	public void load_level_8(){
		highest_level = PlayerPrefs.GetInt ("HighestLevel");

		level = 8;
		PlayerPrefs.SetInt("TOTALENEMY", 10);
		PlayerPrefs.SetInt("TOTALFIRE", 14);
		PlayerPrefs.SetInt("ENEMYLEFT", 8);
		delay = 3.5f;
		PlayerPrefs.SetInt("SelectedLevel", level);

		if (highest_level >= 7) {
			loading.SetActive (true);
			AdsManager.Instance.ShowInterstitial ();
			Invoke ("Load_next", 1);
		}
	}

	public void load_level_9(){
		highest_level = PlayerPrefs.GetInt ("HighestLevel");

		level = 9;
		PlayerPrefs.SetInt("TOTALENEMY", 10);
		PlayerPrefs.SetInt("TOTALFIRE", 14);
		PlayerPrefs.SetInt("ENEMYLEFT", 8);
		delay = 3f;
		PlayerPrefs.SetInt("SelectedLevel", level);

		if (highest_level >= 8) {
			loading.SetActive (true);
			AdsManager.Instance.ShowInterstitial ();
			Invoke ("Load_next", 1);
		}
	}

	public void load_level_10(){
		// Unlike the other loaders this one does not reread HighestLevel, so the check uses the
		// value last stored by Start or an earlier loader call.
		level = 10;
		PlayerPrefs.SetInt("TOTALENEMY", 10);
		PlayerPrefs.SetInt("TOTALFIRE", 14);
		PlayerPrefs.SetInt("ENEMYLEFT", 8);
		delay = 2.5f;
		PlayerPrefs.SetInt("SelectedLevel", level);

		if (highest_level >= 9) {
			loading.SetActive (true);
			AdsManager.Instance.ShowInterstitial ();
			Invoke ("Load_next", 1);
		}
	}

	public void Load_next(){
		print ("Abcdefghijklmnopqrstuvwxyz");
		Application.LoadLevel ("mainScene");
	}

	/// <summary>
	/// Invoke finds the method by name, so with level 3 it calls load_level_4 on the next frame and
	/// that loader's unlock check still applies; after level 10 it loads build index 0. Renaming a
	/// loader breaks this chain.
	/// </summary>
	public void next_level(){
		if (level < 10)
			Invoke ("load_level_" + (level + 1), 0);
		else
			Application.LoadLevel (0);
	}

	public void back()	{
		AdsManager.Instance.ShowStartApp ();
		Application.LoadLevel (1);
	}
}
