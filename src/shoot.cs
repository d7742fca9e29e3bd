/*
 * Handles the player's shots inside a level, using the counts scene_loading saved in PlayerPrefs.
 * gunFire accepts a shot only once counter has passed delayTime and shots remain; it spends one
 * shot, spawns a bullet and raycasts forward to classify the hit by tag. Each kill goes through
 * common, which decrements ENEMYLEFT and, at zero, records progress and schedules level_complete
 * after 4 seconds. One second after each accepted shot, GameOver loads game_over_scene if shots
 * are spent and enemies remain.
 */
using UnityEngine;
using UnityEngine.UI;

public enum TouchPosition
{
	Top,
	Middle,
	Bottom,
	TopLeft,
	TopRight,
	MiddleLeft,
	MiddleRight,
	BottomLeft,
	BottomRight
}

public class shoot : MonoBehaviour {

	private Transform transform;
	private AudioSource audioSource;
	private CharacterController charactercontroller;
	private Animator anim;
	private float delayTime = 1f;
	/// <summary>
	/// Static, so it is not reset when a level loads; it grows each unpaused frame and is zeroed by
	/// every accepted shot, which keeps at least one second between shots.
	/// </summary>
	public static float counter = 0;
	public float timer = 60;
	public GameObject bullet;
	public GameObject bulletHole;
	public Text countText;
	public GameObject particle;


	int totalFire;
	static bool is_fire_complete;
	int currentHealth;
	int currentHealth2;
	public static int currentHealth3;

	public static int killEnemy;

	int minutes, seconds;

	public Text t_enemy;
	int totEnemy;

	public static bool is_first_fire;
	public static bool is_pause;
	public static bool is_enemy_fall;
	public static bool is_first_death;
	bool is_first_death_raised;


	void Start () {

		is_fire_complete = false;

		killEnemy = 0;
		PlayerPrefs.SetInt ("FIRST_FIRE", 1);

		transform = GetComponent<Transform> ();
		audioSource = GameObject.FindGameObjectWithTag ("ShootingTarget").GetComponent<AudioSource> ();
		anim = GetComponent<Animator> ();

		totEnemy = PlayerPrefs.GetInt("TOTALENEMY");
		totalFire = PlayerPrefs.GetInt ("TOTALFIRE");
		// Both numbers come from TOTALENEMY here, e.g. "Enemy : 9/9"; after the first kill common
		// shows ENEMYLEFT instead, so level 5 (ENEMYLEFT 8) then reads 7/9.
		t_enemy.text = "Enemy : " + totEnemy.ToString () + "/" + PlayerPrefs.GetInt ("TOTALENEMY");
		countText.text = "Total Fire : " + totalFire.ToString ();
	}

	void Update()
	{
		if (!is_pause) {
			counter += Time.deltaTime;
		}



		if (Input.GetKeyDown (KeyCode.Escape)) {
			PlayerPrefs.SetInt("GunSelect", 0);
			PlayerPrefs.SetInt("FromSelection", 1);
			Application.LoadLevel ("level_selection");
		}
	}

	public void gunFire(){
		// totEnemy is reset to TOTALENEMY on each call and becomes the enemies-left count only if
		// common runs, so GameOver reads whichever value this shot left.
		totEnemy = PlayerPrefs.GetInt ("TOTALENEMY");
		totalFire = PlayerPrefs.GetInt ("TOTALFIRE");

		print ("Counter " + counter);
		print ("DelayTime " + delayTime);
		print ("Boooool   " + is_fire_complete);
		print ("TotalFire  " + totalFire);

		if (counter > delayTime && is_fire_complete == false && totalFire > 0)
		{

			PlayerPrefs.SetInt ("FIRST_FIRE", 0);

			totalFire--;
			PlayerPrefs.SetInt("TOTALFIRE", totalFire);
			countText.text = "Total Fire : " + totalFire.ToString ();
			(Instantiate (bullet, gameObject.transform.position, gameObject.transform.rotation) as GameObject).SetActive(true);
			bullet.SetActive(false);
			if ( PlayerPrefs.GetInt ("Sound") == 0)	{
				audioSource = GameObject.FindWithTag ("ShootingTarget").GetComponent<AudioSource>();
				audioSource.Play ();
			}
			counter = 0;


			RaycastHit hit;

			Ray ray = new Ray (gameObject.transform.position, gameObject.transform.forward);

			if (Physics.Raycast (ray, out hit, 500f)) {
				// The isDeath guard stops a dying enemy, which is kept for 4 seconds before
				// Destroy, from being counted again.
				if(hit.collider.tag == "Enemy1" && !hit.collider.gameObject.GetComponent<Animator>().GetBool("isDeath")){

					Instantiate (particle,hit.point, Quaternion.FromToRotation (Vector3.up, hit.normal));

					hit.collider.gameObject.GetComponent<Animator>().SetBool ("isDeath", true);
					
					Destroy (hit.collider.gameObject, 4);

					common();

				}else if(hit.collider.tag == "Target" && !hit.collider.gameObject.GetComponent<Animator>().GetBool("isDeath")){

					is_enemy_fall = true;
					Instantiate (particle,hit.point, Quaternion.FromToRotation (Vector3.up, hit.normal));

					common();

					Destroy (hit.collider.gameObject);

				}else if(hit.collider.tag == "Enemy2"){

					anim = GameObject.FindWithTag ("Enemy2").GetComponent<Animator>();

					if(!hit.collider.gameObject.GetComponent<Animator>().GetBool("isDeath")){

						Instantiate (particle,hit.point, Quaternion.FromToRotation (Vector3.up, hit.normal));
						
						hit.collider.gameObject.GetComponent<Animator>().SetBool ("isDeath", true);
						
						common();
						
						Destroy (hit.collider.gameObject, 4);
					}

				}else{
					
					Instantiate (bulletHole, hit.point, Quaternion.FromToRotation (Vector3.up, hit.normal));
				}
			}
			// Example: if the last shot misses, totEnemy stays at TOTALENEMY and GameOver loads
			// game_over_scene. If the last shot kills the final enemy, common sets totEnemy to 0,
			// so the level_complete load 4 seconds later goes ahead.
			Invoke("GameOver",1);

		}
	}

	void loadScene2(){
		Application.LoadLevel ("level_complete");
	}

	void GameOver()
	{
		if (totalFire == 0 && totEnemy > 0) {			
			is_fire_complete = true;
			Application.LoadLevel ("game_over_scene");
		}
	}

	private void common(){
		// is_first_death_raised is per instance, so is_first_death is set true at most once per
		// shoot object, and nothing here clears it.
		if(is_first_death_raised == false){
			is_first_death_raised = true;
			is_first_death = true;
		}

		totEnemy = PlayerPrefs.GetInt ("ENEMYLEFT");
		totEnemy--;

		PlayerPrefs.SetInt("ENEMYLEFT", totEnemy);

		killEnemy++;

		t_enemy.text = "Enemy : " + totEnemy.ToString () + "/" + PlayerPrefs.GetInt ("TOTALENEMY");

		if (PlayerPrefs.GetInt ("ENEMYLEFT") == 0) {
			
			int level = PlayerPrefs.GetInt ("SelectedLevel");
			int hlevel = PlayerPrefs.GetInt ("HighestLevel");
			
			// Progress only rises: finishing level 3 with HighestLevel 2 stores 3, which unlocks
			// load_level_4, while replaying level 1 leaves the value unchanged.
			if (level >= hlevel) {
				PlayerPrefs.SetInt ("HighestLevel", level);
			}
			
			Invoke ("loadScene2", 4);
		}

	}


}
